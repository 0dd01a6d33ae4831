/*
 * Builds command packets for the device and decodes profile and GNSS track records for the Config
 * form. Each command starts with two header bytes: the high byte of the command code ORed with
 * 0x40 (and 0x80 for some commands), then the low byte, then any parameters; the packet goes to
 * MainForm.SendUserCommand. ParseProfileRecord and ParseGPSTrack share the running millisecond
 * offset toffset, counted from StartProfile, and both read buttons reset it. Profile records fill
 * the five tables in Profile. ShowGraph charts a chosen table and binds it to the grid. It also
 * runs a chain in which ab_calculate sets filter coefficients, cfc60_calculate filters each axis
 * forward and backward in overlapping blocks, and asi_calc reduces the filtered axes to two peak
 * values.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SELVOMEX
{
    public partial class Config : Form
    {
        /// <summary>
        /// Builds an empty six-column profile table: Num int, Time string, Offset int, and X, Y, Z
        /// double. ParseProfileRecord adds rows in exactly this column order, and ShowGraph reads
        /// Time, X, Y and Z back by name, so any change to the columns must be matched in both
        /// places.
        /// </summary>
        public DataTable CreateProfileTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Num");
            dt.Columns[0].DataType = typeof(int);
            dt.Columns.Add("Time");
            dt.Columns[1].DataType = typeof(string);
            dt.Columns.Add("Offset");
            dt.Columns[2].DataType = typeof(int);
            dt.Columns.Add("X");
            dt.Columns[3].DataType = typeof(double);
            dt.Columns.Add("Y");
            dt.Columns[4].DataType = typeof(double);
            dt.Columns.Add("Z");
            dt.Columns[5].DataType = typeof(double);

            return dt;

        }

        public string ParseProfileRecord(List<byte> packet)
        {
            // Bytes 0 and 1 form an unsigned 16-bit step, low byte first. It is added to toffset,
            // so each record's time is StartProfile plus the sum of all steps since the read
            // began. Example: bytes 0x2C, 0x01 give 300 ms.
            int offset = packet[1] * 0x100 + packet[0];
            toffset += offset;
            ++profile_number;
            DateTime t = StartProfile.AddMilliseconds(toffset);
            // Each axis is a signed 16-bit value (bytes 2-3, 4-5 and 6-7) decoded by BitConverter
            // in host byte order, which is low byte first on little-endian machines, and then
            // divided by 98. Example: 0xC4, 0x00 gives 196 / 98 = 2.0, and 0x3C, 0xFF gives -196 /
            // 98 = -2.0.
            double x = BitConverter.ToInt16(new byte[] { packet[2], packet[3] }, 0) / 98.0000d;
            double y = BitConverter.ToInt16(new byte[] { packet[4], packet[5] }, 0) / 98.0000d;
            double z = BitConverter.ToInt16(new byte[] { packet[6], packet[7] }, 0) / 98.0000d;
            int cell = profile_cell_number;
            // ReadProfileBtn_Click sets the cell to -257 when only the current profile is read,
            // and those rows go into slot 0, the same table as the first cell. Any other value
            // indexes Profile directly, so it must lie within the array.
            if (cell == -257) cell = 0;
            // Tables are created on the first record for a cell; ReadProfileBtn_Click only clears
            // rows of tables that already exist.
            if (Profile[cell] == null) Profile[cell] = CreateProfileTable();
            Profile[cell].Rows.Add(new object[]{profile_number,t.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff"),
            toffset,x,y,z});

            // The returned line repeats the stored row as text: running number, local time with
            // milliseconds, then X, Y and Z in the current culture's number format.
            return profile_number + ") " + t.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff") + ": " + x.ToString() + ": "
                + y.ToString() + ": " + z.ToString();
        }
        public string ParseGPSTrack(List<byte> packet)
        {
            try
            {
                string toReturn = "";
                bool gpsValid = false;

                // Byte 3 is the time step in units of 100 ms, so 10 moves the clock by one second.
                // It is added to the toffset that profile parsing also uses, and it is added
                // before validity is checked, so invalid fixes still advance the time.
                int ioffset = packet[3] * 100;
                toffset += ioffset;

                DateTime t = StartProfile.AddMilliseconds(toffset);

                toReturn += " " + t.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff") + " ";
                // Byte 0 equal to 1 marks a valid fix. Any other value appends a notice and skips
                // decoding, so no KML point is added.
                if (packet[0] == 1) gpsValid = true; else toReturn += "invalid GNSS data";


                double lat_multiplier = 1;
                // Bytes 1 and 2 set the signs: a value of 1 makes latitude or longitude negative,
                // and any other value leaves it positive.
                if (packet[1] == 1) lat_multiplier = -1;
                double lon_multiplier = 1;
                if (packet[2] == 1) lon_multiplier = -1;
                if (gpsValid)
                {
                    // Latitude is an unsigned 32-bit value in bytes 4-7, low byte first, scaled so
                    // that 0 to 0xFFFFFFFF maps to 0 to 90 degrees; 0x80000000 gives about 45.
                    // When byte 7 is 128 or more, the int sum wraps negative, and in the default
                    // unchecked context the cast to uint restores the unsigned value.
                    double lat = (uint)(packet[4] + packet[5] * 256 + packet[6] * 256 * 256 + packet[7] * 256 * 256 * 256);
                    lat = lat * 90.0000d / 0xffffffffu * lat_multiplier;

                    // Longitude uses bytes 8-11 in the same way, scaled to 0 to 180 degrees.
                    double lon = (uint)(packet[8] + packet[9] * 256 + packet[10] * 256 * 256 + packet[11] * 256 * 256 * 256);
                    lon = lon * 180.0000d / 0xffffffffu * lon_multiplier;

                    // Speed is bytes 12-13, low byte first, divided by 100, so 0xE8, 0x03 gives
                    // 10.0. Direction is bytes 14-15 taken as is.
                    double speed = (packet[12] + packet[13] * 256) / 100.0d;
                    double direction = packet[14] + packet[15] * 256;

                    toReturn += " lat=" + lat.ToString() + " lon=" + lon.ToString() + " dir=" + direction.ToString() + " spd=" + speed.ToString();

                    // Points are stored longitude first, then latitude, as KML coordinates are
                    // ordered; the third field holds direction. Commas are replaced by dots so
                    // that a culture with a decimal comma does not break the comma-separated
                    // triple.
                    kml_track.Add(lon.ToString().Replace(',','.') + "," + lat.ToString().Replace(',','.') + "," + direction.ToString().Replace(',','.'));
                }

                return toReturn;
            }
            catch (Exception)
            {
                // A packet too short for the bytes read throws on indexing and ends here. If it
                // was at least 4 bytes long, toffset has already advanced.
                return "error parse";
            }
        }

        //Вернуть переменную по ИД
        private ConfVar GetVarByID(int id)
        {
            // Linear search of CV_List that returns the first entry with a matching id, or null
            // when none matches.
            for (int i = 0; i < CV_List.Count; i++)
            {
                if (CV_List[i].id == id) return CV_List[i];
            }
            return null;
        }

        //Вернуть индекс переменной по ID
        private int GetIndexVarByID(int id)
        {
            // Returns the position of the first matching id. A miss also returns 0, the same
            // result as a match at the first position.
            for (int i = 0; i < CV_List.Count; i++)
            {
                if (CV_List[i].id == id) return i;
            }
            return 0;
        }
       
        //Режим Черного ящика
        private void SendBBRecord(){
            // Command 0x100 with header bytes 0xC1, 0x00, followed by RecSize payload bytes. The
            // write, erase, format, delete and track write builders here set 0x80 as well as 0x40;
            // the read and request builders set only 0x40.
            List<byte> userData = new List<byte>();
            int header = 256;//Код команды 
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            //пакеты
            for (byte i = 0; i < RecSize.Value; i++)
            {
                // Payload byte i is byte (i mod 4) of cur, low byte first, so the 32-bit value
                // repeats across the record. cur is the label's integer plus WriteCount, which
                // grows by 0x1000000 per write click. Example: label 5 and WriteCount 0x1000000
                // give 05 00 00 01 05 00 00 01 and so on.
                int cur = Convert.ToInt32(RecWritedLabel.Text) + WriteCount;
                byte b = (byte)((cur >> ((i % 4) * 8)) & 0xff);
                userData.Add(b);
            }
            MainForm.SendUserCommand(userData);
        }
        private void ReadBBRecord(bool next)
        {
            // Read request for command 0x100: header 0x41, 0x00, plus one byte that is 1 when next
            // is true and 0 otherwise.
            List<byte> userData = new List<byte>();
            int header = 256;//Код команды 
            byte c = (byte)(header / 256);
            c |= 0x40;
            userData.Add(c);
            userData.Add((byte)(header % 256));

            if (next) userData.Add((byte)1); else userData.Add((byte)0);
            MainForm.SendUserCommand(userData);
        }
        private void EraseBBRecord()
        {
            List<byte> userData = new List<byte>();
            // Header 0xC1, 0x01 with no parameters.
            int header = 0x101;//Код команды EraseBBRecords
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            MainForm.SendUserCommand(userData);
        }
        private void FormatBB()
        {
            List<byte> userData = new List<byte>();
            // Header 0xC1, 0x03 with no parameters.
            int header = 0x103;//Код команды FormatBB
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            MainForm.SendUserCommand(userData);
        }

        private void SaveAllButton_Click(object sender, EventArgs e)
        {
           
        }

        private void ReadAll_Click(object sender, EventArgs e)
        {
            

        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else 
            {
                // bbToSend is set to RecCount minus one, and one record is sent right away.
                bbToSend = (int)RecCount.Value - 1;
                // SendBBRecord reads RecWritedLabel before the next lines reset it to 0, so this
                // first record is built from the old label value plus the raised WriteCount.
                WriteCount += 16777216;
                SendBBRecord();
                RecWritedLabel.Text = "0";
            }
        }
        private void ReadButton_Click(object sender, EventArgs e)
        {
            // The button toggles. While a read is running, a click only clears readBBinProgress
            // and returns, and nothing is sent to the device.
            if (readBBinProgress)//Идет операция, прерываем
            {
                readBBinProgress = false;
                return;
            }

            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else//Запрашиваем первую запись
            {
                // The first request uses next = false. The buffers, list, counters and labels are
                // reset after it is sent, and the caption changes to the abort text.
                ReadBBRecord(false);
                bbdata.Clear();
                RecBBListBox.Items.Clear();
                bbreaded_packets = 0;
                bbreaded_blocks = 0;
                bbToRead = (int)RecCount.Value;
                readBBinProgress = true;
                ReadButton.Text = "Прервать";
                EndReadLabel.Text = "";
                RecWritedLabel.Text = "0";
                BadLabel.Text = "0";
            }
        }
        private void FormatBBButton_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else FormatBB();
        }
        private void send_read_mem_command(long addr)
        {
            List<byte> userData = new List<byte>();
            int header = 0x10A;//Код команды
            byte c = (byte)(header / 256);
            c |= 0x40;
            userData.Add(c);
            userData.Add((byte)(header % 256));
            try
            {
                // After header 0x41, 0x0A, the address goes out as four bytes, low byte first, and
                // the casts drop any bits above 32. Example: 0x20001000 gives 00 10 00 20.
                byte b1 = (byte)addr;
                byte b2 = (byte)(addr >> 8);
                byte b3 = (byte)(addr >> 16);
                byte b4 = (byte)(addr >> 24);
                userData.Add(b1);
                userData.Add(b2);
                userData.Add(b3);
                userData.Add(b4);
            }
            catch
            {
                return;
            }

            MainForm.SendUserCommand(userData);
        }
        private void ReadMemBtn_Click(object sender, EventArgs e)
        {
            // dmp_file is cleared before the connection check, so it is emptied even when nothing
            // is sent.
            dmp_file = "";
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else 
            {
                try
                {
                    // The address is entered as hex. Invalid text makes the conversion throw, and
                    // the catch shows the error without sending anything.
                    memReadAddr = Convert.ToInt64(MemAddressText.Text, 16);
                    // MemReadCount is the zero-based index of the last 128-byte block. For
                    // example, 256 bytes gives 1 (two blocks) and 300 bytes gives 2 (three
                    // blocks). The division is truncated, so 192 bytes: 1 minus 1 gives 0, plus 1
                    // for the remainder gives 1.
                    MemReadCount = (int)(CountNum.Value / 128m) - 1;
                   if (CountNum.Value % 128m != 0) this.MemReadCount++;
                    // MemReadBytes keeps the exact byte count, while the progress bar runs from 0
                    // to the last block index computed above. Only the request for the first
                    // block, at memReadAddr, is sent here.
                    MemReadBytes = (int)CountNum.Value;

                    loadMemoryPB.Minimum = 0;
                    loadMemoryPB.Maximum = MemReadCount;
                    loadMemoryPB.Value = 0;
                    loadMemoryPB.Step = 1;
                    send_read_mem_command(memReadAddr);
                }
                catch (Exception ex) { MessageBox.Show("Ошибка чтения памяти: " + ex.Message); return; }
         }
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string tm = "";
            // Each selected line is followed by CRLF, and the selection is cleared before the text
            // goes to the clipboard.
            for (int i = 0; i < memRWListBox.SelectedItems.Count; i++) tm += memRWListBox.SelectedItems[i].ToString() + "\r\n";
            memRWListBox.ClearSelected();
            Clipboard.SetDataObject(tm);
        }

        private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            memRWListBox.Items.Clear();
        }

        private void readERAMRec(int type, int last_index)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x10C;//Код команды 
                byte c = (byte)(header / 256);
                c |= 0x40;
                userData.Add(c);
                userData.Add((byte)(header % 256));
                // Seven-byte request for command 0x10C: header 0x41, 0x0C, the type byte, the low
                // byte of last_index, then three zero bytes. Convert.ToByte throws
                // OverflowException for a type outside 0-255. A last_index of 300 is sent as 44.
                userData.Add(Convert.ToByte(type));
                userData.Add((byte)(last_index % 256));
                userData.Add(0);
                userData.Add(0);
                userData.Add(0);
                MainForm.SendUserCommand(userData);
            }
        }
        // типа поиска записи в ERAM 
        private void readERAMRec(int type, List<byte> recordKey)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x10C;
                byte c = (byte)(header / 256);
                c |= 0x40;
                userData.Add(c);
                userData.Add((byte)(header % 256));
                userData.Add(Convert.ToByte(type));
                // Same layout as the index overload, but the four slot bytes come from recordKey,
                // which must hold at least four bytes.
                userData.Add(recordKey[0]);
                userData.Add(recordKey[1]);
                userData.Add(recordKey[2]);
                userData.Add(recordKey[3]);
                MainForm.SendUserCommand(userData);
            }
        }
        private void eram_read_start_cmd(byte type, byte start_time)
        {
            // The list is cleared before the connection check, so it empties even when the command
            // is not sent.
            ERAMRecListBox.Items.Clear();
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                EramRecReaded.Text = "0";
                List<byte> userData = new List<byte>();
                int header = 0x10C;//Код команды 
                byte c = (byte)(header / 256);
                c |= 0x40;
                userData.Add(c);
                userData.Add((byte)(header % 256));
                userData.Add(type);
                // start_time fills the slot that the index overload uses for last_index, and
                // last_eram_index is then set to 1.
                userData.Add(start_time);
                userData.Add(0);
                userData.Add(0);
                userData.Add(0);
                last_eram_index = 1;
                MainForm.SendUserCommand(userData);
            }
        }
        private void generate_eram_cmd(int cnt)
        {
            ERAMRecListBox.Items.Clear();
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x10C;//Код команды 
                byte c = (byte)(header / 256);
                c = (byte)(c | 0x40 | 0x80);
                userData.Add(c);
                userData.Add((byte)(header % 256));
                // Command 0x10C with 0x80 set: header 0xC1, 0x0C, the fixed byte 0x80, then the
                // low byte of cnt, so 256 is sent as 0.
                userData.Add(0x80);
                userData.Add((byte)cnt);
                MainForm.SendUserCommand(userData);
            }
        }
        private void ERAMReadBtn_Click(object sender, EventArgs e)
        {
            eram_this_incident_read = true;
            eram_read_all = false;
            stopReadERAMBtn.Visible = true;
            // The combo index becomes the type byte and 1 is the start byte. With no selection,
            // SelectedIndex is -1 and Convert.ToByte throws OverflowException.
            eram_read_start_cmd(Convert.ToByte(typeERAMRecCB.SelectedIndex),1);
        }

        private void ERAMDelBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x10D;//Код команды 
                byte c = (byte)(header / 256);
                c = (byte)(c | 0x40 | 0x80);
                userData.Add(c);
                userData.Add((byte)(header % 256));
                // Header 0xC1, 0x0D followed by the selected combo index as the type byte; no
                // selection (-1) throws in Convert.ToByte.
                userData.Add(Convert.ToByte(typeERAMRecCB.SelectedIndex));
                MainForm.SendUserCommand(userData);
            }
        }
        private void ERAMFormatButton_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x10E;//Код команды 
                byte c = (byte)(header / 256);
                c = (byte)(c | 0x40 | 0x80);
                userData.Add(c);
                userData.Add((byte)(header % 256));
                MainForm.SendUserCommand(userData);
            }
        }


        private void TrackWriteBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x110;//Код команды 
                byte c = (byte)(header / 256);
                c = (byte)(c | 0x40 | 0x80);
                userData.Add(c);
                userData.Add((byte)(header % 256));
                MainForm.SendUserCommand(userData);
            }
        }

        private void TrackEraseBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x112;//Код команды 
                byte c = (byte)(header / 256);
                c = (byte)(c | 0x40 | 0x80);
                userData.Add(c);
                userData.Add((byte)(header % 256));
                MainForm.SendUserCommand(userData);
            }
        }
        private void TrackRead(int cell,int offset)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x111;//Код команды 
                byte c = (byte)(header / 256);
                c |= 0x40;
                userData.Add(c);
                userData.Add((byte)(header % 256));
                // The cell is sent as -(cell + 2) truncated to a byte. Cell 0 gives 0xFE and cell
                // 1 gives 0xFD. For -257 the low byte is 255, and 255 + 2 = 257 negated gives
                // 0xFF.
                byte cellByte = (byte)(((byte)cell + 2) * (-1));
                userData.Add(cellByte);
                // The offset follows high byte first, the reverse of the record fields decoded
                // above, so 300 is sent as 0x01, 0x2C. Offsets above 65535 lose their high bits.
                userData.Add((byte)(offset/256));
                userData.Add((byte)(offset % 256));
                MainForm.SendUserCommand(userData);
            }
        }
        private void TrackReadBtn_Click(object sender, EventArgs e)
        {
            // toffset and kml_track are reset so that timestamps restart at StartProfile and the
            // point list holds only this read. toffset is shared with profile parsing, so starting
            // one read resets the other's clock.
            toffset = 0;
            kml_track.Clear();
            track_cell_number = 0;
            if (onlyThisTrackCB.Checked)
            {
                // -257 asks for the current track, which TrackRead encodes as 0xFF. Otherwise
                // reading starts at cell 0, which the user sees as track 1.
                track_cell_number = -257;
                TrackListBox.Items.Add("Начало чтения текущего трека");
            }
            else TrackListBox.Items.Add("Начало чтения трека № " + (track_cell_number + 1).ToString());

            track_offset_number = 0;
            is_first_record = true;
            TrackRead(track_cell_number, track_offset_number);
        }

        public void RequestState()
        {
            List<byte> userData = new List<byte>();
            // Header 0x41, 0x0B with no parameters; each StatusPoll_timer tick sends it too.
            int header = 0x10B;//Код команды 
            byte c = (byte)(header / 256);
            c |= 0x40;
            userData.Add(c);
            userData.Add((byte)(header % 256));
            MainForm.SendUserCommand(userData);

        }
        private void RequestStateBtn_Click(object sender, EventArgs e)
        {

            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                // The caption doubles as the polling state. With polling enabled, the first click
                // sends one request at once and starts the timer, and the next click stops the
                // timer.
                if (RequestStateBtn.Text == "Запросить")
                {
                    if (UsePoll_checkBox.Checked)
                    {
                        RequestStateBtn.Text = "Остановить";
                        RequestState();
                        // The period is entered in seconds, so 1.5 becomes 1500 ms. A period that
                        // rounds to 0 ms makes the Interval assignment throw.
                        StatusPoll_timer.Interval = Convert.ToInt32((StatusPollPeriod.Value * 1000m));
                        StatusPoll_timer.Start();
                    }
                    else RequestState();
                }
                else
                {
                    StatusPoll_timer.Stop();
                    RequestStateBtn.Text = "Запросить";
                }
            }

        }
        /// <summary>
        /// Builds the request like TrackRead but with command 0x113 and the same cell and offset
        /// encoding, then logs and sends it. The connection check is left to the caller.
        /// </summary>
        private void ProfileRead(int cell, int offset)
        {
            List<byte> userData = new List<byte>();
            int header = 0x113;//Код команды 
            byte c = (byte)(header / 256);
            c |= 0x40;
            userData.Add(c);
            userData.Add((byte)(header % 256));
            byte cellByte = (byte)(((byte)cell + 2) * (-1));
            userData.Add(cellByte);
            userData.Add((byte)(offset / 256));
            userData.Add((byte)(offset % 256));
            MainForm.AddToLog("Запрос на чтение профиля № " + cell.ToString() + " смещение - " + offset.ToString());
            MainForm.SendUserCommand(userData);
        }
        private void label11_Click(object sender, EventArgs e)
        {

        }
        private void StatusPoll_timer_Tick(object sender, EventArgs e)
        {
            RequestState();
        }

        private void ReadProfileBtn_Click(object sender, EventArgs e)
        {
            // All five tables are emptied before the connection check, keeping their columns, so a
            // click while disconnected still clears previously read data.
            if (Profile[0] != null) Profile[0].Rows.Clear();
            if (Profile[1] != null) Profile[1].Rows.Clear();
            if (Profile[2] != null) Profile[2].Rows.Clear();
            if (Profile[3] != null) Profile[3].Rows.Clear();
            if (Profile[4] != null) Profile[4].Rows.Clear();


            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                ProfileProgressBar.Style = ProgressBarStyle.Marquee;
                ProfileListBox.Items.Insert(0,"Начало чтения профиля № 1");
                ProfileProgressLabel.Text = "Загрузка профиля №" + " 1";
                // The counters and the shared toffset restart, so numbering and timestamps begin
                // again. When onlyThisProfileCB is checked the cell becomes -257, and
                // ParseProfileRecord files those records under Profile[0].
                profile_cell_number = 0;
                profile_offset_number = 0;
                toffset = 0;
                profile_number = 0;
                if(onlyThisProfileCB.Checked) profile_cell_number=-257;
                is_first_record = true;
                ProfileRead(profile_cell_number, 0);
            }

        }
        private void DelProfileBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            else
            {
                List<byte> userData = new List<byte>();
                int header = 0x114;//Код команды 
                byte c = (byte)(header / 256);
                c = (byte)(c | 0x40 | 0x80);
                userData.Add(c);
                userData.Add((byte)(header % 256));
                MainForm.SendUserCommand(userData);
            }
        }

        public void ab_calculate()
        {
            // Fixed inputs: a 1000 Hz sample rate and 100 * 0.6 = 60 Hz, which is then scaled by
            // 2.0775 to about 124.65 Hz.
            double fs_in_hz = (1.0 / 1.00000d) * 1000.00000d;
            double cutt_off_frequency_in_hz = (100.00d * 0.6);

            double w0;
            double sample_period_in_s;

            double K;
            double K0;

            sample_period_in_s = ((1.0 / fs_in_hz));
            double new_cutt_f = cutt_off_frequency_in_hz * 2.0775;
            w0 = 2 * Math.PI * new_cutt_f * 1;
            // K = tan(w0 * T / 2) is the bilinear-transform prewarp. w0 is about 783.2 rad/s and T
            // is 0.001 s, so K is about 0.413 and K0 about 0.171.
            K = Math.Tan(w0 * sample_period_in_s * 0.50000);
            K0 = K * K;

            // Second-order Butterworth low-pass coefficients: a0 ≈ 0.0972, a1 = 2a0, a2 = a0, b1 ≈
            // -0.945, b2 ≈ 0.334. Since (a0 + a1 + a2) / (1 + b1 + b2) ≈ 0.389 / 0.389, the gain
            // at DC is 1. All inputs are constant, so every call sets the same values.
            a0 = K0 / (1 + Math.Sqrt(2)*K+K0);
            a1 = 2 * a0;
            a2 = a0;
            b1 = 2 * (K0 - 1) / (1 + Math.Sqrt(2) * K + K0);
            b2 = (1-Math.Sqrt(2) * K + K0) / (1 + Math.Sqrt(2) * K + K0);
        }
        //CFC60 filter
        //params - start point, end point, inputvector
        //return row of outputs
        public List<double> cfc60_calc2(List<double> ind, int from, int to)
        {
            // The input is copied first, so samples outside [from, to) are returned unchanged and
            // the caller's list is left as it was.
            List<double> outd = new List<double>();
            for (int i = 0; i < ind.Count; i++) outd.Add(ind[i]);
            int i1 = from;

            int i2 = to;
            // Filter state starts at zero on each call: w0, w1 and w2 hold the last three inputs,
            // and w1_prev and w2_prev hold the last two outputs. ab_calculate must already have
            // set the coefficient fields.
            double w0 = 0, w1 = 0, w2 = 0, w1_prev = 0, w2_prev = 0;

            double _a0 = a0, _a1 = a1, _a2 = a2, _b1 = b1, _b2 = b2;
            // Do the filters
            for (int i = i1; i < i2; i++)
            {
                w2 = w1;
                w1 = w0;
                w0 = ind[i]; 
                // Direct form I: y[i] = a0 x[i] + a1 x[i-1] + a2 x[i-2] - b1 y[i-1] - b2 y[i-2].
                // With these coefficients, a constant input settles to the same constant.
                double s = _a0 * w0 + _a1 * w1 + _a2 * w2 - _b1 * w1_prev - _b2 * w2_prev;
                outd[i] = s;
                w2_prev = w1_prev;
                w1_prev = s;
            } 
            return outd;
        }
        //return mas such as reverse
        public List<double> reverse_mass(List<double> in_mass)
        {
            List<double> reversed = new List<double>();
            for (int i=in_mass.Count-1;i>=0;i--) reversed.Add(in_mass[i]);
            return reversed;
        }
        // CFC60 calculate
        public List<double> cfc60_calculate(List<double> data)
        {
            List<double> cfc60_res = new List<double>();
           
                // The data is filtered in blocks of 50 output samples, each padded by up to 50
                // samples on both sides, so that the zero-state start of each pass falls in a
                // margin that is discarded.
                int interval = 50;
                int overlay = 50;

                for (int i = 0; i < data.Count; i += interval)
                {
                    // The coefficients are recomputed for every block. They are constant, so this
                    // only makes sure the fields are set before cfc60_calc2 runs.
                    ab_calculate();
                    int new_i = i;
                    List<double> block = new List<double>();
                    // Near the start the left margin is clipped to 0 and new_i moves to 0, so
                    // index_new stays the position of sample i inside the block. With 120 samples:
                    // i = 0 filters data 0-99 and keeps 0-49; i = 50 filters 0-119 and keeps block
                    // 50-99; i = 100 filters 50-119 and keeps block 50-69, which is data 100-119.
                    int start = i - overlay;
                    if (start < 0)
                    {
                        new_i = 0;
                        start = 0;
                    }
                    int end = (i + interval + overlay);
                    if (end > data.Count)
                    {
                        end = data.Count;
                    }
                    int index_new = new_i - start;
                    for (int j = start; j < end; j++)
                    {
                        block.Add(data[j]);
                    }
                    // Filtering forward, reversing, filtering again and reversing back runs the
                    // filter in both directions. This cancels its phase shift and squares its
                    // magnitude response.
                    block = cfc60_calc2(block, 0, block.Count);
                    block = reverse_mass(block);
                    block = cfc60_calc2(block, 0, block.Count);
                    block = reverse_mass(block);
                    // Only the central part is kept, stopping at the block end, so the result has
                    // as many samples as the input, and an empty list gives an empty result.
                    for (int j = index_new; j < (interval + index_new) && j < block.Count; j++)
                    {
                        cfc60_res.Add(block[j]);
                    }
                }
            
            
            return cfc60_res;
        }
        /// <summary>
        /// Reduces the three filtered axes to two peak values. y_cfc_m and z_cfc_m are indexed by
        /// the length of x_cfc_m, so they must be at least that long.
        /// </summary>
        public void asi_calc(List<double> x_cfc_m, List<double> y_cfc_m, List<double> z_cfc_m)
        {
            double max_win = 0;
            double max_win15 = 0;
            List<double> asi_win_mass = new List<double>();
            for (int i = 0; i < x_cfc_m.Count; i++)
            {
                double x_noise = 0;
                double y_noise = 0;
                double z_noise = 0;
                int n;
                int n1;
                double x_mean;
                double y_mean;
                double z_mean;
                double asi;
                n1 = 50;
                n = n1;
                // Each value averages up to 50 samples before i, not including i, but always
                // divides by 50, so the first 50 entries are scaled down. For example, i = 0 gives
                // 0 and i = 10 sums 10 samples over 50.
                if (i < n1) n = i;
                for (int j = i - n; j < i; j++)
                {
                    x_noise += x_cfc_m[j];
                    y_noise += y_cfc_m[j];
                    z_noise += z_cfc_m[j];
                }
                x_mean = (x_noise / n1);
                y_mean = (y_noise / n1);
                z_mean = (z_noise / n1);
                // The axis means are divided by 12, 9 and 10 and combined as a vector length.
                // Means of 12, 0, 0 give 1.0, and means of 12, 9, 10 give sqrt(3) ≈ 1.73.
                asi = Math.Sqrt((x_mean * x_mean / (12 * 12) + y_mean * y_mean / (9 * 9) + z_mean * z_mean / (10 * 10)));
                if (asi > max_win) max_win = asi;
                asi_win_mass.Add(asi);
            }
            // Second pass: a trailing mean over up to 15 earlier values, again not including the
            // current one and always divided by 15; max_win15 keeps its peak.
            for (int i = 0; i < asi_win_mass.Count; i++)
            {
                double summ = 0;
                int n = 15;
                int n1 = n;
                if (i < n) n1 = i;
                for (int j = i - n1; j < i; j++)
                {
                    summ += asi_win_mass[j];
                }
                double win = summ / n;
                if (win > max_win15) max_win15 = win;
            }
            // Both peaks start at 0, so empty input shows 0; the values are shown rounded to two
            // places.
            maxASI_lbl.Text = Math.Round(max_win, 2).ToString();
            maxASI15_lbl.Text = Math.Round(max_win15, 2).ToString(); 
        }
        private void Profile1Btn_Click(object sender, EventArgs e)
        {
            // Each profile button charts one of the five tables, which may be null, and then
            // stores its index in SelectedProfile.
            ShowGraph(Profile[0]);
            SelectedProfile = 0;
            
        }
        public void ShowGraph(DataTable dt)
        {
            //Number - количество превышений по соответствующей оси
            int x_num = 0;
            int y_num = 0;
            int z_num = 0;

            // Own lists: the fields xm, ym and zm hold the ASI tab's samples not yet charted.
            List<double> xm = new List<double>(), ym = new List<double>(), zm = new List<double>();

            List<double> x_cfc = new List<double>();
            List<double> y_cfc = new List<double>();
            List<double> z_cfc = new List<double>();


            GraphPane pane = zg1.GraphPane;
            pane.ZoomStack.Clear();
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();

            pane.Title.IsVisible = false;
            pane.XAxis.Title.Text = String.Format("Смещение по времени (мс)");
            pane.YAxis.Title.Text = "Ускорение, G";

            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "HH:mm:ss.fff";


            PointPairList xlist = new PointPairList();
            PointPairList ylist = new PointPairList();
            PointPairList zlist = new PointPairList();

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Time is parsed with the current culture. Rows from ParseProfileRecord hold
                    // yyyy-MM-dd HH:mm:ss.fff, and time-only text such as button1_Click writes is
                    // read as today's date.
                    DateTime t = Convert.ToDateTime(dt.Rows[i]["Time"]);
                    XDate x1 = new XDate(t);

                    // A read profile holds doubles, a profile opened from XML may hold text,
                    // which DataSet XML writes with '.' in every culture.
                    double x = Convert.ToDouble(dt.Rows[i]["X"], System.Globalization.CultureInfo.InvariantCulture);
                    double y = Convert.ToDouble(dt.Rows[i]["Y"], System.Globalization.CultureInfo.InvariantCulture);
                    double z = Convert.ToDouble(dt.Rows[i]["Z"], System.Globalization.CultureInfo.InvariantCulture);

                    xlist.Add(x1, x);
                    ylist.Add(x1, y);
                    zlist.Add(x1, z);

                    xm.Add(x);
                    ym.Add(y);
                    zm.Add(z);
                    // Counts, per axis, the samples whose absolute value exceeds the threshold.
                    // The label is rewritten on every row and ends up showing the totals for the
                    // table.
                    if (Math.Abs(x) > Convert.ToDouble(accThresholdNUD.Value)) x_num++;
                    if (Math.Abs(y) > Convert.ToDouble(accThresholdNUD.Value)) y_num++;
                    if (Math.Abs(z) > Convert.ToDouble(accThresholdNUD.Value)) z_num++;


                    accTresholdLbl.Text ="x - "+ x_num.ToString()+" y - " + y_num.ToString() +" z - "+z_num.ToString()
                        +" sum - "+(x_num+y_num+z_num).ToString();

                }
                // Per axis, sums the positive samples and the magnitudes of the non-positive ones;
                // a zero falls in the negative branch but adds nothing.
                double x_positive = 0;
                double x_negative = 0;
                double y_positive = 0;
                double y_negative = 0;
                double z_positive = 0;
                double z_negative = 0;
                for (int i = 0; i < xm.Count; i++)
                {
                    if (xm[i] > 0) x_positive += xm[i];
                    else x_negative += (xm[i] * (-1));
                }
                for (int i = 0; i < ym.Count; i++)
                {
                    if (ym[i] > 0) y_positive += ym[i];
                    else y_negative += (ym[i] * (-1));
                }
                for (int i = 0; i < zm.Count; i++)
                {
                    if (zm[i] > 0) z_positive += zm[i];
                    else z_negative += (zm[i] * (-1));
                }
                integral_lbl.Text = "dir xp=" + x_positive.ToString() + "     xn=" + x_negative.ToString() + "     yp=" + y_positive.ToString() + "     yn=" + y_negative.ToString() +
                    "     zp=" + z_positive.ToString() + "     zn=" + z_negative.ToString();
                // The raw axis lists are filtered and passed to asi_calc, which writes the two
                // peak labels. With a null table, these labels and the exceedance counts keep
                // their previous text.
                x_cfc = this.cfc60_calculate(xm);
                y_cfc = this.cfc60_calculate(ym);
                z_cfc = this.cfc60_calculate(zm);

                asi_calc(x_cfc, y_cfc, z_cfc);

            }

            // Curves are added even for a null table, giving three empty series after the pane was
            // cleared.
            LineItem lx = pane.AddCurve("X", xlist, Color.Red, SymbolType.None);
            LineItem ly = pane.AddCurve("Y", ylist, Color.Blue, SymbolType.None);
            LineItem lz = pane.AddCurve("Z", zlist, Color.Green, SymbolType.None);
            // Mono's grid cannot rebind while it sizes columns to their cells.
            ProfileGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            ProfileGridView.DataSource = dt;
            ProfileGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ProfileGridView.RowHeadersVisible = false;
            if (dt != null) ProfileGridView.Columns[0].ValueType = typeof(string);

            zg1.SetScrollRangeFromData();
            zg1.ZoomOutAll(pane);
            zg1.AxisChange();
            zg1.Invalidate();

            // Each handler is removed before it is added, so repeated calls attach it only once;
            // removing a handler that is not attached does nothing.
            zg1.PointValueEvent -= new ZedGraphControl.PointValueHandler(MyPointValueHandler);
            zg1.PointValueEvent += new ZedGraphControl.PointValueHandler(MyPointValueHandler);
            zg1.ZoomEvent -= new ZedGraphControl.ZoomEventHandler(MyZoomEvent);
            zg1.ZoomEvent += new ZedGraphControl.ZoomEventHandler(MyZoomEvent);

            // Axis limits go back to automatic and are recomputed, so the scale fits the new data
            // and not an earlier zoom.
            pane.XAxis.Scale.MinAuto = true;
            pane.XAxis.Scale.MaxAuto = true;
            pane.YAxis.Scale.MinAuto = true;
            pane.YAxis.Scale.MaxAuto = true;
            zg1.AxisChange();
            zg1.Invalidate();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Replaces Profile[0] with 250 synthetic rows one second apart from now, stored as
            // time only, with fixed X, Y, Z of 5, 6 and 7. Nothing is redrawn until a profile
            // button calls ShowGraph.
            Profile[0] = CreateProfileTable();
            for (int i = 0; i < 250; i++)
            {
                Profile[0].Rows.Add(new object[]{i,DateTime.Now.AddSeconds(i).ToString("HH:mm:ss.fff"),i,5,6,7});
            }

        }
        private string MyPointValueHandler(ZedGraphControl control,
            GraphPane pane, CurveItem curve, int iPt)
        {
            // The point's X is an XDate number. The tooltip reads like "X: 1.23 G (12:00:01.500)",
            // because argument 3 is the unit and argument 2 the time.
            PointPair pt = curve[iPt];
            XDate x = new XDate(pt.X);
            
            return string.Format("{0}: {1} {3} ({2})",
                curve.Label.Text, Math.Round(pt.Y,2), x.DateTime.ToString("HH:mm:ss.fff"),"G");
        }
        private void MyZoomEvent(ZedGraphControl control, ZoomState oldState,
            ZoomState newState)
        {
        }

        private void zg1_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {

            // Items are renamed by position, so this depends on the order in which ZedGraph builds
            // its default menu and needs at least eight items.
            menuStrip.Items[0].Text = "Копировать";
            menuStrip.Items[1].Text = "Сохранить как картинку…";
            menuStrip.Items[2].Text = "Параметры страницы…";
            menuStrip.Items[3].Text = "Печать…";
            menuStrip.Items[4].Text = "Показывать значения в точках…";
            menuStrip.Items[5].Text = "Отменить масштабирование";
            menuStrip.Items[6].Text = "Отменить все масштабирование";
            menuStrip.Items[7].Text = "Установить масштаб по умолчанию…";

        }

        private void Profile2Btn_Click(object sender, EventArgs e)
        {
            ShowGraph(Profile[1]);
            SelectedProfile = 1;
        }

        private void Profile3Btn_Click(object sender, EventArgs e)
        {
            ShowGraph(Profile[2]);
            SelectedProfile = 2;
        }

        private void Profile4Btn_Click(object sender, EventArgs e)
        {
            ShowGraph(Profile[3]);
            SelectedProfile = 3;
        }

        private void Profile5Btn_Click(object sender, EventArgs e)
        {
            ShowGraph(Profile[4]);
            SelectedProfile = 4;
        }
    }
    
}
