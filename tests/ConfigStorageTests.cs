/*
 * Tests the tools window's storage pages: black box, memory, ERAM and the event log. The first
 * four tests run a connected Session and go through button clicks; each waits on label or list
 * contents, often through ClickUntil, which shows the list in the failure message. The last three
 * use an unconnected Session and push hand-built frames into ProcessUserData, parseMSD and
 * parseLogRec, checking the decoded lines exactly. Record builds a 29-byte black-box record, while
 * Frame and LogFrame wrap payloads with a length and a crc_calculate byte. Session.Dispose closes
 * the windows before the terminal process, and temporary folders are deleted only after the
 * session is closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SELVOMEX;
using Xunit;

/// <summary>
/// Tools window, storage pages: black box, memory, ERAM and the event log, against the terminal stand-in (usb mode).
/// </summary>
public class ConfigStorageTests
{
    /// <summary>Main connected to a terminal stand-in (or to none) and its tools window open.</summary>
    sealed class Session : IDisposable
    {
        public readonly Main Main;
        public readonly Config Cfg;
        /// <summary>
        /// Null when the session was created without a connection; Dispose checks for that.
        /// </summary>
        readonly TerminalProcess term;

        /// <summary>
        /// With connect false, no terminal process is started and Main is never connected, which
        /// suits tests that feed frames to the window directly.
        /// </summary>
        public Session(bool connect = true)
        {
            if (connect) term = new TerminalProcess("usb");
            Main = UI.OpenMain();
            if (connect) UI.ConnectUsb(Main);
            Cfg = UI.OpenConfig(Main);
        }

        public ListBox List(string name) { return UI.Get<ListBox>(Cfg, name); }
        public string[] Lines(string name) { return UI.Lines(Cfg, name).ToArray(); }
        public string Text(string name) { return UI.Get<Control>(Cfg, name).Text; }
        public void Value(string name, decimal v) { UI.Get<NumericUpDown>(Cfg, name).Value = v; }
        public void Check(string name, bool v) { UI.Get<CheckBox>(Cfg, name).Checked = v; }
        public void Click(string name, bool pump = true) { UI.Click(Cfg, name, pump); }
        public void Menu(string name) { UI.Get<ToolStripMenuItem>(Cfg, name).PerformClick(); Application.DoEvents(); }

        /// <summary>Clicks and waits until the list holds a line containing the text.</summary>
        public void ClickUntil(string button, string list, string text)
        {
            Click(button);
            // The list's lines go into the failure message, so a timeout shows what did arrive.
            Assert.True(UI.Until(() => Lines(list).Any(l => l.Contains(text))), string.Join("\n", Lines(list)));
        }

        public void Answer(string dialog, string path) { UI.Answer(Cfg, dialog, path); }

        public void Dispose()
        {
            UI.Close(Cfg, Main);
            if (term != null) term.Dispose();
        }
    }

    /// <summary>A stored black-box record with no optional blocks (FM_Scrutiny layout, 29 bytes).</summary>
    static byte[] Record(uint time)
    {
        // 13 header bytes, 4 time bytes and 12 tail bytes make 29. The fifth byte, 29, is the
        // record's whole length, as the 8 in the short record of the chunk-scan test is for its
        // own 8 bytes.
        var b = new List<byte> { 0xDA, 4, 0, 0, 29, 0, 3, 0x0E, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E };
        // The time is stored highest byte first; for example, 1700000001 (0x6553F101) gives 65 53
        // F1 01.
        for (int i = 3; i >= 0; i--) b.Add((byte)(time >> (8 * i)));
        b.AddRange(new byte[] { 0x31, 0x38, 0x0F, 0xA0, 0, 4, 1, 0, 0, 0, 0, 0 });
        return b.ToArray();
    }

    /// <summary>A reply frame from the terminal: 7E 01 LH LL payload CRC.</summary>
    static List<byte> Frame(Main main, params byte[][] parts)
    {
        var p = parts.SelectMany(x => x).ToList();
        // The length takes two bytes, high first, and counts the payload plus two. For example, a
        // 3-byte payload gives 00 05. The CRC is computed over every byte before it, header
        // included.
        var f = new List<byte> { 0x7E, 1, (byte)((p.Count + 2) >> 8), (byte)(p.Count + 2) };
        f.AddRange(p);
        f.Add(main.crc_calculate(f));
        return f;
    }

    static string Clip() { return Clipboard.GetText(); }

    [Fact]
    public void BlackBox_WriteReadEraseFormatDecodeSaveLoadAndSendToServer()
    {
        string dir = UI.TempDir();
        using (var s = new Session())
        {
            // The stand-in holds 5 records; 3 test records of 20 bytes are written after them.
            s.Value("RecCount", 3);
            s.Value("RecSize", 20);
            s.Click("WriteButton");
            // The counter reaching 3 means all three test records were written.
            Assert.True(UI.Until(() => s.Text("RecWritedLabel") == "3"));

            // Read all, erasing each chunk after it is read (the stand-in sends 4 records a chunk).
            s.Check("ReadAllBB", true);
            s.Check("EraseBBCheckBox", true);
            s.Click("ReadButton");
            Assert.True(UI.Until(() => s.Text("EndReadLabel") == "1" && s.Text("ReadButton") == "Запросить"));
            // The 5 records held by the terminal plus the 3 written give 8 rows, and the written
            // counter follows the read to 8.
            Assert.Equal(8, s.List("RecBBListBox").Items.Count);
            Assert.Equal("8", s.Text("RecWritedLabel"));

            // Decode a selected record: the written one carries the test bytes after the blocks.
            s.List("RecBBListBox").SelectedIndex = 7;
            Assert.Contains("IMEI    860000000000011", s.Lines("PacketParseLB"));
            Assert.Contains(s.Lines("PacketParseLB"), l => l.StartsWith("Lat: "));

            string xml = Path.Combine(dir, "bb.xml");
            s.Answer("BBsaveFileDialog", xml);
            s.Click("SaveBBBtn");
            Assert.True(File.Exists(xml));
            // The expected server stream is the raw data of every packet held in bbdata,
            // concatenated in list order.
            var sent = UI.Get<System.Collections.IList>(s.Cfg, "bbdata").Cast<Config.BBPacket>().SelectMany(p => p.data).ToArray();

            // Erased: the next read finds nothing. Count mode: one chunk is asked for.
            s.Check("ReadAllBB", false);
            s.Check("EraseBBCheckBox", false);
            s.Value("RecCount", 1);
            s.Click("ReadButton");
            // The erase-on-read above left the terminal empty, so the one chunk asked for holds no
            // record.
            Assert.True(UI.Until(() => s.Text("EndReadLabel") == "1"));
            Assert.Empty(s.Lines("RecBBListBox"));

            // Format: a written record is gone after it.
            s.Click("WriteButton");
            s.Click("FormatBBButton");
            s.Click("ReadButton");
            Assert.True(UI.Until(() => s.Text("EndReadLabel") == "1"));
            Assert.Empty(s.Lines("RecBBListBox"));

            s.Answer("BBopenFileDialog", xml);
            s.Click("OpenBBBtn");
            // Loading the saved XML restores all 8 records even though the terminal is now empty,
            // and record 0 decodes as before.
            Assert.Equal(8, s.List("RecBBListBox").Items.Count);
            s.List("RecBBListBox").SelectedIndex = 0;
            Assert.Contains("IMEI    860000000000011", s.Lines("PacketParseLB"));

            // Send to a server: the raw records, one write per block, then the connection is closed.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            s.Value("ServerPortNUD", ((IPEndPoint)server.LocalEndpoint).Port);
            s.Click("sendBBtoServerBtn");
            Assert.True(UI.Until(() => server.Pending()));
            var got = new MemoryStream();
            var copy = server.AcceptTcpClient().GetStream().CopyToAsync(got);
            // CopyToAsync completes only when the window closes the connection, so the wait checks
            // the close. The received bytes must equal sent, in order.
            Assert.True(UI.Until(() => copy.IsCompleted));
            server.Stop();
            Assert.Equal(sent, got.ToArray());
            Assert.True(UI.Until(() => s.Text("sendToServerRes") == "Передача завершена, блоков - 2"));
        }
        // The folder is deleted after the session is disposed, since the window closes only then.
        Directory.Delete(dir, true);
    }

    [Fact]
    public void Memory_WriteFileReadToListAndFileCopyClear()
    {
        string dir = UI.TempDir();
        // Byte i is i × 7 + 1 truncated to a byte, so the data starts 01 08 0f 16, as the first
        // list line checks.
        byte[] data = Enumerable.Range(0, 300).Select(i => (byte)(i * 7 + 1)).ToArray();
        File.WriteAllBytes(Path.Combine(dir, "in.bin"), data);
        using (var s = new Session())
        {
            UI.Get<TextBox>(s.Cfg, "MemAddressText").Text = "20000000";
            s.Answer("fileToMomoryDialog", Path.Combine(dir, "in.bin"));
            s.ClickUntil("writeToMemoryBtn", "memRWListBox", "Загрузка файла завершена");
            s.Click("clearMemoryBox");
            Assert.Empty(s.Lines("memRWListBox"));

            // 200 bytes: 12 whole lines and a last line of 8 bytes at its own address. The replies log no error.
            string log = Path.Combine(Application.StartupPath, "Logs", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Func<int> errors = () => File.Exists(log) ? File.ReadAllLines(log).Count(l => l.Contains("Exception")) : 0;
            int before = errors();
            s.Value("CountNum", 200);
            s.Click("ReadMemBtn");
            Assert.True(UI.Until(() => s.Lines("memRWListBox").Length == 13), string.Join("\n", s.Lines("memRWListBox")));
            UI.Wait(300);
            Assert.Equal(before, errors());
            string[] lines = s.Lines("memRWListBox");
            Assert.Equal(13, lines.Length);
            Assert.StartsWith("20000000 01 08 0f 16 ", lines[0]);
            // At 16 bytes a line, 200 bytes fill 12 lines (192 bytes). The last 8 bytes start at
            // 0x20000000 + 192 = 0x200000c0. Each byte is followed by a space, including the last.
            Assert.Equal("200000c0 " + string.Join(" ", data.Skip(192).Take(8).Select(b => b.ToString("x2"))) + " ", lines[12]);

            string dmp = Path.Combine(dir, "out.dmp");
            s.Value("CountNum", 300);
            s.Answer("saveDMPFileDialog", dmp);
            s.Click("readMemToFileBtn");
            Assert.True(UI.Until(() => File.Exists(dmp)));
            // Reading all 300 bytes back to a file must reproduce the input exactly, which also
            // confirms the earlier file write.
            Assert.Equal(data, File.ReadAllBytes(dmp));

            ListBox lb = s.List("memRWListBox");
            lb.SelectedIndex = 1;
            s.Menu("CopyToolStripMenuItem");
            // A single copied line, like the copy-all below, ends with CRLF.
            Assert.Equal(lb.Items[1] + "\r\n", Clip());
            s.Menu("скопироватьВсеToolStripMenuItem");
            Assert.Equal(string.Concat(s.Lines("memRWListBox").Select(l => l + "\r\n")), Clip());
            s.Menu("ClearToolStripMenuItem");
            Assert.Empty(s.Lines("memRWListBox"));

        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void Eram_ReadIncidentAllUnsentStopGenerateDeleteEraseCopy()
    {
        using (var s = new Session())
        {
            const string end = "End of Data";
            ComboBox type = UI.Get<ComboBox>(s.Cfg, "typeERAMRecCB");
            type.SelectedIndex = 0;
            // The stand-in holds 2 MSD records of type 0, one of them not sent yet.
            s.ClickUntil("ERAMReadBtn", "ERAMRecListBox", end);
            // There are two records of type 0. The stop button is hidden once the read has ended.
            Assert.Equal("2", s.Text("EramRecReaded"));
            Assert.Contains("VIN: XTA86000000000001", s.Lines("ERAMRecListBox"));
            Assert.False(UI.Get<Button>(s.Cfg, "stopReadERAMBtn").Visible);

            s.ClickUntil("notSendedERAMReadBtn", "ERAMRecListBox", end);
            // Only the one record not yet sent is read, and it is marked as not sent.
            Assert.Equal("1", s.Text("EramRecReaded"));
            Assert.Contains("ERAM Record is sended: No", s.Lines("ERAMRecListBox"));

            s.Value("ERAMRecCount", 2);
            // button7 generates as many records as ERAMRecCount, here 2, so reading all records of
            // type 0 then finds 4.
            s.ClickUntil("button7", "ERAMRecListBox", "Результат генерации данных в ERAM - 00");
            s.ClickUntil("ERAMreadAllBtn", "ERAMRecListBox", end);
            Assert.Equal("4", s.Text("EramRecReaded"));

            // Stop right after the start: the read ends after the first record.
            s.Click("ERAMreadAllBtn", false);
            s.ClickUntil("stopReadERAMBtn", "ERAMRecListBox", end);
            UI.Wait(300);
            Assert.Equal("1", s.Text("EramRecReaded"));

            type.SelectedIndex = 5;
            s.ClickUntil("ERAMReadBtn", "ERAMRecListBox", end);
            // Type 5 holds 4 log records, among them a passed self-test.
            Assert.Equal("4", s.Text("EramRecReaded"));
            Assert.Contains(s.Lines("ERAMRecListBox"), l => l.StartsWith("LOG [") && l.EndsWith("SELF_TEST_RES (I) - ALL_OK"));
            s.Click("eramLBCopy");
            Assert.Equal(string.Concat(s.Lines("ERAMRecListBox").Select(l => l + "\r\n")), Clip());

            // Delete type 0: nothing of it is left, type 5 stays. Erase: nothing at all.
            type.SelectedIndex = 0;
            s.Click("ERAMDelBtn");
            // The delete result arrives as the list's last line, "00".
            Assert.True(UI.Until(() => s.Lines("ERAMRecListBox").Last() == "00"));
            s.ClickUntil("ERAMreadAllBtn", "ERAMRecListBox", end);
            Assert.Equal("0", s.Text("EramRecReaded"));
            type.SelectedIndex = 5;
            s.ClickUntil("ERAMreadAllBtn", "ERAMRecListBox", end);
            Assert.Equal("4", s.Text("EramRecReaded"));
            s.ClickUntil("ERAMFormatButton", "ERAMRecListBox", "Erase result - 00");
            s.ClickUntil("ERAMreadAllBtn", "ERAMRecListBox", end);
            Assert.Equal("0", s.Text("EramRecReaded"));
        }
    }

    [Fact]
    public void EventLog_ReadFromBeginningStopReadNextFormatCopyClear()
    {
        using (var s = new Session())
        {
            const string end = "==To small packet";
            // Stop right after the start: one chunk comes, no further one is asked for.
            s.Click("LogStartBtn", false);
            s.Click("stopLogReadBtn");
            // With the stop clicked straight after the start, one chunk is counted.
            Assert.True(UI.Until(() => s.Text("log_msgs_cnt") == "1"));
            // The pause gives any further chunk time to arrive, so the checks below would see one.
            UI.Wait(500);
            string[] first = s.Lines("ERALogLB");
            Assert.DoesNotContain(end, first);
            Assert.Contains("\t GSM_REG", first);
            Assert.StartsWith("[", first[0]);

            // New events (ignition off, on) are read on from where the log stopped, up to its end.
            s.Click("ignOffBtn");
            s.Click("ignOnBtn");
            s.ClickUntil("LogReadBtn", "ERALogLB", end);
            // Only the lines added after the first batch are checked: exactly one IGN_OFF and no
            // repeated GSM_REG, so reading went on from where it stopped instead of starting over.
            string[] next = s.Lines("ERALogLB").Skip(first.Length).ToArray();
            Assert.Equal(1, next.Count(l => l == "\t IGN_OFF"));
            Assert.DoesNotContain("\t GSM_REG", next);
            Assert.Contains("RESET - 0", next);

            s.Click("LogCopyBtn");
            Assert.Equal(string.Concat(s.Lines("ERALogLB").Select(l => l + "\r\n")), Clip());
            s.Click("LogClearBtn");
            Assert.Empty(s.Lines("ERALogLB"));

            // Format, then read from the beginning: the log is empty.
            s.ClickUntil("LogFormatBtn", "ERALogLB", end);
            s.ClickUntil("LogStartBtn", "ERALogLB", end);
            // After a format, reading from the beginning counts no messages.
            Assert.Equal("0", s.Text("log_msgs_cnt"));
        }
    }

    static string Utc(uint t) { return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(t).ToString(); }
    /// <summary>
    /// new DateTime(1970, 1, 1) has an unspecified kind, which ToLocalTime treats as UTC, so this
    /// is the local time of that instant.
    /// </summary>
    static string Local(uint t) { return new DateTime(1970, 1, 1).AddSeconds(t).ToLocalTime().ToString(); }
    /// <summary>
    /// BitConverter uses the machine's byte order, which is little-endian on x86 and x64.
    /// </summary>
    static byte[] LE(uint v) { return BitConverter.GetBytes(v); }

    [Fact]
    public void BlackBoxChunkScan_RecordsAcrossAndAtTheChunkEnd_OneRowPerRecord()
    {
        using (var s = new Session(false))
        {
            byte[] st = { 0x41, 0x00, 0x00 }, bad = { 0xDA, 4, 0, 0, 8, 1, 2, 3 };
            // readBBinProgress and ReadAllBB are set directly, so the frames are handled as chunks
            // of a running full read with no request sent.
            UI.Set(s.Cfg, "readBBinProgress", true);
            s.Check("ReadAllBB", true);
            // A good record, one too short to parse, one ending exactly at the chunk end.
            s.Cfg.ProcessUserData(Frame(s.Main, st, Record(1700000001), bad, Record(1700000002)));
            // A record, then one running past the chunk end; a record, then a cut header.
            s.Cfg.ProcessUserData(Frame(s.Main, st, Record(1700000003), Record(1700000004).Take(20).ToArray()));
            s.Cfg.ProcessUserData(Frame(s.Main, st, Record(1700000005), new byte[] { 0xDA, 4, 0 }));

            // Five rows come from the three chunks: record 1, the unparsable one, record 2 ending
            // exactly at its chunk's end, record 3 and record 5. Record 4, cut at 20 of its 29
            // bytes, and the three-byte header are dropped. bbdata also holds 5 entries, the
            // unparsable one included.
            Assert.Equal("5", s.Text("RecWritedLabel"));
            Assert.Equal(5, UI.Get<System.Collections.IList>(s.Cfg, "bbdata").Count);
            Assert.Equal(new[] { Utc(1700000001), "Ошибка разбора", Utc(1700000002), Utc(1700000003), Utc(1700000005) },
                s.Lines("RecBBListBox").Select(l => l == "Ошибка разбора" ? l : DateTime.Parse(l).ToUniversalTime().ToString()));
            // Row 2 is the record that ended exactly at the chunk end, and it decodes to its own
            // time.
            s.List("RecBBListBox").SelectedIndex = 2;
            Assert.Contains("Время (UTC)  : " + Utc(1700000002), s.Lines("PacketParseLB"));
        }
    }

    [Fact]
    public void EramDecoding_MsdWithAndWithoutSentByte_LogRecords()
    {
        using (var s = new Session(false))
        {
            var msd = new List<byte> { 1 };
            msd.AddRange(LE(1700000000));
            msd.AddRange(new byte[] { 0x03, 2, 9, 0x1D });
            msd.AddRange(System.Text.Encoding.ASCII.GetBytes("XTA21099012345678"));
            msd.Add(0x02);
            msd.AddRange(LE(1700000100)); msd.AddRange(LE(200000000)); msd.AddRange(LE(0x7FFFFFFF));
            msd.AddRange(new byte[] { 45, 0xFF, 0xFF, 0x10, 0, 0, 0, 0, 0, 0, 0x07, 0, 0, 0, 0, 0, 123, 0, 0x01, 0x80, 0, 0x09 });
            while (msd.Count < 71) msd.Add(0);
            var sent = new List<byte>(msd);
            sent.Insert(5, 0);
            s.Cfg.parseMSD(sent);
            string[] l = s.Lines("ERAMRecListBox");
            foreach (string x in new[] { "ERAM Record Time (Local): " + Local(1700000000), "ERAM Record is sended: Yes", "FormatVersion: 2",
                "MessageID: 9", "Activation: Automatic", "TestCall: false", "PositionCanBeTrusted: true", "VehicleType: light truck (category N1)",
                "VIN: XTA21099012345678", "Propulsion: Diesel", "MSD TimeStamp (UTC): " + new DateTime(1970, 1, 1).AddSeconds(1700000100),
                "Latitude: " + (200000000 / 3600000.0), "Longitude: not valid (0x7fffffff)", "Direction: 90",
                "Recent vehicle location n-1 Latitude shift: -1", "Recent vehicle location n-1 Longitude shift: 16", "ASI15: " + 1.23,
                "-micConnection - Failure", "-micFailure - Passed", "-gnssAntennaFailure - Failure", "CrashInfo: crashFrontcrashRear" })
                Assert.Contains(x, l);
            Assert.DoesNotContain(l, x => x.StartsWith("Recent vehicle location n-2") || x.StartsWith("Number of passenger"));

            s.List("ERAMRecListBox").Items.Clear();
            s.Cfg.parseMSD(new List<byte>(msd));
            // Without the inserted byte, the output is the same except for the "sended" line.
            Assert.Equal(l.Where(x => !x.StartsWith("ERAM Record is sended")), s.Lines("ERAMRecListBox"));
            msd.RemoveAt(70);
            // At 70 bytes, one short of 71, the record is rejected with a length error.
            s.Cfg.parseMSD(msd);
            Assert.Equal("Error MSD Length", s.Lines("ERAMRecListBox").Last());

            // Log records: a self-test with two failures, a record of another type (skipped), a self-test passed.
            s.List("ERAMRecListBox").Items.Clear();
            // Each record that follows is a type byte, a length, four time bytes and that many
            // data bytes. The record of type 2 is skipped.
            var log = new List<byte> { 1, 0, 0, 0, 0, 0, 0x51, 3 };
            // The first result byte, 2 here and 3 in the third record, shows as (R) and (P). Bytes
            // 1 and 16 set to 1 produce the two named failures, CRC and SPK.
            var res = new byte[17]; res[0] = 2; res[1] = 1; res[16] = 1;
            log.AddRange(new byte[] { 1, 17 }); log.AddRange(LE(1700000200)); log.AddRange(res);
            log.AddRange(new byte[] { 2, 3 }); log.AddRange(LE(0)); log.AddRange(new byte[] { 9, 9, 9 });
            log.AddRange(new byte[] { 1, 17 }); log.AddRange(LE(1700000300)); log.AddRange(new byte[] { 3 }.Concat(new byte[16]));
            s.Cfg.parseLogRec(log);
            Assert.Equal(new[] { "LOG [" + Local(1700000200) + "] SELF_TEST_RES (R) -  CRC : SPK :", "LOG [" + Local(1700000300) + "] SELF_TEST_RES (P) - ALL_OK" },
                s.Lines("ERAMRecListBox"));
            s.Cfg.parseLogRec(new List<byte> { 1, 0, 0, 0, 0, 0, 0x50, 0 });
            // This header does not parse as a log record, so parsing ends with the format error.
            Assert.Equal("Error Log Record Format", s.Lines("ERAMRecListBox").Last());
        }
    }

    /// <summary>An event-log frame: 52 len payload crc8(payload).</summary>
    static byte[] LogFrame(Main main, params byte[] payload)
    {
        // Unlike Frame, the CRC here covers only the payload, and the single length byte caps the
        // payload at 255 bytes.
        return new byte[] { 0x52, (byte)payload.Length }.Concat(payload).Concat(new[] { main.crc_calculate(payload.ToList()) }).ToArray();
    }

    [Fact]
    public void EventLogDecoding_FramesCrcLengthAndRecordKinds()
    {
        using (var s = new Session(false))
        {
            byte[] ack = { 0xC1, 0x05, 0x00 };
            UI.Set(s.Cfg, "last_atcmd", "clogr");
            var p = new List<byte> { 0x10 };
            p.AddRange(LE(1700000000));
            p.AddRange(new byte[] { 0x34, 0x20, 0x94, 30 << 3 | 1, 0x02, 0x01, 0x03, 0, 0x04, 0 });
            p.AddRange(System.Text.Encoding.ASCII.GetBytes("ABCDEFGHIJKLMNOPQRSTUVWX"));
            p.AddRange(new byte[] { 0xC1, 6 << 3 | 1, 0x01, 0xFF, 0xFF, 0x10, 0x00, 0x05 });
            p.AddRange(new byte[] { 0x81, 3 << 3 | 1, 0x7B, 0x00, 0x09 });
            p.AddRange(new byte[] { 0xFF, 2 << 3 | 3, 0xAA, 0xBB });
            p.AddRange(new byte[] { 0xC4, 14 << 3 | 4 | 1, 1, 0xDE, 0xAD, 0xBE, 0xEF });
            p.AddRange(System.Text.Encoding.ASCII.GetBytes("HardFault!"));
            p.AddRange(Enumerable.Range(0, 32).Select(i => (byte)i));
            byte[] broken = LogFrame(s.Main, 0x35);
            // In a one-byte-payload frame, index 3 is the CRC byte, so flipping one bit breaks
            // only the CRC.
            broken[3] ^= 1;
            // One good frame, one with a bad CRC: the frame after it is not read.
            s.Cfg.ProcessUserData(Frame(s.Main, ack, LogFrame(s.Main, p.ToArray()), broken, LogFrame(s.Main, 0x36)));
            // A false marker whose length runs past the packet: the real frame after it is still found.
            s.Cfg.ProcessUserData(Frame(s.Main, ack, new byte[] { 0x52, 0xF0 }, LogFrame(s.Main, 0x35)));
            // A packet holding only the acknowledgement ends the read with "==To small packet",
            // followed by the summary counters.
            s.Cfg.ProcessUserData(Frame(s.Main, ack));
            Assert.Equal(new[] { "[" + Local(1700000000) + "]", "\t IGN_ON", "\t RESTART", "\t\t HW - 102", "\t\t SW - 03", "\t\t SWMinor - 04",
                "\t\t Hash - ABCDEFGHIJKLMNOPQRSTUVWX", "\t ROLLOVER", "\t\t Reason - SLOW_ROLLOVER", "\t\t Rate = -1", "\t\t Angle = 16",
                "\t\t Time (ms) = 500", "\t CRASH", "\t\t ASI15 - " + 12.3, "\t\t Type - crashFront", "\t\t Type - crashRear",
                "==UNKNOWN TYPE - 511 LEN - 2", "\t EXCEPTION_INFO", "\t\t RCCCSR - deadbeef", "\t\t EXC - HardFault!",
                "\t\t FRAME - " + string.Concat(Enumerable.Range(0, 32).Select(i => i.ToString("x2"))), "==CRC Error",
                "==Length Error", "\t IGN_OFF", "==To small packet",
                "SLOW_ROLLOVER - 1", "FAST_ROLLOVER - 0", "SLOW_PRE_ROLLOVER - 0", "FAST_PRE_ROLLOVER - 0", "RESET - 1" }, s.Lines("ERALogLB"));
            Assert.Equal("2", s.Text("log_msgs_cnt"));
            // The one frame with the flipped bit is counted as a CRC error.
            Assert.Equal("1", s.Text("log_crcerrors_cnt"));
        }
    }
}
