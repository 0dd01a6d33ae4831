/*
 * Fills the parameter table from var.txt and adds extra AT commands from atcmd.txt when the form
 * loads, then rebuilds the chart panes and starts the refresh timer. Clicking a row's read or
 * write cell builds a request from that row's parameter id and, for a write, the typed value, then
 * passes it to MainForm.SendUserCommand. Table rows and CV_List entries share indexes, so the two
 * must be filled together and in the same order. Byte lists passed to parseLogRec, parseMSD and
 * parseErrorCodeHP are decoded into readable lines appended to ERAMRecListBox. All multi-byte
 * numbers, sent and received, are little-endian, and every timestamp is a count of seconds since
 * the Unix epoch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;


namespace SELVOMEX
{
    public partial class Config : Form
    {

        /// <summary>
        /// Runs three independent steps. A failure while reading var.txt shows a message but does
        /// not stop the AT command loading or the chart setup that follow.
        /// </summary>
        private void Config_Load(object sender, EventArgs e)
        {


            // Declared outside the try so the catch can close a reader that was opened before an
            // exception was thrown.
            StreamReader sr = null;
            try
            {
                accProfile = CreateProfileTable();
                // Загружаем и инициализируем таблицу отображения параметров конфигурации
                typeERAMRecCB.SelectedIndex = 0;

                // var.txt is opened from the application folder. atcmd.txt below is opened by a
                // relative name, so it is looked up in the current directory instead.
                sr = new StreamReader(Application.StartupPath.ToString() + @"\var.txt");
                int i = 0;

                // Each line is split on ':' into id, name, type code and a fourth integer. A line
                // with too few fields or a non-numeric id ends the whole loop through the catch,
                // and rows added before it stay in the table.
                while (sr.EndOfStream != true)
                {
                    string s = sr.ReadLine();
                    string[] words = s.Split(':');
                    // The type code is compared later as "s", "b", "w" or "l" in SetButtonClick,
                    // so it must be exactly one of those letters for a write to carry a value.
                    ConfVar CV = new ConfVar(Convert.ToInt32(words[0]), words[1], words[2], Convert.ToInt32(words[3]));
                    CV_List.Add(CV);

                    // Row i is added in step with CV_List, so a table row index equals the
                    // matching CV_List index. The click handlers rely on this.
                    ConfigTableModel.Rows.Add(new Row());
                    ConfigTableModel.Rows[i].Cells.Add(new Cell(CV.name));
                    // The value column starts empty. SetButtonClick reads column 1 as the value to
                    // write, and the next two cells act as the read and write buttons.
                    ConfigTableModel.Rows[i].Cells.Add(new Cell(""));
                    ConfigTableModel.Rows[i].Cells.Add(new Cell("Чтение"));
                    ConfigTableModel.Rows[i].Cells.Add(new Cell("Запись"));

                    i++;
                }

                sr.Close();
            }
            catch (Exception exc)
            {
                if (sr != null) sr.Close();
                MessageBox.Show("Ошибка чтения файла var.txt " + exc.Message.ToString(), "Внимание", MessageBoxButtons.OK);
            }



            // Missing or unreadable atcmd.txt is ignored silently. The combo box then keeps only
            // the items it already had.
            try
            {
                // Загружаем дополнительные AT команды из файла atcmd.txt
                if (File.Exists("atcmd.txt")) atCmdCB.Items.AddRange(File.ReadAllLines("atcmd.txt"));

            }
            catch (Exception)
            {
            }

            readChartConfig();
        }
        /// <summary>
        /// Only delegates to setupGraphPane.
        /// </summary>
        private void readChartConfig()
        {
            setupGraphPane();
        }
        /// <summary>
        /// Clears and rebuilds every pane of the master pane, so calling it again replaces the
        /// earlier layout rather than adding to it.
        /// </summary>
        private void setupGraphPane()
        {
            // Настройка графиков
            graphControlGraph.GraphPane.Title.IsVisible = false;
            MasterPane masterPane = graphControlGraph.MasterPane;
            masterPane.Title.IsVisible = false;
            masterPane.PaneList.Clear();
            int paneCount = 1, i;

            // Finds the highest pane number used by any chart configuration. The starting value of
            // 1 means at least one pane is built even when there are no configurations.
            foreach (System.Collections.DictionaryEntry entry in MainForm.chartsConfigs)
            {
                chartParams c = (chartParams)entry.Value;
                paneCount = Math.Max(paneCount, c.getMaxPaneNum());
            }

            // Rounds up after halving. For example, a highest pane number of 5 gives 3 ZedGraph
            // panes and 4 gives 2.
            paneCount = (int)Math.Ceiling((double)paneCount / 2);  // 2 графические панели на одной панели ZedGraph

            for (i = 0; i < paneCount; i++)
            {
                GraphPane graphPane = new GraphPane();
                graphPane.Title.IsVisible = false;
                // The right Y axis is shown on each pane, which leaves room for the second plot
                // that shares the pane.
                graphPane.Y2Axis.IsVisible = true;
                graphPane.XAxis.Title.Text = "Время";
                // Date-type X axis with millisecond format, so time values are shown as clock
                // times down to milliseconds.
                graphPane.XAxis.Type = AxisType.Date;
                graphPane.XAxis.Scale.Format = "HH:mm:ss.fff";
                masterPane.Add(graphPane);
            }
            // SetLayout needs a Graphics object to measure with. It is disposed as soon as the
            // layout is arranged.
            using (Graphics g = this.CreateGraphics())
            {
                masterPane.SetLayout(g, PaneLayout.SquareColPreferred);
            }
            // The up-down control holds seconds and the timer needs milliseconds. For example, 2
            // gives an interval of 2000.
            graphRefreshTimer.Interval = (int)graphRefreshPeriodnumericUpDown.Value * 1000;
            graphRefreshTimer.Start();

            // Cleared after the panes are rebuilt.
            MainForm.added_legend.Clear();
        }


        /// <summary>
        /// Column 2 is the read cell and column 3 the write cell. Clicks on the name or value
        /// columns do nothing.
        /// </summary>
        private void ConfigTable_CellClick(object sender, CellMouseEventArgs e)
        {
            if (e.Cell.Index == 2) GetButtonClick(e.Cell.Row.Index);
            // Only the write path is wrapped, because converting the typed value can throw. The
            // read path sends the id alone.
            if (e.Cell.Index == 3)
                try { SetButtonClick(e.Cell.Row.Index); }
                catch (Exception exc) { MessageBox.Show("Неверное значение параметра " + exc.Message.ToString(), "Внимание", MessageBoxButtons.OK); }
        }
        /// <summary>
        /// Builds a read request holding only the parameter id. Ids below 64 take one byte; larger
        /// ids take two bytes, the high part flagged with 0x40. For example, id 300 gives 0x41 then
        /// 0x2C, and id 5 gives just 0x05.
        /// </summary>
        private void GetButtonClick(int index)
        {
            List<byte> request = new List<byte>();

            int id = CV_List[index].id;
            if (id < 64) request.Add((byte)id);
            else
            {
                byte temp = (byte)(id / 256);
                temp |= 0x40;
                request.Add(temp);
                request.Add((byte)(id % 256));
            }


            MainForm.SendUserCommand(request);
            // Greys the row so the user can see a request was sent for it.
            ConfigTableModel.Rows[index].BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
        }
        /// <summary>
        /// Uses the same id encoding as GetButtonClick with 0x80 also set to mark a write. For
        /// example, id 5 gives 0x85, and id 300 gives 0xC1 then 0x2C. The encoded value follows.
        /// </summary>
        private void SetButtonClick(int index)
        {
            List<byte> request = new List<byte>();

            int id = CV_List[index].id;
            if (id < 64) request.Add((byte)(id | 0x80));
            else
            {
                byte temp = (byte)(id / 256);
                temp = (byte)(temp | 0x40 | 0x80);
                request.Add(temp);
                request.Add((byte)(id % 256));
            }

            // The value is taken as typed in the value column. A value that does not convert for
            // its type throws before anything is sent, and the click shows the error.
            string s = ConfigTableModel.Rows[index].Cells[1].Text;

            // A string is sent one byte per character followed by a zero terminator. For example,
            // "AB" adds 0x41, 0x42, 0x00.
            if (CV_List[index].type == "s") // Если тип строка
            {
                for (int i = 0; i < s.Length; i++)
                    request.Add((byte)s[i]);
                request.Add((byte)0);
            }

            // Convert.ToByte throws for text outside 0 to 255, which stops the write before
            // anything is sent.
            if (CV_List[index].type == "b") // Если тип байт
            {
                request.Add(Convert.ToByte(s));
            }

            // Low byte first. For example, 1000 is sent as 0xE8 then 0x03.
            if (CV_List[index].type == "w") // Если тип целое беззнаковое 16 бит
            {
                ushort tmp = Convert.ToUInt16(s);

                request.Add((byte)(tmp % 256));
                request.Add((byte)(tmp / 256));

            }

            // Low byte first. Each division shifts the wanted byte down and the byte cast keeps
            // only its low 8 bits. For example, 70000 is sent as 0x70, 0x11, 0x01, 0x00.
            if (CV_List[index].type == "l") // Если тип целое беззнаковое 32 бит
            {
                UInt32 tmp = Convert.ToUInt32(s);

                request.Add((byte)(tmp % 256));
                request.Add((byte)(tmp / 256));
                request.Add((byte)(tmp / 65536));
                request.Add((byte)(tmp / (16777216)));

            }


            // A type code other than the four letters above still sends the request, carrying the
            // id bytes alone.
            MainForm.SendUserCommand(request);
            ConfigTableModel.Rows[index].BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
        }
        /// <summary>
        /// Removes the first 6 bytes from the caller's list itself, so the caller sees the
        /// shortened list afterward. What remains must start with 0x51, then a record count, then
        /// the records packed one after another.
        /// </summary>
        public void parseLogRec(List<byte> logData)
        {

            logData.RemoveRange(0, 6);

            if (logData[0] != 0x51)
            {
                ERAMRecListBox.Items.Add("Error Log Record Format");
                return;
            }

            // Only one byte holds the count, so at most 255 records are read from one list.
            int numLogRecs = logData[1];

            // Each record is laid out as a type byte, a data length byte, a 4-byte little-endian
            // time, then that many data bytes.
            int recordPos = 2;

            for (int j = 0; j < numLogRecs; j++)
            {
                // Little-endian time in seconds. For example, bytes 0x10, 0x00, 0x00, 0x00 give 16
                // seconds after the epoch.
                int time = logData[recordPos + 2] + logData[recordPos + 3] * 256 + logData[recordPos + 4] * 256 * 256 + (logData[recordPos + 5] * 256 * 256 * 256);
                DateTime D_t = new DateTime(1970, 1, 1);
                D_t = D_t.AddSeconds(time);
                D_t = D_t.ToLocalTime();


                // Copies only this record's data bytes, so the indexes below count from the first
                // byte after the time.
                List<byte> recordData = new List<byte>();

                for (int i = 0; i < logData[recordPos + 1]; i++)
                {
                    recordData.Add(logData[recordPos + 6 + i]);
                }

                // Only type 0x01 (self-test) is printed. Other types are skipped, but recordPos still
                // advances past them.
                if (logData[recordPos] == 0x01)
                {
                    string resChar = "";
                    // The first data byte picks the result letter. Values other than 1, 2 or 3
                    // leave it empty, giving "()" in the line.
                    switch (recordData[0])
                    {
                        case 1:
                            resChar = "I";
                            break;
                        case 2:
                            resChar = "R";
                            break;
                        case 3:
                            resChar = "P";
                            break;
                    }

                    string s = "LOG [" + D_t.ToString() + "] SELF_TEST_RES (" + resChar + ") - ";

                    bool AllOK = true;

                    // Every nonzero byte after the first is a failed check and adds its label. For
                    // example, data 3, 0, 5 gives "(P) -  GSM :". Nonzero bytes past position 16
                    // mark the record as not OK but add no label.
                    for (int i = 1; i < recordData.Count; i++)
                    {
                        if (recordData[i] != 0)
                        {
                            AllOK = false;
                            switch (i)
                            {
                                case 1:
                                    s = s + " CRC :";
                                    break;
                                case 2:
                                    s = s + " GSM :";
                                    break;
                                case 3:
                                    s = s + " GSMAnt :";
                                    break;
                                case 4:
                                    s = s + " GPS :";
                                    break;
                                case 5:
                                    s = s + " GPSAnt :";
                                    break;
                                case 6:
                                    s = s + " RAIM :";
                                    break;
                                case 7:
                                    s = s + " ACC :";
                                    break;
                                case 8:
                                    s = s + " BAT :";
                                    break;
                                case 9:
                                    s = s + " FLASH :";
                                    break;
                                case 10:
                                    s = s + " ERAM :";
                                    break;
                                case 11:
                                    s = s + " TrackRAM :";
                                    break;
                                case 12:
                                    s = s + " ProfileRAM :";
                                    break;
                                case 13:
                                    s = s + " PWR :";
                                    break;
                                case 14:
                                    s = s + " ERA :";
                                    break;
                                case 15:
                                    s = s + " MIC :";
                                    break;
                                case 16:
                                    s = s + " SPK :";
                                    break;
                            }
                        }
                    }

                    if (AllOK) s = s + "ALL_OK";


                    ERAMRecListBox.Items.Add(s);

                }

                // Advances past the 6 fixed bytes plus the data. For example, a record with length
                // 17 moves recordPos forward by 23.
                recordPos += 6 + logData[recordPos + 1];
            }


        }

        /// <summary>
        /// Accepts only 71- or 72-byte records. A 72-byte record carries an extra sent flag at
        /// index 5, which is removed so the fields after it line up with the 71-byte layout. The
        /// separator line is added even when the length is rejected.
        /// </summary>
        public void parseMSD(List<byte> MSD)
        {
            ERAMRecListBox.Items.Add("------------------------------------");
            if (MSD.Count > 72 || MSD.Count < 71)
            {
                ERAMRecListBox.Items.Add("Error MSD Length");
                return;
            }

            // Record time comes from bytes 1 to 4, little-endian. Byte 0 is not read here.
            int recordTime = MSD[1] + MSD[2] * 256 + MSD[3] * 256 * 256 + MSD[4] * 256 * 256 * 256;

            DateTime D_t = new DateTime(1970, 1, 1);
            D_t = D_t.AddSeconds(recordTime);
            D_t = D_t.ToLocalTime();

            ERAMRecListBox.Items.Add("ERAM Record Time (Local): " + D_t.ToString());

            byte eraIsSended = 0;
            if (MSD.Count == 72)
            {
                eraIsSended = MSD[5];
                // A zero flag is shown as sent and any other value as not sent.
                if (eraIsSended == 0) ERAMRecListBox.Items.Add("ERAM Record is sended: Yes");
                else ERAMRecListBox.Items.Add("ERAM Record is sended: No");
                MSD.RemoveAt(5);
            }


            // These flags in byte 5 decide which optional blocks below are decoded. An unset flag
            // skips its block even though its bytes are present.
            bool messageOptionF = false;
            if ((MSD[5] & 0x01) == 0x01) messageOptionF = true;

            bool reccentLocationN1F = false;
            if ((MSD[5] & 0x02) == 0x02) reccentLocationN1F = true;

            bool reccentLocationN2F = false;
            if ((MSD[5] & 0x04) == 0x04) reccentLocationN2F = true;

            bool NumberOfPassengersF = false;
            if ((MSD[5] & 0x08) == 0x08) NumberOfPassengersF = true;


            ERAMRecListBox.Items.Add("FormatVersion: " + MSD[6]);
            ERAMRecListBox.Items.Add("MessageID: " + MSD[7]);

            string s = "Manual";
            if ((MSD[8] & 0x01) == 0x01) s = "Automatic";
            ERAMRecListBox.Items.Add("Activation: " + s);

            s = "false";
            if ((MSD[8] & 0x02) == 0x02) s = "true";
            ERAMRecListBox.Items.Add("TestCall: " + s);

            s = "false";
            if ((MSD[8] & 0x04) == 0x04) s = "true";
            ERAMRecListBox.Items.Add("PositionCanBeTrusted: " + s);

            // Bits 3 to 7 of byte 8 hold the vehicle type, and one is added before the lookup. For
            // example, byte 0x0D gives type 1, shown as case 2 (bus M2), and its low bits also
            // give Automatic and PositionCanBeTrusted true.
            byte vehicleType = (byte)((MSD[8] >> 3) & 0x1F);
            string vehicleTypeName;
            switch (++vehicleType)
            {
                case 1: vehicleTypeName = "passenger (category M1)"; break;
                case 2: vehicleTypeName = "bus (category M2)"; break;
                case 3: vehicleTypeName = "bus (category M3)"; break;
                case 4: vehicleTypeName = "light truck (category N1)"; break;
                case 5: vehicleTypeName = "heavy truck (category N2)"; break;
                case 6: vehicleTypeName = "Heavy Freight machine (category N3)"; break;
                case 7: vehicleTypeName = "motorcycle (category L1e)"; break;
                case 8: vehicleTypeName = "motorcycle (category L2e)"; break;
                case 9: vehicleTypeName = "motorcycle (category L3e)"; break;
                case 10: vehicleTypeName = "motorcycle (category L4e)"; break;
                case 11: vehicleTypeName = "motorcycle (category L5e)"; break;
                case 12: vehicleTypeName = "motorcycle (category L6e)"; break;
                case 13: vehicleTypeName = "motorcycle (category L7e)"; break;
                default: vehicleTypeName = "unknown"; break;
            }
            ERAMRecListBox.Items.Add("VehicleType: " + vehicleTypeName);


            string vin = "";
            // The VIN takes 17 bytes, 9 to 25, each turned into one character.
            for (int i = 0; i < 17; i++)
            {
                vin = vin + ((char)MSD[9 + i]).ToString();
            }

            ERAMRecListBox.Items.Add("VIN: " + vin);

            string ratasign;
            // Only an exact single-bit value is named. A byte with more than one bit set, such as
            // 0x03, shows "unknown".
            switch (MSD[26])
            {
                case 0x01: ratasign = "Gasoline"; break;
                case 0x02: ratasign = "Diesel"; break;
                case 0x04: ratasign = "NaturalGas"; break;
                case 0x08: ratasign = "PropaneGas"; break;
                case 0x10: ratasign = "Electric"; break;
                case 0x20: ratasign = "Hydrogen"; break;
                default: ratasign = "unknown"; break;
            }
            ERAMRecListBox.Items.Add("Propulsion: " + ratasign);


            // The MSD timestamp is shown first as read (UTC) and then converted to local time.
            int mtime = MSD[27] + MSD[28] * 256 + MSD[29] * 256 * 256 + MSD[30] * 256 * 256 * 256;

            DateTime m_t = new DateTime(1970, 1, 1);
            m_t = m_t.AddSeconds(mtime);

            ERAMRecListBox.Items.Add("MSD TimeStamp (UTC): " + m_t.ToString());

            m_t = m_t.ToLocalTime();

            ERAMRecListBox.Items.Add("MSD TimeStamp (Local): " + m_t.ToString());

            int lat = MSD[31] + MSD[32] * 256 + MSD[33] * 256 * 256 + MSD[34] * 256 * 256 * 256;
            // Int32.MaxValue marks an unavailable position and is reported instead of being
            // scaled.
            if (lat == Int32.MaxValue)
            {
                ERAMRecListBox.Items.Add("Latitude: not valid (0x7fffffff)");
            }
            else
            {
                // The raw value is divided by 3600000. For example, 198000000 is shown as 55.
                double mlat = (double)lat / 3600000;
                ERAMRecListBox.Items.Add("Latitude: " + mlat.ToString());
            }

            int lon = MSD[35] + MSD[36] * 256 + MSD[37] * 256 * 256 + MSD[38] * 256 * 256 * 256;
            if (lon == Int32.MaxValue)
            {
                ERAMRecListBox.Items.Add("Longitude: not valid (0x7fffffff)");
            }
            else
            {
                double mlon = (double)lon / 3600000;
                ERAMRecListBox.Items.Add("Longitude: " + mlon.ToString());
            }

            // The stored byte is doubled for display. For example, 45 is shown as 90.
            ERAMRecListBox.Items.Add("Direction: " + MSD[39] * 2);


            if (reccentLocationN1F)
            {
                // Each shift is a signed 16-bit value. For example, bytes 0xF6, 0xFF give -10.
                short n1_latitude = (short)(MSD[40] + MSD[41] * 256);
                ERAMRecListBox.Items.Add("Recent vehicle location n-1 Latitude shift: " + n1_latitude.ToString());

                short n1_longitude = (short)(MSD[42] + MSD[43] * 256);
                ERAMRecListBox.Items.Add("Recent vehicle location n-1 Longitude shift: " + n1_longitude.ToString());
            }

            if (reccentLocationN2F)
            {
                short n2_latitude = (short)(MSD[44] + MSD[45] * 256);
                ERAMRecListBox.Items.Add("Recent vehicle location n-2 Latitude shift: " + n2_latitude.ToString());

                short n2_longitude = (short)(MSD[46] + MSD[47] * 256);
                ERAMRecListBox.Items.Add("Recent vehicle location n-2 Longitude shift: " + n2_longitude.ToString());
            }

            if (NumberOfPassengersF)
            {
                ERAMRecListBox.Items.Add("Number of passenger: " + MSD[48]);

            }

            if (messageOptionF)
            {

                // Byte 49 holds the flags for the optional ASI15, test result and crash blocks
                // that follow.
                bool ASI15 = false, TestResultF = false, CrashInfo = false;
                if ((MSD[49] & 0x01) == 0x01) ASI15 = true;
                if ((MSD[49] & 0x02) == 0x02) TestResultF = true;
                if ((MSD[49] & 0x04) == 0x04) CrashInfo = true;

                if (ASI15)
                {
                    // Two little-endian bytes divided by 100. For example, 0x2C, 0x01 is 300,
                    // shown as 3.
                    double asi15 = (MSD[55] + MSD[56] * 256);
                    asi15 = asi15 / 100;
                    ERAMRecListBox.Items.Add("ASI15: " + asi15.ToString());
                }
                if (TestResultF)
                {
                    // Bytes 57 to 59 are read bit by bit, and each set bit prints Failure for its
                    // check. Every check is listed, whether it passed or failed.
                    ERAMRecListBox.Items.Add("Test Result:");
                    string light = "-micConnection - ";

                    if ((MSD[57] & 0x01) == 0x01) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-micFailure - ";
                    if ((MSD[57] & 0x02) == 0x02) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-rightSpeakerFailure - ";
                    if ((MSD[57] & 0x04) == 0x04) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-leftSpeakerFailure - ";
                    if ((MSD[57] & 0x08) == 0x08) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-speakersFailure - ";
                    if ((MSD[57] & 0x10) == 0x10) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-ignitionLineFailure - ";
                    if ((MSD[57] & 0x20) == 0x20) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-uimFailure - ";
                    if ((MSD[57] & 0x40) == 0x40) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-statusIndicatorFailure - ";
                    if ((MSD[57] & 0x80) == 0x80) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-batteryFailure - ";
                    if ((MSD[58] & 0x01) == 0x01) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-batteryVoltageLow - ";
                    if ((MSD[58] & 0x02) == 0x02) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-crashSensorFailure - ";
                    if ((MSD[58] & 0x04) == 0x04) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-firmwareImageCorruption - ";
                    if ((MSD[58] & 0x08) == 0x08) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-commModuleInterfaceFailure - ";
                    if ((MSD[58] & 0x10) == 0x10) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-gnssReceiverFailure - ";
                    if ((MSD[58] & 0x20) == 0x20) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-raimProblem - ";
                    if ((MSD[58] & 0x40) == 0x40) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-gnssAntennaFailure - ";
                    if ((MSD[58] & 0x80) == 0x80) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-commModuleFailure - ";
                    if ((MSD[59] & 0x01) == 0x01) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-eventsMemoryOverflow - ";
                    if ((MSD[59] & 0x02) == 0x02) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-crashProfileMemoryOverflow - ";
                    if ((MSD[59] & 0x04) == 0x04) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-otherCriticalFailures - ";
                    if ((MSD[59] & 0x08) == 0x08) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);

                    light = "-otherNotCriticalFailures - ";
                    if ((MSD[59] & 0x10) == 0x10) light = light + "Failure"; else light = light + "Passed";
                    ERAMRecListBox.Items.Add(light);



                }

                if (CrashInfo)
                {
                    // Names of the set bits are joined with no separator, and the text is empty
                    // when no bit is set.
                    string crashInfo = "";
                    if ((MSD[60] & 0x01) == 0x01) crashInfo += "crashFront";
                    if ((MSD[60] & 0x02) == 0x02) crashInfo += "crashLeft";
                    if ((MSD[60] & 0x04) == 0x04) crashInfo += "crashRight";
                    if ((MSD[60] & 0x08) == 0x08) crashInfo += "crashRear";
                    if ((MSD[60] & 0x10) == 0x10) crashInfo += "crashRollover";
                    if ((MSD[60] & 0x20) == 0x20) crashInfo += "crashSide";
                    if ((MSD[60] & 0x40) == 0x40) crashInfo += "crashFrontOrSide";
                    if ((MSD[60] & 0x80) == 0x80) crashInfo += "crashAnotherType";
                    ERAMRecListBox.Items.Add("CrashInfo: " + crashInfo);


                }
            }


        }

        /// <summary>
        /// Needs at least 5 bytes for the time at bytes 1 to 4. Every byte after that is printed as
        /// two-digit hex followed by a space, so bytes 0x0A, 0xFF show as "0a ff ".
        /// </summary>
        public void parseErrorCodeHP(List<byte> ERR)
        {
            ERAMRecListBox.Items.Add("------------------------------------");
            if (ERR.Count < 5)
            {
                ERAMRecListBox.Items.Add("ErrorCode Record Length is bad");
                return;
            }

            int recordTime = ERR[1] + ERR[2] * 256 + ERR[3] * 256 * 256 + ERR[4] * 256 * 256 * 256;

            DateTime D_t = new DateTime(1970, 1, 1);
            D_t = D_t.AddSeconds(recordTime);
            D_t = D_t.ToLocalTime();

            ERAMRecListBox.Items.Add("ERAM Record Time (Local): " + D_t.ToString());

            string s = "";
            for (int i = 5; i < ERR.Count; i++)
                s = s + ERR[i].ToString("x2") + " ";
            ERAMRecListBox.Items.Add("ERAM Error Data: " + s);
        }

    }
}
