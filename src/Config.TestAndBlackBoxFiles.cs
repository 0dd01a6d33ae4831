/*
 * Backs the test and black-box tabs of the configuration form. Most handlers build raw command
 * byte lists and hand them to MainForm: hex packets, memory-read requests, a file upload sent in
 * 240-byte chunks, mic/speaker settings, and a pair of commands that a timer alternates during the
 * sleep test. Stored records in bbdata are saved and loaded as XML, parsed one at a time for
 * display, and sent to a server block by block over an asynchronous connection. The upload keeps
 * its progress in Cert_file and Cert_pointer, and the server transfer in current_block_to_send and
 * connection. Accelerometer samples gathered in xm/ym/zm/asit are moved by cfc60_to_chart into
 * rolling buffers, which the chart timer smooths and plots.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using FM_Scrutiny;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Data;
using System.Drawing;
using Misc;
using ZedGraph;
namespace SELVOMEX
{
    public partial class Config : Form
    {
        Invoker MItest;

        /// <summary>
        /// Puts the test tab back to its initial look: every test button turns white, every result
        /// label is emptied, and the progress label shows the not-started text.
        /// </summary>
        void tstClearBtn_Click(Object sender, EventArgs e)
        {
        
            tst12VBtn.BackColor = System.Drawing.Color.White;
            tst1WireBtn.BackColor = System.Drawing.Color.White;
            tstA1Btn.BackColor = System.Drawing.Color.White;
            tstA2Btn.BackColor = System.Drawing.Color.White;
            tstAccBtn.BackColor = System.Drawing.Color.White;
            tstCANBtn.BackColor = System.Drawing.Color.White;
            tstD3Btn.BackColor = System.Drawing.Color.White;
            tstD4Btn.BackColor = System.Drawing.Color.White;
            tstD5Btn.BackColor = System.Drawing.Color.White;
            tstD6Btn.BackColor = System.Drawing.Color.White;
            tstD7Btn.BackColor = System.Drawing.Color.White;
            tstD8Btn.BackColor = System.Drawing.Color.White;
            tstFlashBtn.BackColor = System.Drawing.Color.White;
            tstGpsBtn.BackColor = System.Drawing.Color.White;
            tstGSMBtn.BackColor = System.Drawing.Color.White;
            tstSIMBtn.BackColor = System.Drawing.Color.White;
            tstIGNBtn.BackColor = System.Drawing.Color.White;
            tstIndBtn.BackColor = System.Drawing.Color.White;
            tstO1Btn.BackColor = System.Drawing.Color.White;
            tstO2Btn.BackColor = System.Drawing.Color.White;
            tstO3Btn.BackColor = System.Drawing.Color.White;
            tstO4Btn.BackColor = System.Drawing.Color.White;
            tstRs485Rnt.BackColor = System.Drawing.Color.White;
            tstRs232Rnt.BackColor = System.Drawing.Color.White;
            tstVBBtn.BackColor = System.Drawing.Color.White;
            tstVEBtn.BackColor = System.Drawing.Color.White;
            GSM_FW_VER_Btn.BackColor = System.Drawing.Color.White;
            tstGSMResLbl.Text = "";
            tstIndResLbl.Text = "";
            tstGPSResLbl.Text = "";
            tstAccResLbl.Text = "";
            tstProgressLabel.Text = "Тест не начат";

        }
        /// <summary>
        /// Each tick overwrites the progress label with the aborted text. The timer is not stopped
        /// here.
        /// </summary>
        void tstTimer_Tick(Object sender, EventArgs e)
        {
            tstProgressLabel.Text = "Тест прерван";
        }

        void button1_Click_2(object sender, EventArgs e)
        {
            // The graph gets a copy of the rows, not accProfile itself. Each copied column must
            // exist in both tables, or the indexer throws.
            DataTable dt = CreateProfileTable();

            for (int i = 0; i < accProfile.Rows.Count; i++)
            {
                DataRow dr = accProfile.Rows[i];
                DataRow tdr = dt.NewRow();
                tdr["Num"] = dr["Num"];
                tdr["Time"] = dr["Time"];
                tdr["Offset"] = dr["Offset"];
                tdr["X"] = dr["X"];
                tdr["Y"] = dr["Y"];
                tdr["Z"] = dr["Z"];
                dt.Rows.Add(tdr);

            }




            ShowGraph( dt);
            
        }





       void button2_Click(object sender, EventArgs e)
        {
            // Int64 is needed because this start value is larger than int.MaxValue (2147483647).
            // The loop prints 35 labels with consecutive codes, from start to start + 34.
            Int64 start = 220300900040;
            for (int i = 0; i < 35; i++)
            {
                string codestr = (start + i).ToString();
                // The three numeric up-down values are passed as strings and set each label's
                // layout. Only the code changes from one label to the next.
                Misc.PrintBarCodeClass pbc = new PrintBarCodeClass(codestr, "", "FORT-111WIFI", x2numericUpDown1.Value.ToString(), x3numericUpDown1.Value.ToString(), h3numericUpDown1.Value.ToString());
                
                pbc.Print2("ZDesigner GX430t", 300);
            }
            
        }






        /// <summary>
        /// Expects hex bytes separated by spaces, each from 00 to FF; a double or trailing space is
        /// skipped. Any other token makes Convert.ToByte throw out of this handler.
        /// </summary>
        void SendHexDataBtn_Click(object sender, EventArgs e)
        {
            string str = PacketToSendTB.Text;
            string[] strarr = str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<byte> bytearray = new List<byte>();
            // For example, "0A  ff " splits into "0A" and "ff" and sends the bytes 0x0A, 0xFF.
            // Parsing with base 16 accepts either letter case.
            for (int i = 0; i < strarr.Length; i++)
                bytearray.Add(Convert.ToByte(strarr[i], 16));
            MainForm.SendBuffer(bytearray);
        }

        void button3_Click(object sender, EventArgs e)
        {
            // processed_can counts how many CANList entries the list box already shows, so each
            // click adds only the new ones. Each entry adds its parsed text first, when
            // parseCANMsg returns non-null, and then its raw ToString line.
            for (int i = processed_can; i < CANList.Count; i++)
            {
                string str = CANList[i].parseCANMsg();
                if (str != null) canListBox.Items.Add(str);
                canListBox.Items.Add(CANList[i].ToString());

            }
            // If CANList has shrunk below processed_can, the loop above does not run and the
            // marker simply drops to the new count.
            processed_can = CANList.Count;
        }

        void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends to one file per day under the Logs folder next to the executable. Every
                // click writes the whole CANList again, so repeated clicks repeat entries. Any I/O
                // exception is swallowed by the empty catch.
                FileStream fs = new FileStream(Application.StartupPath + @"\Logs\can" + DateTime.Now.ToString("yyyy-MM-dd") + ".log", FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                for (int i = 0; i < CANList.Count; i++)
                    sw.WriteLine(CANList[i].ToString());
                sw.Close();
                fs.Close();
            }
            catch { }
        }

        void getIMEIbtn_Click(object sender, EventArgs e)
        {
            // The box is cleared before the request is sent. This handler only sends the request
            // and does not fill the box.
            imeiTextBox.Text = "";
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }

            List<byte> bytearray = new List<byte>();
            // The address is split into a high and a low byte: 264 / 256 = 1, with 0x40 set gives
            // 0x41, and 264 % 256 = 8. The command sent is therefore {0x41, 0x08}.
            int addr = 264;
            byte msb = (byte)(addr / 256);
            msb |= 0x40;
            bytearray.Add(msb);
            bytearray.Add((byte)(addr % 256));
            MainForm.SendUserCommand(bytearray);
        }

        void clearMemoryBox_Click(object sender, EventArgs e)
        {
            memRWListBox.Items.Clear();
        }

        void readMemToFileBtn_Click(object sender, EventArgs e)
        {
            // The file name is stored and dmp_data is emptied before the connection check. A read
            // refused for lack of a connection still leaves dmp_file set and the buffer empty.
            if (saveDMPFileDialog.ShowDialog() != DialogResult.OK)
                return;

            dmp_file = saveDMPFileDialog.FileName;
            dmp_data.Clear();

            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            try
            {
                // The address is read as hex. Bad text throws FormatException, which the catch
                // below shows in a message box.
                memReadAddr = Convert.ToInt64(MemAddressText.Text, 16);
                // MemReadCount is the index of the last 128-byte block, not the number of blocks.
                // For 300 bytes: 300 / 128 = 2.34 in decimal, cast to 2, minus 1 gives 1, and the
                // remainder of 44 adds one, giving 2 (blocks 0 to 2). For 256 bytes: 2 - 1 = 1,
                // with no remainder.
                MemReadCount = (int)(CountNum.Value / 128) - 1;
                if ((CountNum.Value % 128) != 0) MemReadCount++;
                MemReadBytes = (int)CountNum.Value;

                loadMemoryPB.Minimum = 0;
                // The progress bar maximum equals the index of the last block, so the bar is full
                // once that block has been counted.
                loadMemoryPB.Maximum = MemReadCount;
                loadMemoryPB.Value = 0;
                loadMemoryPB.Step = 1;
                // Only the first block request is sent from this handler.
                send_read_mem_command(memReadAddr);
                }
            catch (Exception ex) { MessageBox.Show("Ошибка чтения памяти: " + ex.Message); };
        }

        void TrackWriteDataBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
             }
            if (CertOpenFileDialog.ShowDialog() != DialogResult.OK)
                return;

            Cert_file = File.ReadAllBytes(CertOpenFileDialog.FileName);
            // The size goes out as a UInt16 below, so 0xFFFF (65535) is the largest file that can
            // be announced. Longer files are refused before anything is sent.
            if (Cert_file.Length > 0xFFFF)
            {

                MessageBox.Show("Слишком большой файл");
                return;
            }

            // Resets the chunk position so that send_next_cert_data starts from the beginning of
            // the new file.
            Cert_pointer = 0;
            TrackListBox.Items.Add("file name - " + CertOpenFileDialog.FileName + " size - " + Cert_file.Length.ToString());
            
            List<byte> bytearray = new List<byte>();
            // The header is 280 / 256 = 1, with 0x40 and 0x80 set gives 0xC1, and 280 % 256 =
            // 0x18. The file length follows in BitConverter's byte order, which is low byte first
            // on little-endian machines: 1000 (0x03E8) is sent as E8 03.
            int addr = 280;
            byte msb = (byte)(addr / 256);
            msb |= 0x40;
            msb |= 0x80;
            bytearray.Add(msb);
            bytearray.Add((byte)(addr % 256));
            UInt16 length = Convert.ToUInt16(Cert_file.Length);
            byte[] bytelength = BitConverter.GetBytes(length);
            bytearray.Add(bytelength[0]);
            bytearray.Add(bytelength[1]);

            MainForm.SendUserCommand(bytearray);
        }

        /// <summary>
        /// Sends one chunk of Cert_file. The header is 0xC1, 0x19 (from 281), then the slot number,
        /// then the chunk's starting offset in two bytes, then up to 240 file bytes. Cert_pointer
        /// advances past the bytes sent. A 1000-byte file goes out at offsets 0, 240, 480, 720 and
        /// 960, and the last chunk holds 40 bytes.
        /// </summary>
        void send_next_cert_data()
        {
            List<byte> bytearray = new List<byte>();
            int addr = 281;
            byte msb = (byte)(addr / 256);
            msb |= 0x40;
            msb |= 0x80;
            bytearray.Add(msb);
            bytearray.Add((byte)(addr % 256));
            bytearray.Add(Convert.ToByte(track_slot_num));
            // The offset is taken before the loop moves Cert_pointer, so it marks where this chunk
            // starts. It always fits a UInt16 because the file is capped at 0xFFFF bytes.
            UInt16 offset = Convert.ToUInt16(Cert_pointer);
            byte[] byteos = BitConverter.GetBytes(offset);
            bytearray.Add(byteos[0]);
            bytearray.Add(byteos[1]);
            for (int i = 0; i < 240; i++)
            {
                // Once the pointer reaches the end of the file, the loop stops early. A call made
                // after the end sends the header with no data bytes.
                if (Cert_pointer < Cert_file.Length)
                    bytearray.Add(Cert_file[Cert_pointer]);
                else
                    break;
                Cert_pointer++;
            }
            MainForm.SendUserCommand(bytearray);
            // The logged value is the pointer after the chunk, which is the offset where the next
            // chunk would begin.
            TrackListBox.Items.Add("send data to offset " + Cert_pointer.ToString());
        }
  
        void imeiTestPrintBtn_Click(object sender, EventArgs e)
        {

        }

        void printerNameCB_TextChanged(object sender, EventArgs e)
        {
            // Copies every text change straight to MainForm, including partly typed names.
            MainForm.printer_name = printerNameCB.Text;
           
        }




        void printerResolutionNUD_ValueChanged(object sender, EventArgs e)
        {
            MainForm.printer_resolution = printerResolutionNUD.Value;
        }

        void RecBBListBox_DoubleClick(object sender, EventArgs e)
        {
   
        }

        void RecBBListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PacketParseLB.Items.Clear();

            // Clearing first means an empty selection (-1), or an index that bbdata no longer has,
            // leaves the parse list blank. The index check depends on RecBBListBox and bbdata
            // being filled in the same order.
            if (RecBBListBox.SelectedIndex < 0 || RecBBListBox.SelectedIndex >= bbdata.Count)
                return;

            Terminal_Paket tp;
            // When Razbor returns false, only one error line is shown and none of the fields are
            // read.
            bool bRes = Parser.Razbor(bbdata[RecBBListBox.SelectedIndex].data, out tp);
            if (!bRes)
                PacketParseLB.Items.Add("Ошибка разбора");
            else
            {
                PacketParseLB.Items.Add("IMEI    " + tp.TerminalInfo.IMEI.ToString());
                PacketParseLB.Items.Add("Время (UTC)  : " + tp.Time.ToString());
                PacketParseLB.Items.Add("Время (Local): " + tp.Time.ToLocalTime().ToString());
                PacketParseLB.Items.Add("Питание: внешнее - " + tp.TerminalInfo.ExtPower.ToString() + " В  внутреннее - " + tp.TerminalInfo.IntPower.ToString() + " В");
                // GPS, extended, GSM and CAN sections are each optional, and a missing one is
                // skipped without any placeholder line.
                if (tp.GPSData != null)
                {
                    switch (tp.GPSData.State)
                    {
                        case GPSstate.VALID:
                            PacketParseLB.Items.Add("Координаты валидны");
                            break;

                        case GPSstate.NOT_VALID:
                            PacketParseLB.Items.Add("Координаты невалидны");
                            break;

                        case GPSstate.INIT:
                            PacketParseLB.Items.Add("Инициализация GPS/ГЛОНАСС модуля");
                            break;
                    }
                    PacketParseLB.Items.Add("Lat: " + tp.GPSData.Latitude.ToString() + "   Lon: " + tp.GPSData.Longitude.ToString());
                    PacketParseLB.Items.Add("Спутников: видимых - " + tp.GPSData.VisibleSatellites.ToString() + "   захваченных - " + tp.GPSData.TrackedSatellites.ToString());
                    PacketParseLB.Items.Add("Скорость: " + tp.GPSData.Speed.ToString());
                    PacketParseLB.Items.Add("Курс: " + tp.GPSData.Direction.ToString());
                    PacketParseLB.Items.Add("Высота: " + tp.GPSData.Altitude.ToString());
                }
                PacketParseLB.Items.Add("Аналоговые входы: A1 - " + tp.IOData.getAnalogInputValue(1).ToString() + " В A2 - " + tp.IOData.getAnalogInputValue(2).ToString()+ " В");
                // The column order is not the input numbering. IGN reads digital input 3, D1 and
                // D2 read inputs 1 and 2, D3 to D6 read inputs 4 to 7, ERA reads 8 and AF reads 9.
                PacketParseLB.Items.Add("Входы:  IGN  D1  D2  D3  D4  D5  D6  ERA  AF");
                int ign;
                if (tp.IOData.getDigitInputValue(3)) ign = 1;
                else ign = 0;
                int d1;
                if (tp.IOData.getDigitInputValue(1)) d1 = 1;
                else d1 = 0;
                int d2;
                if (tp.IOData.getDigitInputValue(2)) d2 = 1;
                else d2 = 0;
                int d3;
                if (tp.IOData.getDigitInputValue(4)) d3 = 1;
                else d3 = 0;
                int d4;
                if (tp.IOData.getDigitInputValue(5)) d4 = 1;
                else d4 = 0;
                int d5;
                if (tp.IOData.getDigitInputValue(6)) d5 = 1;
                else d5 = 0;
                int d6;
                if (tp.IOData.getDigitInputValue(7)) d6 = 1;
                else d6 = 0;
                int era;
                if (tp.IOData.getDigitInputValue(8)) era = 1;
                else era = 0;
                int af;
                if (tp.IOData.getDigitInputValue(9)) af = 1;
                else af = 0;

                // Each flag is printed as 0 or 1 under its heading. The spacing is chosen by hand
                // to line up with the header row.
                PacketParseLB.Items.Add("\t" + ign + "     " + d1 + "    " + d2 + "     " + d3 + "     " + d4 + "     " + d5 + "     " + d6 + "      " + era + "      " + af + " ");
                if (tp.IOData.getDigitInputValue(3)) PacketParseLB.Items.Add("IGN: Вкл.");
                    else PacketParseLB.Items.Add("IGN: Выкл.");

                PacketParseLB.Items.Add("Выходы:  O1  O2  O3  MUTE");

                int o1;
                if (tp.IOData.getDigitOutputValue(1)) o1 = 1;
                else o1 = 0;
                int o2;
                if (tp.IOData.getDigitOutputValue(2)) o2 = 1;
                else o2 = 0;
                int o3;
                if (tp.IOData.getDigitOutputValue(3)) o3 = 1;
                else o3 = 0;
                int o4;
                if (tp.IOData.getDigitOutputValue(4)) o4 = 1;
                else o4 = 0;
                // Outputs 1 to 4 are printed under O1, O2, O3 and MUTE.
                PacketParseLB.Items.Add("\t  " + o1 + "     "+o2 +"    " +o3+"      "+ o4);
                 
                foreach(AnalogUnitsData au in tp.IOData.ThermoInputs)
                {
                    PacketParseLB.Items.Add("Датчик температуры " + au.UnitId.ToString() + ": " + au.UnitData.ToString());
                }

                if (tp.ExtendedData != null)
                {
                    PacketParseLB.Items.Add("Счетчик 1: "+tp.ExtendedData.getCounter(1).ToString());
                    PacketParseLB.Items.Add("Счетчик 2: "+tp.ExtendedData.getCounter(2).ToString());
                    PacketParseLB.Items.Add("Счетчик 3: "+tp.ExtendedData.getCounter(3).ToString());
                    PacketParseLB.Items.Add("Счетчик 4: "+tp.ExtendedData.getCounter(4).ToString());
                    // The RFID line appears only for a value above zero. It is printed in decimal
                    // and in hex with at least two digits.
                    if (tp.ExtendedData.getRFID1() > 0)
                    {
                        PacketParseLB.Items.Add("RFID: " + tp.ExtendedData.getRFID1().ToString()+" ( "+ tp.ExtendedData.getRFID1().ToString("X2")+" )");
                    }
                }
                if (tp.GSMData != null)
                {
                    PacketParseLB.Items.Add("Уровень сигнала GSM: " + tp.GSMData.GSMStrength.ToString());
                    PacketParseLB.Items.Add("Уровень сигнала WiFi: " + tp.GSMData.WiFiStrength.ToString());
                    List<CellIDinfo> cells = tp.GSMData.Cells;
                    if (cells != null)
                    {
                        PacketParseLB.Items.Add("Информация по базовым станциям");
                        foreach (CellIDinfo cell in cells)
                        {
                            PacketParseLB.Items.Add("MCC - " + cell.MCC.ToString() + "  MNC - " + cell.MNC.ToString() + "  LAC - " + cell.LAC.ToString() + "  CellID - " + cell.CellID.ToString());
                        }
                    }
                }
                if (tp.ExtendedData != null)
                {
                    // -1 from getDUTstrelaD232 marks an absent channel. Only channels 1 to 8 are
                    // checked.
                    if (tp.ExtendedData.getDUTstrelaD232(1) != -1) PacketParseLB.Items.Add("LLS 1: "+ tp.ExtendedData.getDUTstrelaD232(1));
                    if (tp.ExtendedData.getDUTstrelaD232(2) != -1) PacketParseLB.Items.Add("LLS 2: "+ tp.ExtendedData.getDUTstrelaD232(2));
                    if (tp.ExtendedData.getDUTstrelaD232(3) != -1) PacketParseLB.Items.Add("LLS 3: "+ tp.ExtendedData.getDUTstrelaD232(3));
                    if (tp.ExtendedData.getDUTstrelaD232(4) != -1) PacketParseLB.Items.Add("LLS 4: "+ tp.ExtendedData.getDUTstrelaD232(4));
                    if (tp.ExtendedData.getDUTstrelaD232(5) != -1) PacketParseLB.Items.Add("LLS 5: " + tp.ExtendedData.getDUTstrelaD232(5));
                    if (tp.ExtendedData.getDUTstrelaD232(6) != -1) PacketParseLB.Items.Add("LLS 6: "+ tp.ExtendedData.getDUTstrelaD232(6));
                    if (tp.ExtendedData.getDUTstrelaD232(7) != -1) PacketParseLB.Items.Add("LLS 7: "+ tp.ExtendedData.getDUTstrelaD232(7));
                    if (tp.ExtendedData.getDUTstrelaD232(8) != -1) PacketParseLB.Items.Add("LLS 8: "+ tp.ExtendedData.getDUTstrelaD232(8));
                    Extends_CAN ec = tp.ExtendedData.getCAN();
                    if (ec != null)
                    {
                        PacketParseLB.Items.Add("CAN Скорость: " + ec.Speed.ToString());
                        PacketParseLB.Items.Add("CAN Пробег: " + ec.Probeg.ToString());
                        PacketParseLB.Items.Add("CAN Моточасы: " + ec.MotoHoursCounter.ToString());
                        PacketParseLB.Items.Add("CAN Расход топлива: " + ec.FuelCounter.ToString());
                        PacketParseLB.Items.Add("CAN Обороты двигателя: " + ec.RPM.ToString());

                        // Fuel channels use -1 for absent, while axle load is shown only when it
                        // is positive.
                        if (ec.getCANfuel(1) != -1) PacketParseLB.Items.Add("CAN Уровень топлива бак 1: " + ec.getCANfuel(1).ToString()) ;
                        if (ec.getCANfuel(2) != -1) PacketParseLB.Items.Add("CAN Уровень топлива бак 2: " + ec.getCANfuel(2).ToString());
                        if (ec.getCANnagruzkaOsi(1) > 0) PacketParseLB.Items.Add("CAN Нагрузка: " + ec.getCANnagruzkaOsi(1).ToString());

                    }
                }

            }
        }

        void ReadAllBB_CheckedChanged(object sender, EventArgs e)
        {
            // When all records are to be read, the count box is disabled.
            if (ReadAllBB.Checked) RecCount.Enabled = false; else RecCount.Enabled = true;
        }

        void SaveBBBtn_Click(object sender, EventArgs e)
        {
            if (BBsaveFileDialog.ShowDialog() != DialogResult.OK) return;

            //Xml упаковка
            XmlSerializer serializer = new XmlSerializer(bbdata.GetType());
            // The whole bbdata list is serialized into memory with invariant culture, so numbers
            // and dates do not depend on the PC's regional settings. The text is then written to
            // the file in one call.
            StringBuilder sb = new StringBuilder();
            StringWriter wr = new StringWriter(sb, CultureInfo.InvariantCulture);
            serializer.Serialize(wr, bbdata);

            System.IO.File.WriteAllText(BBsaveFileDialog.FileName, sb.ToString());

        }

        void OpenBBBtn_Click(object sender, EventArgs e)
        {
            if (BBopenFileDialog.ShowDialog() != DialogResult.OK) return;

            // Both lists are emptied before the file is read. If reading or deserializing throws,
            // they stay empty.
            bbdata.Clear();
            RecBBListBox.Items.Clear();

            string fileContent = System.IO.File.ReadAllText(BBopenFileDialog.FileName);
            //Распаковка из Xml
            StringReader sr = new StringReader(fileContent);
            XmlSerializer deserializer = new XmlSerializer(bbdata.GetType());
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no external resources are resolved, so a file carrying a
            // DOCTYPE makes reading throw instead of loading.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            XmlReader xr = XmlReader.Create(sr, settings);
            // bbdata is replaced by the list read from the file, not filled item by item.
            bbdata = (List<BBPacket>)deserializer.Deserialize(xr);

            // Exactly one list-box line is added per record, even when parsing fails. This keeps
            // list indexes equal to bbdata indexes, which the selection handler relies on.
            for (int i = 0; i < bbdata.Count; i++)
            {
                Terminal_Paket tp;
                bool bRes = Parser.Razbor(bbdata[i].data, out tp);
                if (!bRes)
                    RecBBListBox.Items.Add("Ошибка разбора");
                else
                {
                    RecBBListBox.Items.Add(tp.Time.ToLocalTime().ToString());
                }
            }
        }

        void button5_Click(object sender, EventArgs e)
        {
            // With no records there is nothing to send, so no connection is opened.
            if (bbdata.Count == 0) return;

            XFnet = new XF.Network();
            try
            {
                // A bad IP string or port throws here. The handler then reports the problem, logs
                // the details and does not connect.
                ipEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ServerIPTextBox.Text), Convert.ToInt32(ServerPortNUD.Value));

            }
            catch (Exception ex)
            {
                sendToServerRes.Text = "Ошибка при анализе IP адреса и порта сервера (см. подробности в логе) ";
                MainForm.AddToLog(ex.ToString());
                return;
            }

            XFnet.ConnectAsync(ipEndPoint, new XF.ConnectCompleteDelegate(ConnectComplete),
                new XF.ConnectFailureDelegate(ConnectFailure));
            // This reset always runs before the first send. ConnectComplete only queues
            // send_next_packet_to_server with BeginInvoke, and the queued call cannot run until
            // this UI-thread handler returns.
            current_block_to_send = 0;
        }




        void ConnectComplete(XF.IConnection _connection)
        {
            try
            {
                // Open was OK! Let us save the connection.
                connection = _connection;
                isConnect = true;
                connection.OnClose += new XF.CloseDelegate(connection_OnClose);
                // The records go out block by block from here; each finished write sends the next (server_block_sent).
                BeginInvoke(new MethodInvoker(send_next_packet_to_server));

            }
            catch
            {
                // If wiring up the connection throws, connection is cleared, so any later send
                // attempt goes down the reconnect path.
                connection = null;
            }
        }

        /// <summary>
        /// Will be called when a socket is closed. 
        /// </summary>
        void connection_OnClose(XF.IConnection conn)
        {
            // Only the flag is cleared here. The connection field keeps its last value.
            isConnect = false;
        }

        /// <summary>
        /// Will be called when the connection could not be established
        /// </summary>
        void ConnectFailure(int error)
        {
            // Failures while reporting are swallowed, so a failed connect never raises out of this
            // callback.
            try
            {
                connection = null;
                isConnect = false;
                sendToServerRes.Text = "Ошибка установления соединения с сервером (см. подробности в логе) ";
                MainForm.AddToLog(error.ToString());


            }
            catch(Exception)
            {
                
            }
        }

        /// <summary>
        /// Sends one block. The data of every record whose block_id equals current_block_to_send is
        /// joined, in list order, into a single write. If no record matches, an empty array is
        /// written.
        /// </summary>
        private void send_next_packet_to_server()
        {
            try
            {
                // A missing connection is turned into an exception so that it follows the same
                // log-and-reconnect path as a failed write. A successful reconnect calls back into
                // this method through ConnectComplete.
                if (connection == null)
                    throw new Exception();

                List<byte> ls = new List<byte>();
                for (int t = 0; t < bbdata.Count; t++)
                {
                    if (bbdata[t].block_id == current_block_to_send)
                    {
                        for (int j = 0; j < bbdata[t].data.Length; j++)
                            ls.Add(bbdata[t].data[j]);
                    }
                }
                connection.WriteAsync(ls.ToArray(), delegate(int bytes, object state)
                                                        {
                                                            // On success, the next step is queued onto the UI
                                                            // thread, because form state and controls are
                                                            // touched there.
                                                            BeginInvoke(new MethodInvoker(server_block_sent));
                                                        },
                                                      delegate(int bytes, object state)
                                                        {
                                                            // A failed write only clears the connection. The
                                                            // next send attempt then finds null and reconnects.
                                                            connection = null;
                                                        },
                                                     null);

            }
            catch(Exception ex)
            {
                    MainForm.AddToLog("writeasynck error " + ex.ToString());
                    try
                    {
                        XFnet.ConnectAsync(ipEndPoint, new XF.ConnectCompleteDelegate(ConnectComplete), new XF.ConnectFailureDelegate(ConnectFailure));
                      }
                    catch (Exception exx)
                    {
                        MainForm.AddToLog("xfnet connect error" + exx.ToString());
                        connection = null;
                    }
            }
        }

        void MICtr_ValueChanged(object sender, EventArgs e)
        {
            // Stored on MainForm. Nothing is sent until the set button is pressed.
            MainForm.mic = Convert.ToInt32(micCtrl.Value);
        }

        void SPKtr_ValueChanged(object sender, EventArgs e)
        {
            MainForm.spk = Convert.ToInt32(SPKCtrl.Value);
        }

        void micPreAmplifierCB_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.micAmp = micPreAmplifierCB.Checked;
        }

        void setMICSPKbtn_Click(object sender, EventArgs e)
        {
            List<byte> ls = new List<byte>();
            ls.Add(0);
            ls.Add(0x08);
            // Convert.ToByte(bool) sends 1 for a checked pre-amplifier and 0 otherwise. The mic
            // level must be 0 to 255, or Convert.ToByte throws OverflowException. The speaker
            // value stored in MainForm.spk is not part of this command.
            ls.Add((Convert.ToByte(MainForm.micAmp)));
            ls.Add((Convert.ToByte(MainForm.mic)));
            MainForm.SendCommandPaketType4(ls);
        }

        void getMIKSPK_Click(object sender, EventArgs e)
        {
            List<byte> ls = new List<byte>();
            ls.Add(0);
            ls.Add(0x0A);
            // The request is the two bytes {0x00, 0x0A}.
            MainForm.SendCommandPaketType4(ls);
        }

        void sleep_test_btn_Click(object sender, EventArgs e)
        {
            // Each press toggles the test. While it is off, the timer keeps ticking but its tick
            // does nothing. Resetting the state to false makes the first tick of a run take the on
            // branch.
            sleep_test_active = !sleep_test_active;
            sleep_test_state = false;
            sleepTestLabel.Text = "Sleep Test Start";
            sleepTestTimer.Start();
        }

        /// <summary>
        /// ign_on_cmd and ign_off_cmd send the same four bytes except the third, which is 0x01 here
        /// and 0x00 in the other.
        /// </summary>
        void ign_on_cmd()
        {
            List<byte> lb = new List<byte>();
            lb.Add(0xC0);
            lb.Add(0xFF);
            lb.Add(0x01);
            lb.Add(0x00);
            MainForm.SendUserCommand(lb);
        }
        void ign_off_cmd()
        {
            List<byte> lb = new List<byte>();
            lb.Add(0xC0);
            lb.Add(0xFF);
            lb.Add(0x00);
            lb.Add(0x00);
            MainForm.SendUserCommand(lb);
        }

        void ignOnBtn_Click(object sender, EventArgs e)
        {
            ign_on_cmd();
        }

        void ignOffBtn_Click(object sender, EventArgs e)
        {
            ign_off_cmd();
        }

        void button7_Click(object sender, EventArgs e)
        {
            generate_eram_cmd((int)ERAMRecCount.Value);
        }

        void sleepTestTimer_Tick(object sender, EventArgs e)
        {
            if (sleep_test_active)
            {
                // Each tick flips the phase, sends the matching command, and restarts the timer
                // with that phase's length. Stop and Start make the new interval count from now.
                sleep_test_state = !sleep_test_state;
                if (sleep_test_state)
                {
                    ign_on_cmd();
                    sleepTestLabel.Text = "Sleep Test ERA On";
                    sleepTestTimer.Stop();
                    Random rnd = new Random();
                    int randomSeconds = 0;
                    if (random60_cb.Checked)
                        randomSeconds = rnd.Next(60);
                    // On-phase length in milliseconds is the on time plus 0 to 59 random seconds.
                    // For example, 30 s plus 17 gives 47000. An interval below 1 throws
                    // ArgumentOutOfRangeException from the Windows Forms timer.
                    sleepTestTimer.Interval = ((int)SleepTestOnTime.Value + randomSeconds) * 1000;
                    sleepTestTimer.Start();
                }
                else
                {
                    ign_off_cmd();
                    sleepTestLabel.Text = "Sleep Test ERA Off";
                    sleepTestTimer.Stop();
                    sleepTestTimer.Interval = ((int)SlepTestOffTime.Value) * 1000;
                    sleepTestTimer.Start();
                }

            }
            
        }

        /// <summary>
        /// Plots the samples against their index, so curves of equal length line up point by point.
        /// When axis2 is set, the curve uses the right-hand Y2 axis.
        /// </summary>
        private void Graph_add(GraphPane pane, List<double> data, string text, Color color,bool axis2)
        {
            PointPairList list = new PointPairList();
            for (int i = 0; i < data.Count; i++)
            {
                list.Add(i, data[i]);
            }
            LineItem curve = pane.AddCurve(text, list, color, SymbolType.Circle);
            curve.IsY2Axis = axis2;
            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }

 
        /// <summary>
        /// Moves newly received samples into the rolling buffers xm_c, ym_c, zm_c and asit_c. The
        /// chart timer reads these buffers by a shared index, so they must stay the same length.
        /// </summary>
        public void cfc60_to_chart()
        {
            int max = 0;
            if (xm.Count > max) max = xm.Count;
            if (ym.Count > max) max = ym.Count;
            if (zm.Count > max) max = zm.Count;
            if (asit.Count > max) max = asit.Count;

            // Pad values are the means of the rolling buffers before the new samples are added.
            // When a buffer is still empty, 0/0 gives NaN as the pad value.
            double xm_avg = 0;
            foreach (double d in xm_c) xm_avg += d;
            xm_avg /= xm_c.Count;
            double ym_avg = 0;
            foreach (double d in ym_c) ym_avg += d;
            ym_avg /= ym_c.Count;
            double zm_avg = 0;
            foreach (double d in zm_c) zm_avg += d;
            zm_avg /= zm_c.Count;
            double asit_avg = 0;
            foreach (double d in asit_c) asit_avg += d;
            asit_avg /= xm_c.Count;

            // Shorter incoming lists are padded up to the longest. If xm has 10 samples and ym has
            // 8, ym gets two copies of its mean.
            for (int i = xm.Count;i<max;i++) xm.Add(xm_avg);
            for (int i = ym.Count; i < max; i++) ym.Add(ym_avg);
            for (int i = zm.Count; i < max; i++) zm.Add(zm_avg);
            for (int i = asit.Count; i < max; i++) asit.Add(asit_avg);

            // учет поправки на наклон
            if(driveStyleXkoef.Value!=0)
                for (int i = 0; i < xm.Count; i++) xm[i]=xm[i]-(double)driveStyleXkoef.Value * 24/32768;
            
            

            xm_c.AddRange(xm);
            ym_c.AddRange(ym);
            zm_c.AddRange(zm);
            asit_c.AddRange(asit);
            xm.Clear();
            ym.Clear();
            zm.Clear();
            asit.Clear();

            // Trimming removes the oldest samples, so each buffer keeps at most the latest 50000
            // points.
            int len = 50000;
 
           if (xm_c.Count > len) xm_c.RemoveRange(0, xm_c.Count - len);
            if (ym_c.Count > len) ym_c.RemoveRange(0, ym_c.Count - len);
            if (zm_c.Count > len) zm_c.RemoveRange(0, zm_c.Count - len);
            if (asit_c.Count > len) asit_c.RemoveRange(0, asit_c.Count - len);
        }

        
        private void ASI_chart_Timer_Tick(object sender, EventArgs e)
        {
            asi_c.Clear();
            accv.Clear();
            breakv.Clear();
             double max_asi_c = 0;
            double max_asit = 0;
            // Rebuilds the calculated curve from the whole buffer on every tick. The loop indexes
            // ym_c, zm_c and asit_c by xm_c's count, which works because cfc60_to_chart keeps all
            // four the same length.
            for (int i = 0; i < xm_c.Count; i++)
            {
                // The threshold lines get one point per sample, so they span the same x range as
                // the data. For example, a value of 15 draws a line at 1.5, and the brake line is
                // drawn negative.
                if (acc_nud.Value!=0) accv.Add((double)(acc_nud.Value/10));
                if (break_nud.Value != 0) breakv.Add((double)(break_nud.Value/10)*(-1));
                double x = 0;
                double y = 0;
                double z = 0;
                int interval = 50;
                int start = interval;
                if (i < interval) start = i;

                // The window holds up to 50 samples before i and does not include i itself. The
                // sum is still divided by 50, so early points are scaled down: at i = 10, ten
                // samples are summed and divided by 50, and at i = 0 the result is 0.
                for (int j = i - start; j < i; j++)
                {
                    x += xm_c[j];
                    y += ym_c[j];
                    z += zm_c[j];
                }
                double x1 = x / interval;
                double y1 = y / interval;
                double z1 = z / interval;

                // Each smoothed axis is divided by its own constant before taking the magnitude.
                // For example, x1 = 12 with y1 = z1 = 0 gives sqrt(144 / 144) = 1.
                double d = Math.Sqrt(x1 * x1 / 144 + y1 * y1 / 81 + z1 * z1 / 100);
                if (d > max_asi_c) max_asi_c = d;
                if (asit_c[i] > max_asit) max_asit = asit_c[i];
                asi_c.Add(d);
            }
            // Shows the largest calculated value and the largest value reported by the device over
            // the current buffers.
            asi_calc_max_l.Text = max_asi_c.ToString();
            asi_max_l.Text = max_asit.ToString();
            GraphPane pane = zedGraph.GraphPane;
            // The pane is cleared and refilled on every tick, so unticking a checkbox removes its
            // curve at the next redraw.
            pane.CurveList.Clear();
            pane.Y2Axis.IsVisible = true;
            if (x_cb.Checked) Graph_add(pane, xm_c, "X", Color.Black,false);
            if (y_cb.Checked) Graph_add(pane, ym_c, "Y", Color.Green,false);
            if (z_cb.Checked) Graph_add(pane, zm_c, "Z", Color.Blue,false);
            if (acc_nud.Value != 0) Graph_add(pane, accv, "acc", Color.Red, false);
            if (break_nud.Value != 0) Graph_add(pane, breakv, "break", Color.Red, false);
            
            if(asi_cb.Checked) Graph_add(pane, asit_c, "ASI", Color.Pink, true);
            if (asi_calc_cb.Checked) Graph_add(pane, asi_c, "ASI_CALC", Color.Red, true);
            zedGraph.AxisChange();
            zedGraph.Invalidate();

            
        }

        private void ASI_charting_begin_btn_Click(object sender, EventArgs e)
        {

            // Only starts the redraw timer. Each tick then plots whatever the rolling buffers hold
            // at that moment.
            ASI_chart_Timer.Start();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {

        }





    }





}
