/*
 * Exercises the main window end to end: most tests run a scripted TerminalProcess, open the
 * window, connect over USB and poll with UI.Until, while others build frames with Frame and push
 * them through the receive state machine with Feed. Table reads the visible debug table newest
 * first, without its time column. Feed runs on the test thread, so row lists, labels, Serial
 * windows and chart samples have changed when it returns, while the visible table catches up later
 * and is polled. The dated History files are shared between runs, so tests count only lines with a
 * fresh marker or bytes past a saved offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SELVOMEX;
using Xunit;

// Main window views: the debug log, the Serial 0-3 windows, the byte stream, the acceleration chart, log replay,
// and the decoding of every debug packet kind into a log row.
public class MainViewsTests
{
    /// <summary>
    /// Frame bodies carry names and texts in code page 1251, a single-byte encoding, so each
    /// character is one byte.
    /// </summary>
    static readonly Encoding Cp1251 = Encoding.GetEncoding(1251);

    /// <summary>The log as the user sees it, newest first: "task|type|message".</summary>
    static List<string> Table(Main main)
    {
        // Cells[0] holds the timestamp and is left out, so the strings compare the same whatever
        // the clock; cells 1 to 3 are task, type and message.
        var rows = UI.Get<XPTable.Models.TableModel>(main, "DebugTableModel").Rows;
        var l = new List<string>();
        for (int i = 0; i < rows.Count; i++)
            l.Add(rows[i].Cells[1].Text + "|" + rows[i].Cells[2].Text + "|" + rows[i].Cells[3].Text);
        return l;
    }

    static string Label(Form f, string name) { return UI.Get<Label>(f, name).Text; }

    /// <summary>A debug frame 7E 02 id L body CRC, with the program's own CRC.</summary>
    static byte[] Frame(Main main, byte id, params byte[] body)
    {
        // The two length bytes hold the body length plus 2, high byte first: a 5-byte body gives
        // 00 07, and a body of 254 bytes or more carries into the high byte.
        var p = new List<byte> { 0x7E, 2, id, (byte)((body.Length + 2) >> 8), (byte)(body.Length + 2) };
        p.AddRange(body);
        // The CRC byte covers everything before it, start byte included, and goes last; flipping
        // it, as the replay test does, makes the program log a CRC error instead of the packet.
        p.Add(main.crc_calculate(p));
        return p.ToArray();
    }

    /// <summary>
    /// Pieces must be separated by single spaces: a double space leaves an empty piece that
    /// Convert.ToByte rejects.
    /// </summary>
    static byte[] B(string hex) { return hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray(); }

    /// <summary>0x11 body: task, name length, name, text.</summary>
    static byte[] Text(byte task, string name, string text)
    {
        // The length byte is name.Length in characters, which equals the byte count only because
        // code page 1251 is single-byte; Text(1, "MASTER", "x") gives 01 06 followed by the seven
        // bytes of MASTERx.
        return new[] { task, (byte)name.Length }.Concat(Cp1251.GetBytes(name + text)).ToArray();
    }

    /// <summary>Feeds a frame through the program's receive state machine, as the USB reader does.</summary>
    static void Feed(Main main, byte[] frame)
    {
        // Each byte goes through ProcessNextByte on the calling thread, so the packet is decoded
        // before Feed returns.
        foreach (byte b in frame) UI.Call(main, "ProcessNextByte", b);
    }

    /// <summary>
    /// Lower-case pairs, each followed by a space, so n bytes give 3n characters; the byte-stream
    /// test relies on this and the replay test strips the spaces.
    /// </summary>
    static string Hex(byte[] b) { return string.Concat(b.Select(x => x.ToString("x2") + " ")); }

    static int HistoryLines(string marker)
    {
        // The history file is named by today's date in the History folder beside the program; a
        // missing file counts as no lines.
        string f = Path.Combine(Application.StartupPath, "History", DateTime.Now.ToString("yyyy-MM-dd") + " data.log");
        return File.Exists(f) ? File.ReadAllLines(f).Count(l => l.Contains(marker)) : 0;
    }

    [Fact]
    public void DebugLog_RowsInTaskColoursFilterClearCountersHistoryOnlyFileOnlyTests()
    {
        // A fresh eight-character marker keeps lines written to the shared history by earlier runs
        // out of the counts.
        string m = "log-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        using (new TerminalProcess("usb", 0, TerminalProcess.Script("300 text 1 MASTER \"" + m + " one\"",
            "50 text 2 GSM \"" + m + " two\"", "50 text 5 BB \"" + m + " three\"", "50 overflow")))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            // Five rows: the three texts, the overflow report and the connection row added on
            // connecting, which is oldest and so listed last.
            Assert.True(UI.Until(() => Table(main).Count == 5));
            Assert.Equal(new[] { "|Error - buffer overflow|", "BB|BB|" + m + " three", "GSM|GSM|" + m + " two",
                "MASTER|MASTER|" + m + " one", "|TERMINAL 860000000000011 CONNECTED|" }, Table(main));
            var rows = UI.Get<XPTable.Models.TableModel>(main, "DebugTableModel").Rows;
            Assert.Equal(Color.FromArgb(220, 235, 255).ToArgb(), rows[2].BackColor.ToArgb());   // colors.cfg GSM
            Assert.Equal(Color.FromArgb(240, 230, 255).ToArgb(), rows[1].BackColor.ToArgb());   // colors.cfg BB
            // The counter reaches 4: the three texts and the overflow count as packets, the
            // connection row does not.
            Assert.Equal("4", Label(main, "AllPacketsCountLabel"));
            Assert.Equal("1", Label(main, "OverflowErrLabel"));
            Assert.Equal(3, HistoryLines(m));

            // the filter shows one task and writes only its rows to the history; back to all, nothing is written twice
            var filter = UI.Get<ComboBox>(main, "TaskFiltr");
            filter.SelectedItem = "GSM";
            Assert.True(UI.Until(() => Table(main).Count == 1));
            Assert.Equal("GSM|GSM|" + m + " two", Table(main)[0]);
            // With the filter on GSM this MASTER row is kept in memory but neither shown nor
            // written to the history.
            Feed(main, Frame(main, 0x11, Text(1, "MASTER", m + " hidden")));
            Feed(main, Frame(main, 0x11, Text(2, "GSM", m + " shown")));
            Assert.True(UI.Until(() => Table(main).Count == 2));
            filter.SelectedItem = "Все";
            // Back on all, 7 rows show: the five earlier ones plus both new ones, so the hidden
            // MASTER row was kept.
            Assert.True(UI.Until(() => Table(main).Count == 7));
            // Four marked lines, the three earlier texts plus the GSM one; restoring the view
            // writes neither the hidden row nor the earlier ones again.
            Assert.Equal(4, HistoryLines(m));
            Assert.Equal(0, HistoryLines(m + " hidden"));

            UI.Click(main, "ClearButton");
            Assert.True(UI.Until(() => Label(main, "AllPacketsCountLabel") == "0" && Label(main, "OverflowErrLabel") == "0"));
            Assert.Empty(Table(main));

            // "only write to file": the row goes to the history only
            UI.Get<CheckBox>(main, "onlyWriteCB").Checked = true;
            Feed(main, Frame(main, 0x11, Text(4, "IO", m + " four")));
            // The history reaching 5 shows the row was processed; the wait leaves time for a late
            // refresh, so the empty table shows the row was never added.
            Assert.True(UI.Until(() => HistoryLines(m) == 5));
            UI.Wait(300);
            Assert.Empty(Table(main));
            UI.Get<CheckBox>(main, "onlyWriteCB").Checked = false;

            // "only test results": only the orange ST rows are kept (the Tools window is closed)
            UI.Get<CheckBox>(main, "OnlySTShowCheckBox").Checked = true;
            Feed(main, Frame(main, 0x11, Text(1, "MASTER", m + " five")));
            Feed(main, Frame(main, 0x11, Text(1, "ST GPS OK", "")));
            // The MASTER text is dropped; only the row whose type begins with ST is shown, its
            // message empty.
            Assert.True(UI.Until(() => Table(main).Count == 1));
            Assert.Equal("MASTER|ST GPS OK|", Table(main)[0]);
            // rows was taken from the model before the clear and still reads its live rows.
            Assert.Equal(Color.Orange.ToArgb(), rows[0].BackColor.ToArgb());

            // "Обновлять" unticked: the row waits, and closing the program still writes it to the history
            UI.Get<CheckBox>(main, "UpdateTableCheckBox").Checked = false;
            Feed(main, Frame(main, 0x11, Text(1, "ST GPS OK", m + " last")));
            UI.Close(main);
            Assert.Equal(1, HistoryLines(m + " last"));
        }
    }

    [Fact]
    public void SerialWindows_ShowTheirPortsTxRxLinesAndClear()
    {
        // Tasks 6, 7 and 9 are logged as Serial0, Serial1 and Serial3; only windows 0 and 3 are
        // opened, and before connecting, so they see every message.
        using (new TerminalProcess("usb", 0, TerminalProcess.Script("300 msg 6 DBGID_TX AT+CSQ",
            "50 msg 6 DBGID_RX \"+CSQ: 21,0\"", "50 msg 9 DBGID_TX ATI", "50 msg 7 DBGID_RX OK", "50 msg 6 .GSM_INIT x")))
        {
            var main = UI.OpenMain();
            UI.Click(main, "Serial0_OpenButton");
            UI.Click(main, "Serial3_OpenButton");
            var s0 = UI.Get<Serial>(main, "Serial0");
            var s3 = UI.Get<Serial>(main, "Serial3");
            Assert.Equal("Serial 0", s0.Text);
            // A port whose window was never opened has a null field.
            Assert.Null(UI.Get<Serial>(main, "Serial1"));
            UI.ConnectUsb(main);
            // The .GSM_INIT message is last in the script, so once its row shows, all earlier
            // messages have been handled.
            Assert.True(UI.Until(() => Table(main).Contains("Serial0|.GSM_INIT|x")));
            var l0 = UI.Get<ListBox>(s0, "listBox1").Items;
            // Window 0 keeps only its own port's transmit and receive lines, with Tx/Rx prefixes;
            // the .GSM_INIT message goes to the log alone.
            Assert.Equal(new[] { "Tx: AT+CSQ", "Rx: +CSQ: 21,0" }, l0.Cast<string>());
            Assert.Equal(new[] { "Tx: ATI" }, UI.Get<ListBox>(s3, "listBox1").Items.Cast<string>());
            // Port 1 has no window, so its line appears only in the log.
            Assert.Contains("Serial1|DBGID_RX|OK", Table(main));

            // a text of several lines gives a line each in the window, spaces in the log
            Feed(main, Frame(main, 0x10, new byte[] { 6, 0, 1 }.Concat(Cp1251.GetBytes("AT\r\nATI")).ToArray()));
            // Each CRLF-separated line becomes its own Tx entry after the two earlier ones.
            Assert.Equal(new[] { "Tx: AT", "Tx: ATI" }, l0.Cast<string>().Skip(2));

            UI.Get<ToolStripMenuItem>(s0, "ClearToolStripMenuItem").PerformClick();
            Assert.Empty(l0);
            UI.Close(s0);
            // Closing a Serial window nulls its field, and frames for its port still reach the
            // log.
            Assert.Null(UI.Get<Serial>(main, "Serial0"));
            Feed(main, Frame(main, 0x10, new byte[] { 6, 0, 1, 0x41 }));
            Assert.True(UI.Until(() => Table(main).Contains("Serial0|DBGID_TX|A")));
            UI.Close(main);
        }
    }

    [Fact]
    public void ByteStream_ShowsEveryUsbByteInHex()
    {
        using (new TerminalProcess("usb", 0, TerminalProcess.Script("300 text 1 MASTER bytes")))
        {
            var main = UI.OpenMain();
            // The byte view is opened before connecting, so it captures every byte from the first.
            UI.Click(main, "ASCII_Input_Button");
            var view = UI.Get<ByteData>(main, "byteData");
            Assert.Equal("Поток байт", view.Text);
            UI.ConnectUsb(main);
            Assert.True(UI.Until(() => Table(main).Contains("MASTER|MASTER|bytes")));
            string text = UI.Get<TextBox>(view, "textBox1").Text;
            Assert.StartsWith("7e 03 ", text);   // the debug-state reply, then the debug frame
            // The stream ends with exactly the frame Frame builds, so the scripted terminal and
            // crc_calculate agree on the CRC.
            Assert.EndsWith(Hex(Frame(main, 0x11, Text(1, "MASTER", "bytes"))), text);
            // Three characters per byte, so the view holds every byte counted in AllBytesCount and
            // nothing more.
            Assert.Equal(UI.Get<int>(main, "AllBytesCount") * 3, text.Length);
            UI.Close(view);
            Assert.Null(UI.Get<ByteData>(main, "byteData"));
            UI.Close(main);
        }
    }

    [Fact]
    public void AccChart_PlotsCalibratesOpensCsvAndMinMaxLabelsClear()
    {
        // The chart appends to a dated xyz.csv in History shared with earlier runs; start is its
        // length now, so only rows written by this run are copied later.
        string csv = Path.Combine(Application.StartupPath, "History", DateTime.Now.ToString("yyyy-MM-dd") + "xyz.csv");
        long start = File.Exists(csv) ? new FileInfo(csv).Length : 0;
        // The two X AXIS packets set minX and maxX and the ASI15 one sets maxASI; none of them
        // adds a sample.
        var lines = new List<string> { "300 named 4 \"X AXIS\" 00 f0 00 10", "20 named 4 \"X AXIS\" 00 f8 00 08", "20 named 4 ASI15 00 10 00 08" };
        for (int i = 0; i < 12; i++) lines.Add("20 bytes 4 \"XYZ CFC60\" 00 00 55 05 00 00");   // 1 g along y
        using (new TerminalProcess("usb", 0, TerminalProcess.Script(lines.ToArray())))
        {
            var main = UI.OpenMain();
            UI.Click(main, "Acc_Chart_Btn");
            var acc = UI.Get<ACC_Chart>(main, "accChart");
            // One sample is 0x555 = 1365 counts scaled by 24/32768, about 0.99976; the same scale
            // reads 0xF000 (-4096) as -3.00 and 0xF800 (-2048) as -1.50 in the X AXIS packets.
            double g = 0x555 * 24.0 / 32768;
            // As under a debugger, a control touched off its own thread throws: the packets come on the USB reader's.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The flag is static, so finally turns it off again whatever fails, and later tests
            // run without it.
            try
            {
                UI.ConnectUsb(main);
                // Only the twelve XYZ packets add samples; x stays 0 and y holds the scaled 1365
                // counts.
                Assert.True(UI.Until(() => acc.x.Count == 12));
                Assert.Equal(g, acc.y[11], 6);
                Assert.Equal(0, acc.x[11], 6);
                var pane = UI.Get<ZedGraph.ZedGraphControl>(acc, "zedGraph").GraphPane;
                // The chart is redrawn later, so its three curves are polled, with a longer limit,
                // until curve 1 has all twelve points.
                Assert.True(UI.Until(() => pane.CurveList.Count == 3 && pane.CurveList[1].Points.Count == 12, 3000));

                // min/max labels keep the widest range until "clr"
                Assert.Equal("maxX - 3.00", Label(main, "maxXLabel"));
                // The first X AXIS packet spans -3 to 3 and the second only -1.5 to 1.5, so the
                // labels keep the wider pair; maxASI shows 0.625 to two places.
                Assert.Equal("minX - -3.00", Label(main, "minXlbl"));
                Assert.Equal("maxASI - 0.63", Label(main, "ASI_label"));
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            // After clr the label is blank, and the next X AXIS packet, fed directly, sets it at
            // once to its own 1.50.
            UI.Click(main, "asiClrBtn");
            Assert.Equal("maxX - ", Label(main, "maxXLabel"));
            Feed(main, Frame(main, 0x13, B("04 06 58 20 41 58 49 53 00 f8 00 08")));
            Assert.Equal("maxX - 1.50", Label(main, "maxXLabel"));

            // calibration turns gravity onto +z for the samples that follow
            UI.Click(acc, "CalibrateBtn");
            // One more XYZ sample with gravity along y; after calibration, its calibrated z holds
            // the 1 g and its calibrated y is near zero.
            Feed(main, Frame(main, 0x12, B("04 00 08 00 00 55 05 00 00")));
            // Thirteen samples: the twelve from the script and this one.
            Assert.Equal(13, acc.zc.Count);
            Assert.Equal(g, acc.zc[12], 3);
            Assert.Equal(0, acc.yc[12], 3);

            // OPEN reads the rows the program wrote to xyz.csv with the chart open, and a row of the short form
            string file = Path.Combine(UI.TempDir(), "xyz.csv");
            // FileShare.ReadWrite lets the file be read while the program may still have it open
            // for writing; only the bytes after start are copied.
            using (var f = new FileStream(csv, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(start, SeekOrigin.Begin);
                // A short-form row and a malformed row are appended so both parsing paths run.
                File.WriteAllText(file, new StreamReader(f).ReadToEnd() + "10:00:00.000;0;0;1;5;\nbad;row\n");
            }
            var view = new ACC_Chart();
            view.Show();
            UI.Answer(view, "txtOpenFileDialog", file);
            UI.Click(view, "OPENcsv");
            // 14 raw samples (the thirteen copied plus the short row) but 13 calibrated ones,
            // because the short form adds no calibrated value; the malformed row adds nothing.
            Assert.Equal(14, view.x.Count);
            Assert.Equal(13, view.xc.Count);
            Assert.Equal(g, view.zc[12], 3);
            // A chart filled from a file has its update timer stopped.
            Assert.False(UI.Get<Timer>(view, "UpdateTimer").Enabled);
            Assert.Equal(14, UI.Get<ZedGraph.ZedGraphControl>(view, "zedGraph").GraphPane.CurveList[0].Points.Count);
            UI.Close(view);
            UI.Close(acc);
            UI.Close(main);
        }
    }

    [Fact]
    public void Replay_TextLogAndBinaryLogs()
    {
        var main = UI.OpenMain();
        string dir = UI.TempDir();
        // Flipping the low bit of the CRC byte makes this frame fail its check.
        byte[] bad = Frame(main, 0x11, Text(1, "MASTER", "bad"));
        bad[bad.Length - 1] ^= 1;
        string txt = Path.Combine(dir, "day.txt");
        // Each line is a date and time, then the frame as hex without spaces.
        File.WriteAllLines(txt, new[] {
            "2024-05-01 10:00:00 " + Hex(Frame(main, 0x11, Text(1, "MASTER", "replay one"))).Replace(" ", ""),
            "2024-05-01 10:00:01 " + Hex(Frame(main, 0x16, B("02 00 07 0f"))).Replace(" ", ""),
            "",                                                    // a blank line is skipped
            "2024-05-01 10:00:02 " + Hex(bad).Replace(" ", "") });
        UI.Answer(main, "txtOpenFileDialog", txt);
        UI.Click(main, "txtOpenButton");
        // Newest first: the bad frame is logged as CRC Error with its bytes in hex, and the blank
        // line adds no row.
        Assert.Equal(new[] { "|CRC Error|" + Hex(bad), "GSM|.GSM_INIT_ERROR|15", "MASTER|MASTER|replay one" }, Table(main));
        // The row's time comes from the log line, not the clock, and is shown as
        // day/month/two-digit year.
        Assert.Equal("01/05/24 10:00:00", UI.Get<XPTable.Models.TableModel>(main, "DebugTableModel").Rows[2].Cells[0].Text);
        Assert.Equal("1", Label(main, "CRCErrCLabel"));

        // bin logs: hex pairs without spaces; a frame may run over lines; what is not hex is skipped
        UI.Click(main, "ClearButton");
        string b1 = Path.Combine(dir, "b1.log"), b2 = Path.Combine(dir, "b2.log");
        // b1 begins with a non-hex line, then one hex pair per line, so its frame runs over many
        // lines.
        File.WriteAllLines(b1, new[] { "zz" }.Concat(Hex(Frame(main, 0x11, Text(3, "GPS", "bin one"))).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
        // b2 holds two frames back to back on one line.
        File.WriteAllLines(b2, new[] { Hex(Frame(main, 0x1B, B("04 00 07 e8 03 00 00 e4 0c 00 00 ee 0c 05 00"))).Replace(" ", "") +
            Hex(Frame(main, 0x10, B("01 00 01 41"))).Replace(" ", "") });
        UI.Answer(main, "txtOpenFileDialog", b1, b2);
        UI.Click(main, "button1");
        // b2's frames come after b1's, listed newest first; the chart frame shows its raw bytes
        // under the curve names.
        Assert.Equal(new[] { "MASTER|DBGID_TX|A", "IO|U1,U2|e8 03 00 00 e4 0c 00 00 ee 0c 05 00 ", "GPS|GPS|bin one" }, Table(main));
        Assert.StartsWith("b1-10/", Label(main, "binOpenProgressLbl"));
        Directory.Delete(dir, true);
        UI.Close(main);
    }

    [Fact]
    public void DebugPacketKinds_DecodeToRows()
    {
        var main = UI.OpenMain();
        // GPS body: task 3 and the name GPS, then six floats, three 16-bit fields, eight zero
        // bytes, a letter, a float, an int, another letter and 22 zero bytes, laid out to give the
        // expected semicolon fields in order.
        var gps = new List<byte> { 3, 3, (byte)'G', (byte)'P', (byte)'S' };
        foreach (float v in new[] { 55.75f, 37.62f, 36f, 150f, 90f, 123456f }) gps.AddRange(BitConverter.GetBytes(v));
        gps.AddRange(B("0b 00 03 00 08 00")); gps.AddRange(new byte[8]); gps.Add((byte)'A');
        gps.AddRange(BitConverter.GetBytes(0f)); gps.AddRange(BitConverter.GetBytes(311224)); gps.Add((byte)'N');
        gps.AddRange(new byte[22]);
        var cases = new List<Tuple<byte, byte[], string>>();
        // Each case is the frame id, the body and the expected task|type|message row, or null when
        // no row should be added.
        Action<byte, string, string> add = (id, body, row) => cases.Add(Tuple.Create(id, B(body), row));
        add(0x10, "01 00 01 68 69", "MASTER|DBGID_TX|hi");
        add(0x10, "02 00 63 61 0d 0a 62", "GSM|99|a  b");                             // unnamed id, CR/LF to spaces
        add(0x11, "0b 03 41 42 43 74 78 74", "|ABC|txt");                              // no such task
        add(0x11, "01 20 41 42", null);                                                 // name longer than the frame
        add(0x12, "04 00 63 00 f1 ff", "IO|99|00 f1 ff ");
        add(0x13, "05 05 41 53 49 31 35 00 10 00 08", "BB|ASI15|00 10 00 08 asi0=0.625000 asi1=0.312500");
        // Axis packets use the chart scale: 0xE000 (-8192) gives -6 and 0x2000 gives 6.
        add(0x13, "06 06 59 20 41 58 49 53 00 e0 00 20", "Serial0|Y AXIS|00 e0 00 20 miny=-6.000000 maxy=6.000000");
        add(0x13, "07 04 41 58 49 53 10 00 f0 ff 00 40", "Serial1|AXIS|10 00 f0 ff 00 40 x=0.000488 y=-0.000488 z=0.500000");
        add(0x13, "08 03 46 4f 4f 01 02", "Serial2|FOO|01 02 ");
        cases.Add(Tuple.Create((byte)0x13, gps.ToArray(), "GPS|GPS|55.75;37.62;36;150;90;123456;11;3D;8;0;0;A;0;311224;N;0;0;0;0;0;0"));
        add(0x14, "09 03 00 05 00 00 00 02 00 00 00", "Serial3|SIG_CMD|CMD_GPS_OFF : 00000005 : 02000000");
        add(0x14, "0a 13 00 03 00 00 00 00 00 00 00", "USER|SIG_CMD|19 : CMD_GPS_OFF : 00000000");   // 19/20 name arg1
        add(0x14, "01 03 00 05 00 00 00", "MASTER|SIG_CMD|CMD_GPS_OFF : 00000005");                    // one argument
        add(0x16, "02 00 07 0f", "GSM|.GSM_INIT_ERROR|15");
        // Values are little-endian: e8 03 is 0x03E8 = 1000 and a0 86 01 00 is 0x0186A0 = 100000; a
        // three-byte value has no matching width and is dumped as hex.
        add(0x16, "02 00 07 e8 03", "GSM|.GSM_INIT_ERROR|1000");
        add(0x16, "02 00 07 a0 86 01 00", "GSM|.GSM_INIT_ERROR|100000");
        add(0x16, "02 00 07 01 02 03", "GSM|.GSM_INIT_ERROR|01 02 03 ");
        // Type 0x17 reads unsigned values of 0, 1, 2, 4 or 8 bytes, an empty value giving 0; three
        // bytes fall back to hex.
        add(0x17, "03 03 43 4e 54", "GPS|CNT|0");
        add(0x17, "03 03 43 4e 54 ff", "GPS|CNT|255");
        add(0x17, "03 03 43 4e 54 ff ff", "GPS|CNT|65535");
        add(0x17, "03 03 43 4e 54 ff ff ff ff", "GPS|CNT|4294967295");
        add(0x17, "03 03 43 4e 54 ff ff ff ff ff ff ff ff", "GPS|CNT|18446744073709551615");
        add(0x17, "03 03 43 4e 54 01 02 03", "GPS|CNT|01 02 03 ");
        // Type 0x18 gives 255 for one byte but -2 for both fe ff and fe ff ff ff, and an empty
        // message for three bytes.
        add(0x18, "04 02 54 31 ff", "IO|T1|255");
        add(0x18, "04 02 54 31 fe ff", "IO|T1|-2");
        add(0x18, "04 02 54 31 fe ff ff ff", "IO|T1|-2");
        add(0x18, "04 02 54 31 01 02 03", "IO|T1|");
        // 0x19 lists 16-bit and 0x1A 32-bit signed values, each followed by a comma.
        add(0x19, "04 03 41 52 52 01 00 ff ff", "IO|ARR|1,-1,");
        add(0x1A, "04 02 4c 32 01 00 00 00 fe ff ff ff", "IO|L2|1,-2,");
        // Chart id 7 names the curves U1,U2 from charts.cfg; id 99 has no entry and shows Unknown
        // chart.
        add(0x1B, "04 00 07 e8 03 00 00 e4 0c 00 00 ee 0c 05 00", "IO|U1,U2|e8 03 00 00 e4 0c 00 00 ee 0c 05 00 ");
        add(0x1B, "04 00 63 00 00 00 00 01 00", "IO|Unknown chart|00 00 00 00 01 00 ");

        // DebugRows is the program's row list, filled during Feed, so its count is compared before
        // and after each frame without polling.
        var rows = UI.Get<IList>(main, "DebugRows");
        var got = new List<string>();
        foreach (var c in cases)
        {
            int n = rows.Count;
            Feed(main, Frame(main, c.Item1, c.Item2));
            // A null entry means the frame added no row; otherwise the new row's task, type and
            // msg fields are joined.
            got.Add(rows.Count == n ? null : string.Join("|", new[] { "task", "type", "msg" }.Select(f => UI.Get<string>(rows[n], f))));
        }
        Assert.Equal(cases.Select(c => c.Item3), got);
        // chart samples go to the curves of charts.cfg in turn
        var chart = (chartParams)main.chartsConfigs[7];
        Assert.Equal(new[] { 3300, 3310 }, chart.charts[0].points.Select(p => p.value).Skip(chart.charts[0].points.Count - 2));
        Assert.Equal(new[] { 0, 5 }, chart.charts[1].points.Select(p => p.value).Skip(chart.charts[1].points.Count - 2));
        UI.Close(main);
    }
}
