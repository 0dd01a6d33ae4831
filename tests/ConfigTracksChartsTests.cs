/*
 * Exercises the tools window's track, acceleration-profile, CAN, user-log, ASI and chart pages.
 * The integration tests connect a scripted terminal process over USB, click page buttons and poll
 * the page's lists, tables and ZedGraph panes. Fixed waits give late lines time to arrive before
 * counts are compared. The parse tests call ParseGPSTrack and ParseProfileRecord directly on
 * hand-built bytes, after setting StartProfile so the times are predictable. The filter test
 * checks cfc60_calc2 against the recurrence built from ab_calculate's coefficients. The helpers
 * build the expected local time text, a binary track file and click-then-poll steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVOMEX;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

/// <summary>Tools window: tracks, acceleration profiles, CAN list, user log, ASI chart and the charts of charts.cfg.</summary>
public class ConfigTracksChartsTests
{
    /// <summary>A UTC time as the lists show it (local time).</summary>
    static string Local(int h, int m, int s, int ms)
    {
        // Only the time of day varies; ToLocalTime makes the expected text match in any time zone.
        return new DateTime(2020, 5, 12, h, m, s, ms, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff");
    }

    /// <summary>Clicks and waits until the list holds the line.</summary>
    static void ClickUntil(Config cfg, string button, string list, string line, int ms = 15000)
    {
        UI.Click(cfg, button);
        // The failure message names the button and the line that never appeared.
        Assert.True(UI.Until(() => UI.Lines(cfg, list).Contains(line), ms), button + ": no \"" + line + "\"");
    }

    /// <summary>A track slot image: header (N, time since 2010) and N points south-west of Cape Town, 1 s apart.</summary>
    static byte[] TrackFile(int n)
    {
        // The count's first byte is n and the other three are zero, so n must stay under 256.
        var b = new List<byte> { (byte)n, 0, 0, 0 };
        b.AddRange(BitConverter.GetBytes((uint)(new DateTime(2020, 5, 12, 10, 0, 0) - new DateTime(2010, 1, 1)).TotalSeconds));
        // Each point is 16 bytes, so 20 points make 8 + 20 × 16 = 328 bytes.
        for (int i = 0; i < n; i++)
        {
            // Flags valid, south and west set, then a step of 10, which puts points 1 s apart (the
            // parse test shows 5 giving 0.5 s).
            b.AddRange(new byte[] { 1, 1, 1, 10 });
            // Latitude as a fraction of 90° over the full uint range; the cast truncates, so it
            // reads back as 33.8999.
            b.AddRange(BitConverter.GetBytes((uint)(33.9 / 90 * 0xFFFFFFFFL)));
            // Longitude grows by 0.01° per point, so the second point reads back as 18.4099.
            b.AddRange(BitConverter.GetBytes((uint)((18.4 + i * 0.01) / 180 * 0xFFFFFFFFL)));
            // Speed in hundredths (1250 becomes 12.5), followed by the direction 270.
            b.AddRange(BitConverter.GetBytes((ushort)1250));
            b.AddRange(BitConverter.GetBytes((ushort)270));
        }
        return b.ToArray();
    }

    [Fact]
    public void Tracks_SaveUploadReadAllAndCurrent_KmlCopy_Erase()
    {
        using (new TerminalProcess("usb"))
        {
            Main main = UI.OpenMain();
            Config cfg = UI.OpenConfig(main);
            UI.ConnectUsb(main);
            // Two write clicks, each answered with result 00.
            UI.Click(cfg, "TrackWriteBtn");
            UI.Click(cfg, "TrackWriteBtn");
            Assert.True(UI.Until(() => UI.Lines(cfg, "TrackListBox").Count(l => l == "Результат записи - 00") == 2), string.Join("|", UI.Lines(cfg, "TrackListBox")));

            // Upload a track file of 20 points, 328 bytes: two chunks.
            string file = Path.Combine(UI.TempDir(), "track.bin");
            File.WriteAllBytes(file, TrackFile(20));
            UI.Answer(cfg, "CertOpenFileDialog", file);
            // The file goes in two chunks, the second starting at offset 240 (240 + 88 = 328).
            UI.Click(cfg, "TrackWriteDataBtn");
            Assert.True(UI.Until(() => UI.Lines(cfg, "TrackListBox").Contains("Загрузка трека завершена")));
            Assert.Contains("send data to offset 240", UI.Lines(cfg, "TrackListBox"));

            UI.Get<ListBox>(cfg, "TrackListBox").Items.Clear();
            // Reading all tracks ends with the start line of track 5; the wait lets the last
            // points arrive.
            ClickUntil(cfg, "TrackReadBtn", "TrackListBox", "Начало чтения трека № 5");
            UI.Wait(500);
            List<string> all = UI.Lines(cfg, "TrackListBox");
            // Five start lines plus 30, 30 and 20 points; the 20 belong to the uploaded file in
            // track 3, and tracks 4 and 5 are empty.
            Assert.Equal(5 + 30 + 30 + 20, all.Count);
            Assert.Equal(30, all.IndexOf("Начало чтения трека № 2") - all.IndexOf("Начало чтения трека № 1") - 1);
            // Two lines after track 3's start is its second point: 1 s steps put it at 10:00:02
            // and its longitude at 18.41, shown negative for west.
            string south = all[all.IndexOf("Начало чтения трека № 3") + 2];
            Assert.Contains(" " + Local(10, 0, 2, 0) + " ", south);
            Assert.Contains("lat=-33.8999", south);
            Assert.Contains("lon=-18.4099", south);
            Assert.EndsWith("dir=270 spd=" + 12.5, south);

            UI.Click(cfg, "kml2clipboardBtn");
            string kml = Clipboard.GetText();
            Assert.Contains("<coordinates>", kml);
            // Each KML point line ends with the direction, ",90" or ",270", so 80 lines cover
            // every point read.
            Assert.Equal(80, kml.Split('\n').Count(l => l.EndsWith(",90\r") || l.EndsWith(",270\r")));
            // Coordinates are written longitude first.
            Assert.Contains("\r\n-18.4099", kml);
            UI.Click(cfg, "TrackLBCopy");
            // The copy button puts every list line on the clipboard, each ending in CRLF.
            Assert.Equal(string.Join("", all.Select(l => l + "\r\n")), Clipboard.GetText());

            // The current track only.
            UI.Get<CheckBox>(cfg, "onlyThisTrackCB").Checked = true;
            UI.Get<ListBox>(cfg, "TrackListBox").Items.Clear();
            UI.Click(cfg, "TrackReadBtn");
            // The current track alone gives its start line plus 30 points.
            Assert.True(UI.Until(() => UI.Lines(cfg, "TrackListBox").Count == 31));
            Assert.Equal("Начало чтения текущего трека", UI.Lines(cfg, "TrackListBox")[0]);
            UI.Click(cfg, "kml2clipboardBtn");
            // The KML is rebuilt from this read only, so 30 points.
            Assert.Equal(30, Clipboard.GetText().Split('\n').Count(l => l.EndsWith(",90\r") || l.EndsWith(",270\r")));

            // Every slot taken: the terminal refuses the allocation.
            UI.Click(cfg, "TrackWriteBtn");
            UI.Click(cfg, "TrackWriteBtn");
            UI.Answer(cfg, "CertOpenFileDialog", file);
            UI.Click(cfg, "TrackWriteDataBtn");
            Assert.True(UI.Until(() => UI.Lines(cfg, "TrackListBox").Contains(" Ошибка выделения памяти для трека - 1")));

            ClickUntil(cfg, "TrackEraseBtn", "TrackListBox", "Результат стирания - 00");
            UI.Get<CheckBox>(cfg, "onlyThisTrackCB").Checked = false;
            UI.Get<ListBox>(cfg, "TrackListBox").Items.Clear();
            ClickUntil(cfg, "TrackReadBtn", "TrackListBox", "Начало чтения трека № 5");
            UI.Wait(300);
            // After the erase, only the five start lines remain and no points.
            Assert.Equal(5, UI.Lines(cfg, "TrackListBox").Count);
            UI.Close(main);
        }
    }

    [Fact]
    public void ParseGPSTrack_SignFlagsTimeStepAndBadPoints()
    {
        Main main = UI.OpenMain();
        Config cfg = UI.OpenConfig(main);
        UI.Set(cfg, "StartProfile", new DateTime(2020, 5, 12, 10, 0, 0, DateTimeKind.Utc));
        // A zero offset keeps the point times equal to StartProfile plus the steps.
        UI.Set(cfg, "toffset", 0);
        // Builds one 16-byte point: flags, eight 0xFF bytes for full-scale latitude and longitude,
        // then 0x04D2 = 1234 (speed 12.34) and 0x010E = 270 (direction).
        Func<byte, byte, byte, byte, string> point = (valid, s, w, step) =>
        {
            var p = new List<byte> { valid, s, w, step };
            p.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            p.AddRange(new byte[] { 0xD2, 0x04, 0x0E, 0x01 });
            return cfg.ParseGPSTrack(p);
        };
        // A step of 5 adds 0.5 s per point, so the four points land at 0.5, 1.0, 1.5 and 2.0 s.
        string north = point(1, 0, 0, 5), south = point(1, 1, 0, 5), west = point(1, 0, 1, 5), bad = point(0, 1, 1, 5);
        Assert.Equal(" " + Local(10, 0, 0, 500) + "  lat=90 lon=180 dir=270 spd=" + 12.34, north);
        Assert.Contains("lat=-90 lon=180 ", south);
        Assert.Contains("lat=90 lon=-180 ", west);
        // An invalid point moves the time on and is not drawn.
        Assert.Equal(" " + Local(10, 0, 2, 0) + " invalid GNSS data", bad);
        // kml_track keeps longitude, latitude and direction for the three valid points only.
        Assert.Equal(new[] { "180,90,270", "180,-90,270", "-180,90,270" }, UI.Get<List<string>>(cfg, "kml_track"));
        // Six bytes are too short for a point.
        Assert.Equal("error parse", cfg.ParseGPSTrack(new List<byte> { 1, 0, 0, 0, 1, 2 }));
        UI.Close(main);
    }

    [Fact]
    public void Profiles_ReadAllAndCurrent_ViewSlotsWithFigures_Erase()
    {
        using (new TerminalProcess("usb"))
        {
            Main main = UI.OpenMain();
            Config cfg = UI.OpenConfig(main);
            UI.ConnectUsb(main);
            Label progress = UI.Get<Label>(cfg, "ProfileProgressLabel");
            UI.Click(cfg, "ReadProfileBtn");
            Assert.True(UI.Until(() => progress.Text == "Загрузка завершена", 30000));
            DataTable[] slots = UI.Get<DataTable[]>(cfg, "Profile");
            // Slot 1 holds 20 rows and slot 2 holds two profiles of 20, the rest nothing.
            Assert.Equal(20, slots[0].Rows.Count);
            Assert.Equal(40, slots[1].Rows.Count);
            Assert.True(slots.Skip(2).All(s => s == null || s.Rows.Count == 0));
            // The second profile of slot 2 starts a minute after the first and numbers on.
            Assert.Equal(21, (int)slots[1].Rows[20]["Num"]);
            Assert.Equal(60000, (Convert.ToDateTime(slots[1].Rows[20]["Time"]) - Convert.ToDateTime(slots[1].Rows[0]["Time"])).TotalMilliseconds);

            // Switching to slot 2 and back redraws the graph and grid for slot 1.
            UI.Click(cfg, "Profile2Btn");
            UI.Click(cfg, "Profile1Btn");
            GraphPane pane = UI.Get<ZedGraphControl>(cfg, "zg1").GraphPane;
            Assert.Equal(new[] { "X:20", "Y:20", "Z:20" }, pane.CurveList.Select(c => c.Label.Text + ":" + c.Points.Count));
            Assert.Equal(20, UI.Get<DataGridView>(cfg, "ProfileGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            List<double> x = slots[0].Rows.Cast<DataRow>().Select(r => (double)r["X"]).ToList();
            Assert.True(x.Max() > 4.9);
            int over = x.Count(v => v > 1.0);
            // Counts use the 1.0 threshold; Y and Z never exceed it, so the sum equals the X
            // count.
            Assert.Equal("x - " + over + " y - 0 z - 0 sum - " + over, UI.Get<Label>(cfg, "accTresholdLbl").Text);
            // xp is the sum of the X values, and zp = 20 means Z sums to 20 over the 20 rows.
            Assert.StartsWith("dir xp=" + x.Sum() + "     xn=0     yp=0     yn=0     zp=20     zn=0", UI.Get<Label>(cfg, "integral_lbl").Text);
            double asi = double.Parse(UI.Get<Label>(cfg, "maxASI_lbl").Text);
            Assert.InRange(asi, 0.01, 1.0);

            // Export: the viewed slot's rows as CSV, a header line first.
            string csv = Path.Combine(UI.TempDir(), "profile.csv");
            UI.Answer(cfg, "CSVsaveFileDialog", csv);
            UI.Click(cfg, "ExportBtn");
            string[] rows = File.ReadAllLines(csv);
            // A header line plus the 20 rows.
            Assert.Equal(21, rows.Length);
            Assert.Equal(string.Join(";", slots[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName)), rows[0]);
            // Values are joined with ';' in their default text form.
            Assert.Equal(string.Join(";", slots[0].Rows[19].ItemArray), rows[20]);

            // A slot that holds nothing: empty graph and grid.
            UI.Click(cfg, "Profile3Btn");
            // Slot 3 is empty, so every curve has no points.
            Assert.True(pane.CurveList.All(c => c.Points.Count == 0));

            UI.Get<CheckBox>(cfg, "onlyThisProfileCB").Checked = true;
            UI.Click(cfg, "ReadProfileBtn");
            // The wait also needs slot 1's table refilled with 20 rows.
            Assert.True(UI.Until(() => progress.Text == "Загрузка завершена" && slots[0].Rows.Count == 20, 15000));
            Assert.Equal(0.0, (double)slots[0].Rows[10]["X"]);

            UI.Click(cfg, "DelProfileBtn");
            // The erase result appears as the first line of the profile list.
            Assert.True(UI.Until(() => UI.Lines(cfg, "ProfileListBox")[0] == "Результат стирания - 00"));
            UI.Get<CheckBox>(cfg, "onlyThisProfileCB").Checked = false;
            UI.Click(cfg, "ReadProfileBtn");
            Assert.True(UI.Until(() => progress.Text == "Загрузка завершена", 15000));
            // After the erase, no slot has rows.
            Assert.True(slots.All(s => s == null || s.Rows.Count == 0));
            UI.Close(main);
        }
    }

    [Fact]
    public void ParseProfileRecord_DeltaTimeSignedAxesAndCurrentSlot()
    {
        Main main = UI.OpenMain();
        Config cfg = UI.OpenConfig(main);
        UI.Set(cfg, "StartProfile", new DateTime(2020, 5, 12, 10, 0, 0, DateTimeKind.Utc));
        // With this cell number the records go to the first table, as read back below.
        UI.Set(cfg, "profile_cell_number", -257);
        // Delta time 0x0210 = 528 ms; axes 0x0188 = 392, 0xFE78 = −392 and 0x0062 = 98, each
        // divided by 98, give 4.0, −4.0 and 1.0.
        cfg.ParseProfileRecord(new List<byte> { 0x10, 0x02, 0x88, 0x01, 0x78, 0xFE, 0x62, 0x00 });
        // Delta 0x03E8 = 1000 ms gives 1528 in all; 0x8001 read signed is −32767, 0x7FFF is 32767,
        // and the Z axis is zero.
        string line = cfg.ParseProfileRecord(new List<byte> { 0xE8, 0x03, 0x01, 0x80, 0xFF, 0x7F, 0x00, 0x00 });
        DataTable slot = UI.Get<DataTable[]>(cfg, "Profile")[0];
        Assert.Equal(new object[] { 1, Local(10, 0, 0, 528), 528, 4.0, -4.0, 1.0 }, slot.Rows[0].ItemArray);
        Assert.Equal(new object[] { 2, Local(10, 0, 1, 528), 1528, -32767 / 98.0, 32767 / 98.0, 0.0 }, slot.Rows[1].ItemArray);
        // The returned line starts with the record number and its time.
        Assert.StartsWith("2) " + Local(10, 0, 1, 528) + ": ", line);
        UI.Close(main);
    }

    [Fact]
    public void Cfc60Filter_TwoPoleRecurrenceFromRest()
    {
        Main main = UI.OpenMain();
        Config cfg = UI.OpenConfig(main);
        // Fills a0, a1, a2, b1 and b2, which both the recurrence below and the filter use.
        cfg.ab_calculate();
        // y[i] = a0 x[i] + a1 x[i-1] + a2 x[i-2] - b1 y[i-1] - b2 y[i-2] (SAE J211), on a step
        var x = new List<double> { 0, 1, 1, 1, 1, 1 };
        var y = new double[x.Count];
        // Terms that need values before index 0 are dropped, so the filter starts from rest.
        for (int i = 0; i < x.Count; i++)
            y[i] = cfg.a0 * x[i] + (i > 0 ? cfg.a1 * x[i - 1] - cfg.b1 * y[i - 1] : 0) + (i > 1 ? cfg.a2 * x[i - 2] - cfg.b2 * y[i - 2] : 0);
        // Filters the whole list from index 0; it is compared to 12 decimal places.
        List<double> f = cfg.cfc60_calc2(x, 0, x.Count);
        for (int i = 0; i < x.Count; i++)
            Assert.Equal(y[i], f[i], 12);
        UI.Close(cfg, main);
    }

    [Fact]
    public void CanList_NewRowsOnEachClick_AndLogFile()
    {
        string script = TerminalProcess.Script(
            "300 bytes 4 CANDBG 00 f1 fe 18 01 02",
            "50 bytes 4 CANDBG f0 ff 0c 00 00 ff 10 00 00 00 00 00",
            "50 bytes 4 CANDBG 01",
            "1500 bytes 4 CANDBG 01 02 03 04");
        using (new TerminalProcess("usb", script: script))
        {
            Main main = UI.OpenMain();
            Config cfg = UI.OpenConfig(main);
            UI.ConnectUsb(main);
            // The three CANDBG messages sent first.
            Assert.True(UI.Until(() => cfg.CANList.Count == 3));
            // Lists the messages since the last click; a full frame gives an 'ID … [len] data'
            // line and its raw bytes, while the one-byte message gives only raw bytes.
            UI.Click(cfg, "button3");
            // The ID is the first four bytes read little-endian (00 f1 fe 18 gives 18FEF100),
            // followed by the data length and bytes.
            Assert.Equal(new[] { "ID 18FEF100 [2] 01 02", "00 f1 fe 18 01 02 ", "ID 000CFFF0 [8] 00 ff 10 00 00 00 00 00",
                "f0 ff 0c 00 00 ff 10 00 00 00 00 00 ", "01 " }, UI.Lines(cfg, "canListBox"));
            Assert.True(UI.Until(() => cfg.CANList.Count == 4));
            UI.Click(cfg, "button3");
            // Only the fourth message is added: four bytes give ID 04030201 with no data.
            Assert.Equal(new[] { "ID 04030201 [0]", "01 02 03 04 " }, UI.Lines(cfg, "canListBox").Skip(5));

            // The log file is named by today's date.
            string log = Path.Combine(Application.StartupPath, "Logs", "can" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            UI.Click(cfg, "button4");
            // The log's last four lines are the four messages in order.
            Assert.Equal(cfg.CANList.Select(m => m.ToString()), File.ReadAllLines(log).Reverse().Take(4).Reverse());
            UI.Close(main);
        }
    }

    [Fact]
    public void UserLog_GsmGprsEventsInWords()
    {
        string script = TerminalProcess.Script(
            "300 sig 1 SIG_DEVICE_START 0 0",
            "50 value 2 .GSM_INIT 0 1",
            "50 value 2 .GSM_INIT_ERROR 15 1",
            "50 value 2 .GSM_INIT_ERROR 55 1",
            "50 value 2 .GPRS_INIT_ERROR 0 2",
            "50 value 2 .TCP_INIT_ERROR 5 2",
            "50 value 2 .TCP_INIT_ERROR 94 2",
            "50 sig 2 SIG_GSM_DENIED 0 0",
            "50 value 2 \"SEND DATA LEN\" 312 2",
            "50 value 2 .SEND_V3_ERROR 97 2");
        using (new TerminalProcess("usb", script: script))
        {
            Main main = UI.OpenMain();
            Config cfg = UI.OpenConfig(main);
            UI.ConnectUsb(main);
            UI.ShowPage(cfg, "LogPage");
            // Ten events give nine lines; the wait lets any extra line arrive before comparing.
            Assert.True(UI.Until(() => UI.Get<ListBox>(cfg, "UserLogLB").Items.Count == 9));
            UI.Wait(300);
            // Compares the text after the '] ' prefix; GPRS_INIT_ERROR with code 0 reads as a
            // success.
            Assert.Equal(new[] { "Запуск (перезапуск) ПО", "Старт инициализации GSM модуля", "SIM карта не обнаружена",
                "GSM модуль не ответил на команду, код ошибки - 55", "GPRS соединение установлено успешно",
                "Произошла ошибка DNS (определения IP адреса по URL)",
                "Попытка регистрации в GSM сети отклонена (проверьте баланс/роуминг)", "Попытка передачи на сервер - 312 байт",
                "Вышел таймаут ожидания подтверждения о передаче данных" },
                UI.Lines(cfg, "UserLogLB").Select(l => l.Substring(l.IndexOf("] ") + 2)));
            UI.Close(main);
        }
    }

    [Fact]
    public void AsiChart_CfcRowsAndAsi_KeptWhileAProfileIsViewed()
    {
        // 0x0400 = 0.75 g, 0x0800 = 1.5 g (x24/32768); ASI 0x1000 = 0.625, 0x2000 = 1.25 (x5/32768).
        string script = TerminalProcess.Script(
            "300 bytes 4 \"X CFC60\" 00 04 00 08",
            "50 bytes 4 \"Y CFC60\" 00 fc 00 f8",
            "50 bytes 4 \"Z CFC60\" 00 02 00 02",
            "1500 bytes 4 ASI 00 10 00 20");
        using (new TerminalProcess("usb", script: script))
        {
            Main main = UI.OpenMain();
            Config cfg = UI.OpenConfig(main);
            UI.ConnectUsb(main);
            // Waits for two zm entries before a profile is viewed, because the chart must keep
            // filling while one is shown.
            Assert.True(UI.Until(() => cfg.zm.Count == 2));
            UI.Click(cfg, "Profile1Btn");
            UI.Click(cfg, "ASI_charting_begin_btn");
            GraphPane pane = UI.Get<ZedGraphControl>(cfg, "zedGraph").GraphPane;
            // Five curves, the fourth holding two points.
            Assert.True(UI.Until(() => pane.CurveList.Count == 5 && pane.CurveList[3].Points.Count == 2));
            Func<string, double[]> ys = name => Enumerable.Range(0, 2).Select(i => pane.CurveList[name].Points[i].Y).ToArray();
            Assert.Equal(new[] { 0.75, 1.5 }, ys("X"));
            Assert.Equal(new[] { -0.75, -1.5 }, ys("Y"));
            // Z 0x0200 = 512, and 512 × 24 / 32768 = 0.375.
            Assert.Equal(new[] { 0.375, 0.375 }, ys("Z"));
            Assert.Equal(new[] { 0.625, 1.25 }, ys("ASI"));
            Assert.Equal(1.25.ToString(), UI.Get<Label>(cfg, "asi_max_l").Text);
            double calc = Math.Sqrt(0.015 * 0.015 / 144 + 0.015 * 0.015 / 81 + 0.0075 * 0.0075 / 100);
            // Compared to 6 decimal places.
            Assert.Equal(calc, double.Parse(UI.Get<Label>(cfg, "asi_calc_max_l").Text), 6);
            UI.Close(main);
        }
    }

    [Fact]
    public void Charts_CurvesFromChartsCfg_UntickPauseClear()
    {
        string script = TerminalProcess.Script(
            "300 chart 4 1 100 -100 4096 120 -80 4090",
            "50 chart 4 7 3300 0",
            "50 chart 4 5 1 2",
            "3000 chart 4 1 140 -60 4100");
        using (new TerminalProcess("usb", script: script))
        {
            Main main = UI.OpenMain();
            Config cfg = UI.OpenConfig(main);
            UI.ConnectUsb(main);
            UI.ShowPage(cfg, "chartTabPage");
            CheckedListBox curves = UI.Get<CheckedListBox>(cfg, "graphCurvescheckedListBox");
            GraphPane pane = UI.Get<ZedGraphControl>(cfg, "graphControlGraph").MasterPane.PaneList[0];
            Func<string> drawn = () => string.Join(",", pane.CurveList.Select(c => c.Label.Text + ":" + c.Points.Count + (c.IsY2Axis ? "R" : "")));
            // ACC Z and U2 are drawn on the right axis (R); ACC curves get two points and the U
            // curves one.
            Assert.True(UI.Until(() => drawn() == "ACC X:2,ACC Y:2,ACC Z:2R,U1:1,U2:1R"), drawn());
            Assert.Equal(new[] { "ACC X", "ACC Y", "ACC Z", "U1", "U2" }, curves.Items.Cast<string>());
            Assert.Equal(new[] { 100.0, 120.0 }, new[] { pane.CurveList["ACC X"].Points[0].Y, pane.CurveList["ACC X"].Points[1].Y });
            // ACC Y samples are 10 ms apart.
            Assert.Equal(10, (new XDate(pane.CurveList["ACC Y"].Points[1].X).DateTime - new XDate(pane.CurveList["ACC Y"].Points[0].X).DateTime).TotalMilliseconds, 0);

            // Unticking ACC Y takes effect at the next draw.
            curves.SetItemChecked(1, false);
            UI.Click(cfg, "pausePaintChartbutton");
            Assert.Equal("Продолжить отрисовку", UI.Get<Button>(cfg, "pausePaintChartbutton").Text);
            chartCurve accX = ((chartParams)main.chartsConfigs[1]).charts[0];
            // While paused, data still collects: ACC X gets a third point, but the drawing stays
            // unchanged 1.3 s later.
            Assert.True(UI.Until(() => accX.points.Count == 3));
            UI.Wait(1300);
            Assert.Equal("ACC X:2,ACC Y:2,ACC Z:2R,U1:1,U2:1R", drawn());
            UI.Click(cfg, "pausePaintChartbutton");
            // After resuming, the third point is drawn and ACC Y is gone.
            Assert.True(UI.Until(() => drawn() == "ACC X:3,ACC Z:3R,U1:1,U2:1R"), drawn());

            // Clear empties both the stored points and the pane.
            UI.Click(cfg, "graphClearbutton");
            Assert.Empty(accX.points);
            Assert.Empty(pane.CurveList);
            UI.Close(main);
        }
    }
}
