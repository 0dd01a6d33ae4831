using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace SELVOMEX
{
    public partial class Config : Form
    {
        /// <summary>
        /// Index of the self-test log line written when the running self-test was sent. Main adds
        /// its result lines after it, so a log that has not grown means no answer came.
        /// </summary>
        int selftest_log_mark = 0;
        /// <summary>
        /// The parameter row found last, so the next search goes on after it.
        /// </summary>
        int find_param_row = -1;

        /// <summary>
        /// Sends a text command (AT command, or the terminal's own "clogr", "csft"...) as command
        /// 0x105, written the way an "s" parameter is: the chars, then a zero byte. The reply is the
        /// 0x105 acknowledgement handled in ProcessUserData, which reads last_atcmd.
        /// </summary>
        public void send_at_cmd(string cmd)
        {
            last_atcmd = cmd;
            List<byte> userData = new List<byte>();
            int header = 0x105;//Код команды
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            for (int i = 0; i < cmd.Length; i++)
                userData.Add((byte)cmd[i]);
            userData.Add((byte)0);
            MainForm.SendUserCommand(userData);
        }

        /// <summary>
        /// Writes the next chunk of fileToMemory (up to 128 bytes, the step of the reads) at addr
        /// with command 0x10A: address LE32, then the data. The chunk that reaches the end of the
        /// file arms fileToMemEnding, so one closing write with no data follows; that empty write
        /// does not arm it again.
        /// </summary>
        void send_write_mem_command(long addr)
        {
            List<byte> userData = new List<byte>();
            int header = 0x10A;//Код команды
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            userData.Add((byte)addr);
            userData.Add((byte)(addr >> 8));
            userData.Add((byte)(addr >> 16));
            userData.Add((byte)(addr >> 24));
            int n = 0;
            while (n < 0x80 && fileToMemoryPointer < fileToMemory.Length)
            {
                userData.Add(fileToMemory[fileToMemoryPointer]);
                fileToMemoryPointer++;
                n++;
            }
            if (n > 0 && fileToMemoryPointer >= fileToMemory.Length) fileToMemEnding = true;
            MainForm.SendUserCommand(userData);
        }

        void writeToMemoryBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            if (fileToMomoryDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                memWriteAddr = Convert.ToInt64(MemAddressText.Text, 16);
                fileToMemory = File.ReadAllBytes(fileToMomoryDialog.FileName);
                fileToMemoryPointer = 0;
                fileToMemEnding = false;
                memRWListBox.Items.Add("file name - " + fileToMomoryDialog.FileName + " size - " + fileToMemory.Length.ToString());
                // One step per 128-byte chunk and one for the closing write.
                loadMemoryPB.Minimum = 0;
                loadMemoryPB.Maximum = (fileToMemory.Length + 0x7F) / 0x80 + 1;
                loadMemoryPB.Value = 0;
                loadMemoryPB.Step = 1;
                send_write_mem_command(memWriteAddr);
            }
            catch { return; }
        }

        /// <summary>
        /// Command 0x115: FWare_pointer LE32, then the next BlockSizeNUD bytes of data; the pointer
        /// moves past them. The acknowledgement (ProcessUserData) asks for the next block.
        /// </summary>
        void send_block_0x115(IList<byte> data)
        {
            List<byte> userData = new List<byte>();
            int header = 0x115;//Код команды
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            userData.Add((byte)FWare_pointer);
            userData.Add((byte)(FWare_pointer >> 8));
            userData.Add((byte)(FWare_pointer >> 16));
            userData.Add((byte)(FWare_pointer >> 24));
            for (int i = 0; i < BlockSizeNUD.Value && FWare_pointer < data.Count; i++)
            {
                userData.Add(data[FWare_pointer]);
                FWare_pointer++;
            }
            MainForm.SendUserCommand(userData);
        }

        void send_next_fware_block()
        {
            send_block_0x115(FWare_file);
        }

        void send_next_vm_block()
        {
            send_block_0x115(VM.bytes);
        }

        void WriteFWareBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            if (FWareOpenFileDialog.ShowDialog() != DialogResult.OK)
                return;
            FWare_file = File.ReadAllBytes(FWareOpenFileDialog.FileName);
            FWare_pointer = 0;
            is_VM_Load = false;
            FWareListBox.Items.Add("file name - " + FWareOpenFileDialog.FileName + " size - " + FWare_file.Length.ToString());
            send_next_fware_block();
        }

        void voicemsgLoadBtn_Click(object sender, EventArgs e)
        {
            // The voice page's own dialog; XMLOpenFileDialog belongs to the profile page's XMLOpenBtn.
            if (openWavFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string res = VM.loadXML(openWavFileDialog.FileName);
            is_VM_Load = (res == "");
            // voiceMsgs ends with the end record, which is no message.
            if (is_VM_Load)
                label79.Text = "Сообщений - " + (VM.voiceMsgs.Count - 1).ToString() + " размер - " + VM.bytes.Count.ToString();
            else
                label79.Text = res;
        }

        void VMSendToTermBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            FWare_pointer = 0;
            is_VM_Load = true;
            FWareListBox.Items.Add("voice messages size - " + VM.bytes.Count.ToString());
            send_next_vm_block();
        }

        /// <summary>
        /// Sends a command that carries no data (execute flag set). The result comes back as its
        /// acknowledgement.
        /// </summary>
        void send_exec_cmd(int header)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            List<byte> userData = new List<byte>();
            byte c = (byte)(header / 256);
            c = (byte)(c | 0x40 | 0x80);
            userData.Add(c);
            userData.Add((byte)(header % 256));
            MainForm.SendUserCommand(userData);
        }

        // 0x116 (next to the firmware write 0x115) erases the firmware area, 0x117 the voice-message flash.
        void FormatFWareBtn_Click(object sender, EventArgs e)
        {
            send_exec_cmd(0x116);
        }

        void FormatFlashBtn_Click(object sender, EventArgs e)
        {
            send_exec_cmd(0x117);
        }

        // Auth data (stores E and M): the program names no terminal command or address for them, so the buttons only say so.
        void ReadAuthBtn_Click(object sender, EventArgs e)
        {
            memRWListBox.Items.Add(ReadAuthBtn.Text + " - команда не поддерживается");
        }

        void clearAuthBtn_Click(object sender, EventArgs e)
        {
            memRWListBox.Items.Add(clearAuthBtn.Text + " - команда не поддерживается");
        }

        void ReadAuthMBtn_Click(object sender, EventArgs e)
        {
            memRWListBox.Items.Add(ReadAuthMBtn.Text + " - команда не поддерживается");
        }

        void clearAuthMBtn_Click(object sender, EventArgs e)
        {
            memRWListBox.Items.Add(clearAuthMBtn.Text + " - команда не поддерживается");
        }

        /// <summary>
        /// Copies every line of the list to the clipboard, one per line.
        /// </summary>
        void copy_list_to_clipboard(ListBox lb)
        {
            string text = "";
            for (int i = 0; i < lb.Items.Count; i++) text += lb.Items[i].ToString() + "\r\n";
            if (text != "") Clipboard.SetDataObject(text);
        }

        private void скопироватьВсеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copy_list_to_clipboard(memRWListBox);
        }

        void TrackLBCopy_Click(object sender, EventArgs e)
        {
            copy_list_to_clipboard(TrackListBox);
        }

        void PacketCopyBtn_Click(object sender, EventArgs e)
        {
            copy_list_to_clipboard(listBox2);
        }

        void eramLBCopy_Click(object sender, EventArgs e)
        {
            copy_list_to_clipboard(ERAMRecListBox);
        }

        void LogCopyBtn_Click(object sender, EventArgs e)
        {
            copy_list_to_clipboard(ERALogLB);
        }

        /// <summary>
        /// Puts the track points read so far (lon,lat,dir as ParseGPSTrack writes them) into the
        /// clipboard as a KML document with one line.
        /// </summary>
        void kml2clipboardBtn_Click(object sender, EventArgs e)
        {
            if (kml_track.Count == 0) return;
            string kml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\r\n<Document>\r\n<Placemark>\r\n<LineString>\r\n<coordinates>\r\n"
                + string.Join("\r\n", kml_track) + "\r\n</coordinates>\r\n</LineString>\r\n</Placemark>\r\n</Document>\r\n</kml>\r\n";
            Clipboard.SetDataObject(kml);
        }

        /// <summary>
        /// Saves the profile shown in the grid as CSV: a header with the column names, then one
        /// line per sample, fields separated by ';'.
        /// </summary>
        void ExportBtn_Click(object sender, EventArgs e)
        {
            DataTable dt = ProfileGridView.DataSource as DataTable;
            if (dt == null) return;
            if (CSVsaveFileDialog.ShowDialog() != DialogResult.OK) return;

            StringBuilder sb = new StringBuilder();
            List<string> cols = new List<string>();
            foreach (DataColumn col in dt.Columns) cols.Add(col.ColumnName);
            sb.AppendLine(string.Join(";", cols));
            foreach (DataRow dr in dt.Rows) sb.AppendLine(string.Join(";", dr.ItemArray));
            File.WriteAllText(CSVsaveFileDialog.FileName, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Opens a profile saved as DataSet XML (a table with the columns of CreateProfileTable)
        /// and shows it like a profile read from the terminal.
        /// </summary>
        void XMLOpenBtn_Click(object sender, EventArgs e)
        {
            if (XMLOpenFileDialog.ShowDialog() != DialogResult.OK) return;
            DataSet ds = new DataSet();
            ds.ReadXml(XMLOpenFileDialog.FileName);
            if (ds.Tables.Count > 0) ShowGraph(ds.Tables[0]);
        }

        /// <summary>
        /// Finds the next parameter whose name contains FindParamStr (any case), going on after the
        /// last one found, and selects and shows its row.
        /// </summary>
        void FindParamBtn_Click(object sender, EventArgs e)
        {
            if (FindParamStr.Text == "") return;
            for (int k = 1; k <= CV_List.Count; k++)
            {
                int i = (find_param_row + k) % CV_List.Count;
                if (CV_List[i].name.IndexOf(FindParamStr.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    find_param_row = i;
                    ConfigTable.TableModel.Selections.SelectCell(i, 0);
                    ConfigTable.EnsureVisible(i, 0);
                    return;
                }
            }
        }

        void AT_CMD_BTN_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            send_at_cmd(atCmdCB.Text);
        }

        /// <summary>
        /// Loads a script (one command a line) and sends it line by line on ATCMD_Script_Timer.
        /// </summary>
        void sendCommandFile_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            if (txtOpenFileDialog.ShowDialog() != DialogResult.OK)
                return;
            ATCMD_Script.Clear();
            foreach (string f in txtOpenFileDialog.FileNames)
                ATCMD_Script.AddRange(File.ReadAllLines(f));
            ATCMD_Script_index = 0;
            ATCMD_Script_Timer.Start();
        }

        /// <summary>
        /// Sends the next script line. At the end the script starts over while
        /// ATCMD_Script_cycle_cb is ticked, and stops otherwise.
        /// </summary>
        private void ATCMD_Script_Timer_Tick(object sender, EventArgs e)
        {
            if (ATCMD_Script_index >= ATCMD_Script.Count)
            {
                if (ATCMD_Script_cycle_cb.Checked && ATCMD_Script.Count > 0)
                    ATCMD_Script_index = 0;
                else
                {
                    ATCMD_Script_Timer.Stop();
                    return;
                }
            }
            send_at_cmd(ATCMD_Script[ATCMD_Script_index]);
            ATCMD_Script_index++;
        }

        // Event log page. Each read request runs logReadTimer; its reply stops it (ProcessUserData).
        void LogStartBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            ERALogLB.Items.Clear();
            log_packets_cnt.Text = "0";
            log_msgs_cnt.Text = "0";
            log_crcerrors_cnt.Text = "0";
            log_stat = new LogStat();
            stop_log_read = false;
            logReadTimer.Start();
            // "clogr-" reads from the beginning of the log; "clogr" then reads on.
            send_at_cmd("clogr-");
        }

        void LogReadBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            stop_log_read = false;
            logReadTimer.Start();
            send_at_cmd("clogr");
        }

        void stopLogReadBtn_Click(object sender, EventArgs e)
        {
            stop_log_read = true;
        }

        void LogFormatBtn_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            // The code names no erase command; "clogf" (log format) is chosen in the family of "clogr".
            send_at_cmd("clogf");
        }

        void LogClearBtn_Click(object sender, EventArgs e)
        {
            ERALogLB.Items.Clear();
        }

        void ERALogLB_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// No reply came for the last log request: the read ends here.
        /// </summary>
        void logReadTimer_Tick(object sender, EventArgs e)
        {
            logReadTimer.Stop();
            ERALogLB.Items.Add("==Timeout");
        }

        // ERAM page: the two modes the continuation in ProcessUserData goes on with (by key).
        void ERAMreadAllBtn_Click(object sender, EventArgs e)
        {
            eram_this_incident_read = false;
            eram_read_all = true;
            stopReadERAMBtn.Visible = true;
            // Key 0: from the first record; type + 0x80 as the continuation sends it.
            eram_read_start_cmd(Convert.ToByte(typeERAMRecCB.SelectedIndex + 0x80), 0);
        }

        void notSendedERAMReadBtn_Click(object sender, EventArgs e)
        {
            eram_this_incident_read = false;
            eram_read_all = false;
            stopReadERAMBtn.Visible = true;
            eram_read_start_cmd(Convert.ToByte(typeERAMRecCB.SelectedIndex), 0);
        }

        void stopReadERAMBtn_Click(object sender, EventArgs e)
        {
            stop_read_eram = true;
        }

        // Self-test page.
        /// <summary>
        /// Starts a self-test ("csft"), or stops a running one or its cycles. Main undoes the
        /// running state when the result (or "#SELF TEST REQ ERROR") arrives.
        /// </summary>
        void startSelfTestBtn_Click(object sender, EventArgs e)
        {
            if (selftest_started)
            {
                selfTestCycleTimer.Stop();
                selftestTimer.Stop();
                selftest_started = false;
                startSelfTestBtn.Text = "Запустить";
                selfTessProgress.Style = ProgressBarStyle.Blocks;
                SelfTestLog.Items.Add("Самотестирование остановлено");
                return;
            }
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            run_selftest();
            if (seltest_cycling_CB.Checked)
            {
                selfTestCycleTimer.Interval = (int)SelfTestsPeriod.Value * 60000;
                selfTestCycleTimer.Stop();
                selfTestCycleTimer.Start();
            }
        }

        void run_selftest()
        {
            selftest_started = true;
            startSelfTestBtn.Text = "Остановить";
            selfTessProgress.Style = ProgressBarStyle.Marquee;
            SelfTestLog.Items.Add("Запуск самотестирования " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            selftest_log_mark = SelfTestLog.Items.Count;
            send_at_cmd("csft");
            selftestTimer.Stop();
            selftestTimer.Start();
        }

        /// <summary>
        /// Self-test timeout: when nothing was logged since the request, the running state is
        /// undone as Main does on a result.
        /// </summary>
        private void selftestTimer_Tick(object sender, EventArgs e)
        {
            selftestTimer.Stop();
            if (selftest_started && SelfTestLog.Items.Count == selftest_log_mark)
            {
                SelfTestLog.Items.Add("Нет ответа на запуск самотестирования");
                MainForm.AddToSelfTestLog("Нет ответа на запуск самотестирования");
                selftest_started = false;
                startSelfTestBtn.Text = "Запустить";
                selfTessProgress.Style = ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// Next cycle while cycling is ticked and cycles remain (selfTestsCount counts them down).
        /// </summary>
        private void selfTestCycleTimer_Tick(object sender, EventArgs e)
        {
            if (seltest_cycling_CB.Checked && selfTestsCount.Value > 0)
            {
                selfTestsCount.Value--;
                run_selftest();
            }
            else selfTestCycleTimer.Stop();
        }

        void selfTest_cnt_clear_Click(object sender, EventArgs e)
        {
            selfTest_success_cnt.Text = "0";
            selfTest_failure_cnt.Text = "0";
        }

        /// <summary>
        /// Shows one self-test result on its label and writes it, with the caption on the same row,
        /// to the self-test log and its file.
        /// </summary>
        public void set_seltest_label(bool ok, System.Windows.Forms.Label lbl)
        {
            lbl.Text = ok ? "Норма" : "Ошибка";
            lbl.ForeColor = ok ? Color.Green : Color.Red;
            string caption = lbl.Name;
            if (lbl.Parent != null)
                foreach (Control c in lbl.Parent.Controls)
                    if (c is System.Windows.Forms.Label && c.Left < lbl.Left && Math.Abs(c.Top - lbl.Top) < 10) caption = c.Text;
            SelfTestLog.Items.Add(caption + lbl.Text);
            MainForm.AddToSelfTestLog(caption + lbl.Text);
        }

        void label100_Click(object sender, EventArgs e)
        {

        }

        // Test page.
        void ReadTestResButton_Click(object sender, EventArgs e)
        {
            if (!MainForm.GetIsConnected())
            {
                MessageBox.Show("Соединение с устройством не установлено");
                return;
            }
            List<byte> userData = new List<byte>();
            // Variable 203 (0xCB), read: 0x40 0xCB.
            int addr = 203;
            userData.Add((byte)((addr / 256) | 0x40));
            userData.Add((byte)(addr % 256));
            MainForm.SendUserCommand(userData);
        }

        /// <summary>
        /// Shows the self-test result mask of variable 203 in TestsTreeView: bit i set means test i
        /// passed, in the order of the self-test results (parseLogRec's flags 1..16).
        /// </summary>
        void ShowTestRes(uint res)
        {
            string[] names = { "CRC", "GSM", "GSMAnt", "GPS", "GPSAnt", "RAIM", "ACC", "BAT", "FLASH", "ERAM", "TrackRAM", "ProfileRAM", "PWR", "ERA", "MIC", "SPK" };
            tstTimer.Stop();
            TreeNode root = new TreeNode("Результат теста " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " (" + res.ToString("X8") + ")");
            root.ImageIndex = root.SelectedImageIndex = ((res & 0xFFFF) == 0xFFFF) ? 0 : 1;
            for (int i = 0; i < names.Length; i++)
            {
                bool failed = (res & (1u << i)) == 0;
                TreeNode n = root.Nodes.Add(names[i] + (failed ? " - ошибка" : " - норма"));
                n.ImageIndex = n.SelectedImageIndex = failed ? 1 : 0;
            }
            TestsTreeView.Nodes.Insert(0, root);
            root.Expand();
        }

        // The tst* buttons are indicators that Main colours from the factory test's "ST" lines; the protocol has
        // no command that starts a single test, so a click does nothing.
        void tstAccBtn_Click(object sender, EventArgs e)
        {
        }

        void tstGpsBtn_Click(object sender, EventArgs e)
        {
        }

        void tstVBBtn_Click(object sender, EventArgs e)
        {
        }

        void tstVEBtn_Click(object sender, EventArgs e)
        {
        }

        void tst1WireBtn_Click(object sender, EventArgs e)
        {
        }

        void tstCANBtn_Click(object sender, EventArgs e)
        {
        }

        void tstRs485Rnt_Click(object sender, EventArgs e)
        {
        }

        void tstFlashBtn_Click(object sender, EventArgs e)
        {
        }

        void button1_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws the charts of charts.cfg: each ticked curve on its pane (panes 1 and 2 on the first
        /// ZedGraph pane, Y and Y2 axis, and so on), over the last graphHistorySecnumericUpDown
        /// seconds before the newest point. Main adds the points as they arrive.
        /// </summary>
        private void graphRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (paused) return;
            MasterPane masterPane = graphControlGraph.MasterPane;
            foreach (GraphPane gp in masterPane.PaneList) gp.CurveList.Clear();

            DateTime last = DateTime.MinValue;
            foreach (System.Collections.DictionaryEntry entry in MainForm.chartsConfigs)
                foreach (chartCurve curve in ((chartParams)entry.Value).charts)
                    if (curve.points.Count > 0 && curve.points[curve.points.Count - 1].time > last)
                        last = curve.points[curve.points.Count - 1].time;
            if (last == DateTime.MinValue) return;
            DateTime from = last.AddSeconds(-(double)graphHistorySecnumericUpDown.Value);

            // Colours go by curve order, so a curve keeps its colour when others are unticked.
            ColorSymbolRotator rotator = new ColorSymbolRotator();
            foreach (System.Collections.DictionaryEntry entry in MainForm.chartsConfigs)
                foreach (chartCurve curve in ((chartParams)entry.Value).charts)
                {
                    Color color = rotator.NextColor;
                    int paneIndex = (curve.pane - 1) / 2;
                    if (!graphCurvescheckedListBox.CheckedItems.Contains(curve.label) || paneIndex < 0 || paneIndex >= masterPane.PaneList.Count)
                        continue;
                    // The points are added on the reader thread, so a copy is drawn.
                    PointPairList list = new PointPairList();
                    foreach (chartPoint pt in curve.points.ToArray())
                        if (pt.time >= from) list.Add(new XDate(pt.time), pt.value);
                    LineItem li = masterPane.PaneList[paneIndex].AddCurve(curve.label, list, color, SymbolType.None);
                    li.IsY2Axis = (curve.pane % 2 == 0);
                }
            graphControlGraph.AxisChange();
            graphControlGraph.Invalidate();
        }

        private void pausePaintChartbutton_Click(object sender, EventArgs e)
        {
            paused = !paused;
            pausePaintChartbutton.Text = paused ? "Продолжить отрисовку" : "Приостановить отрисовку";
        }

        private void graphClearbutton_Click(object sender, EventArgs e)
        {
            foreach (System.Collections.DictionaryEntry entry in MainForm.chartsConfigs)
                foreach (chartCurve curve in ((chartParams)entry.Value).charts)
                    curve.points.Clear();
            foreach (GraphPane gp in graphControlGraph.MasterPane.PaneList) gp.CurveList.Clear();
            graphControlGraph.Invalidate();
        }

        /// <summary>
        /// A block reached the server: reports it and sends the next block, or closes the
        /// connection once the last one is sent.
        /// </summary>
        void server_block_sent()
        {
            List<int> next = bbdata.Where(p => p.block_id > current_block_to_send).Select(p => p.block_id).ToList();
            sendToServerRes.Text = "Передан блок " + current_block_to_send.ToString();
            if (next.Count > 0)
            {
                current_block_to_send = next.Min();
                send_next_packet_to_server();
            }
            else
            {
                sendToServerRes.Text = "Передача завершена, блоков - " + bbdata.Select(p => p.block_id).Distinct().Count().ToString();
                if (connection != null) connection.CloseAsync();
            }
        }
    }
}
