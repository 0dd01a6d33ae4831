/*
 * Drives the tools window's self-test and test pages through the UI helper. Each test opens the
 * main form and its config window. Some tests also connect a scripted terminal process over USB or
 * start a history service process. Each test then clicks buttons or feeds terminal lines through
 * the main form's DebugLineAdd, and checks labels, lists, tree nodes and written files. Page
 * timers are shortened where a test must see a timeout or a next cycle, and UI.Until polls for
 * results that arrive asynchronously. Every test closes the forms it opened, and processes are
 * started in using blocks so they end with the test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using SELVOMEX;
using Xunit;

// Tools window: the self-test page (job 24) and the test page (job 25): terminal stand-in over USB, the history
// service stand-in with its tests.xml, labels on the CUPS PDF queue.
public class ConfigTestPageTests
{
    /// <summary>
    /// Compared with the IMEI text box once the IMEI is read, and used to build the expected
    /// history request path.
    /// </summary>
    const string Imei = "860000000000011";   // the terminal stand-in's default IMEI

    [Fact]
    public void SelfTest_CyclesShowTheTerminalsResultsPerTestAndCount()
    {
        // The script makes the terminal report a microphone failure, as the later checks show: the
        // mic label reads Ошибка while the speaker and GSM antenna read Норма.
        using (new TerminalProcess("usb", 0, TerminalProcess.Script("0 set mic 0")))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            // With cycling on and a count of 1, the run is one first test plus one repeat, which
            // is why two failures and two start lines are expected once it ends.
            cfg.seltest_cycling_CB.Checked = true;
            cfg.selfTestsCount.Value = 1;
            UI.Click(cfg, "startSelfTestBtn");
            Assert.Equal("Остановить", cfg.startSelfTestBtn.Text);
            // The cycle timer is shortened only after the first run has failed, so the wait
            // between the two runs is cut and nothing else.
            Assert.True(UI.Until(() => cfg.selfTest_failure_cnt.Text == "1"));
            UI.Get<Timer>(cfg, "selfTestCycleTimer").Interval = 300;   // the page's period is in minutes
            // selftest_started drops only when the repeat count is used up; 20 s covers the second
            // run.
            Assert.True(UI.Until(() => !cfg.selftest_started, 20000));

            Assert.Equal("Запустить", cfg.startSelfTestBtn.Text);
            // The repeat took the count from 1 down to 0.
            Assert.Equal(0m, cfg.selfTestsCount.Value);
            Assert.Equal("0", cfg.selfTest_success_cnt.Text);
            Assert.Equal("2", cfg.selfTest_failure_cnt.Text);
            Assert.Equal("Ошибка", cfg.selfTestMic.Text);
            Assert.Equal("Норма", cfg.selfTestSpk.Text);
            Assert.Equal("Норма", cfg.selfTestGSMAnt.Text);
            var log = UI.Lines(cfg, "SelfTestLog");
            Assert.Equal(2, log.Count(l => l.StartsWith("Запуск самотестирования")));
            // Only one wait line, because no wait follows the last run.
            Assert.Single(log, l => l.StartsWith("Ожидание запуска следующего цикла"));
            Assert.Equal(2, log.Count(l => l.StartsWith("Подключение микрофона") && l.EndsWith("Ошибка")));

            // The clear button resets the counters shown on the page.
            UI.Click(cfg, "selfTest_cnt_clear");
            Assert.Equal("0", cfg.selfTest_failure_cnt.Text);

            // A cycling run started while the timer of a finished one still runs waits a whole period (Mono's
            // Timer keeps the time it is due in "expires").
            var cycle = UI.Get<Timer>(cfg, "selfTestCycleTimer");
            // The count is still 0, so this cycling run does a single test and stops, leaving the
            // cycle timer armed with a one-minute period.
            cfg.SelfTestsPeriod.Value = 1;
            UI.Click(cfg, "startSelfTestBtn");
            Assert.True(UI.Until(() => !cfg.selftest_started));
            UI.Wait(2000);
            UI.Click(cfg, "startSelfTestBtn");
            // Two seconds after the first run, an unchanged due time would leave under 58 s; more
            // than 59 s shows the second start re-armed a full 60 s.
            Assert.True((UI.Get<DateTime>(cycle, "expires") - DateTime.Now).TotalSeconds > 59);
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void SelfTestResult_EachTokenFailsItsOwnLabel()
    {
        // No terminal is involved; self-test results are injected directly as lines arriving from
        // the MASTER source.
        var main = UI.OpenMain();
        var cfg = UI.OpenConfig(main);
        // Indexed by token position; position 5 is null because that token has no label, so the
        // check loop skips it.
        Label[] labels = { cfg.selfTestCRC, cfg.selfTestGSM, cfg.selfTestGSMAnt, cfg.selfTestGPS, cfg.selfTestGPSAnt, null, cfg.selfTestACC,
            cfg.selfTestBAT, cfg.selfTestFLASH, cfg.selfTestERAM, cfg.selfTestTrackRAM, cfg.selfTestProfileRAM, cfg.selfTestExtPower,
            cfg.selfTestERAbtn, cfg.selfTestMic, cfg.selfTestSpk };
        // Builds a '#SELF TEST RESULT' line with the tokens joined by spaces and a trailing space;
        // the remaining arguments are colours, a timestamp and two empty strings.
        Action<string[]> result = tokens => UI.Call(main, "DebugLineAdd", "MASTER", "#SELF TEST RESULT", string.Join(" ", tokens) + " ",
            Color.Black, Color.White, DateTime.Now, "", "");
        // Each pass fails exactly one token and checks that only the label at that position turns
        // to Ошибка while every other labelled one reads Норма.
        for (int t = 0; t < 16; t++)
        {
            string[] tok = Enumerable.Repeat("00", 16).ToArray();
            tok[t] = "01";
            // Resetting last_selftest_result before every line stops the accelerometer re-ask
            // (checked at the end) from holding back token 6's failure in this loop.
            main.last_selftest_result = false;
            result(tok);
            for (int i = 0; i < 16; i++)
                if (labels[i] != null)
                    Assert.Equal(i == t ? "Ошибка" : "Норма", labels[i].Text);
        }
        Assert.Equal("1", cfg.selfTest_success_cnt.Text);   // token 5 is no test
        // Each of the other 15 passes had one failing token, so 15 failures.
        Assert.Equal("15", cfg.selfTest_failure_cnt.Text);

        // 14 tokens: the microphone and speaker keep their last result
        result(Enumerable.Repeat("00", 14).ToArray());
        // The speaker still shows the failure from the loop's last pass, where token 15 failed; a
        // line of 14 '00' tokens counts as a second success.
        Assert.Equal("Ошибка", cfg.selfTestSpk.Text);
        Assert.Equal("2", cfg.selfTest_success_cnt.Text);

        // an accelerometer failure right after a passed test is asked again once before it is shown
        string[] acc = Enumerable.Repeat("00", 16).ToArray();
        acc[6] = "01";
        // Clears the last command so the check below sees only what this result line sends.
        UI.Set(cfg, "last_atcmd", "");
        result(acc);
        // A failure right after the passed 14-token result sends csft instead of showing the
        // failure.
        Assert.Equal("csft", UI.Get<string>(cfg, "last_atcmd"));
        Assert.Equal("Норма", cfg.selfTestACC.Text);
        result(acc);
        // The second accelerometer failure follows a failed test, so it is shown and counted,
        // taking failures to 16.
        Assert.Equal("Ошибка", cfg.selfTestACC.Text);
        Assert.Equal("16", cfg.selfTest_failure_cnt.Text);
        UI.Close(cfg, main);
    }

    [Fact]
    public void SelfTest_NoAnswerOrRefusalEndsTheRun()
    {
        // No terminal is connected, so nothing answers the start request.
        var main = UI.OpenMain();
        var cfg = UI.OpenConfig(main);
        // A 200 ms no-answer timeout fires well inside the 3 s poll below.
        cfg.selftestTimer.Interval = 200;
        UI.Call(cfg, "run_selftest");   // what the start button runs once connected; nothing answers here
        Assert.True(cfg.selftest_started);
        Assert.True(UI.Until(() => !cfg.selftest_started, 3000));
        Assert.Equal("Нет ответа на запуск самотестирования", cfg.SelfTestLog.Items[cfg.SelfTestLog.Items.Count - 1]);
        Assert.Equal("Запустить", cfg.startSelfTestBtn.Text);

        // A one-minute timeout cannot fire during the rest of the test, so the end seen next comes
        // from the refusal line alone.
        cfg.selftestTimer.Interval = 60000;
        UI.Call(cfg, "run_selftest");
        UI.Call(main, "DebugLineAdd", "MASTER", "#SELF TEST REQ ERROR", "", Color.Black, Color.White, DateTime.Now, "", "");
        // Checked without polling: the refusal ends the run inside the DebugLineAdd call itself.
        Assert.False(cfg.selftest_started);
        Assert.Equal("Ошибка запуска цикла самотестирования. Недоступно.", cfg.SelfTestLog.Items[cfg.SelfTestLog.Items.Count - 1]);
        UI.Close(cfg, main);
    }

    [Fact]
    public void TestPage_ImeiFromTerminalItsTestResultAndHistoryByImeiAndCode()
    {
        // The history process answers the page's HTTP requests and records each request path in
        // Requests.
        using (var history = new HistoryProcess())
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            var tree = UI.Get<TreeView>(cfg, "TestsTreeView");

            // Reading the IMEI also fills the product code, device type and hardware version, then
            // looks up tests by IMEI; the two results fill the tree.
            UI.Click(cfg, "getIMEIbtn");
            Assert.True(UI.Until(() => tree.Nodes.Count == 2));
            Assert.Equal(Imei, UI.Get<TextBox>(cfg, "imeiTextBox").Text);
            Assert.Equal("220300900077", UI.Get<TextBox>(cfg, "PCodeTextBox").Text);
            Assert.Equal("FORT-111", UI.Get<TextBox>(cfg, "DevTypeTextBox").Text);
            Assert.Equal("2.1", UI.Get<TextBox>(cfg, "HWVerTextBox").Text);
            // The first node has image 1 and holds the 'GPS: Failure' child; the second has image
            // 0.
            Assert.Equal(new[] { 1, 0 }, tree.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
            Assert.Equal("GPS: Failure", tree.Nodes[0].Nodes[1].Text);
            Assert.Contains("/api/Api.svc/GetTestsByIMEI?imei=" + Imei, history.Requests);

            // The terminal's own test result is added as a node in front of the two history nodes,
            // making three.
            UI.Click(cfg, "ReadTestResButton");
            Assert.True(UI.Until(() => tree.Nodes.Count == 3));
            Assert.EndsWith("(0000FFFF)", tree.Nodes[0].Text);
            Assert.Equal(16, tree.Nodes[0].Nodes.Count);
            Assert.Equal("MIC - норма", tree.Nodes[0].Nodes[14].Text);

            // A product code lookup replaces the IMEI with the one the service gives for that code
            // and rebuilds the tree with three nodes.
            UI.Get<TextBox>(cfg, "PCodeTextBox").Text = "220300900041";
            UI.Click(cfg, "GetTestByCodeButton");
            Assert.Equal("861230045617002", UI.Get<TextBox>(cfg, "imeiTextBox").Text);
            Assert.Equal(new[] { 1, 1, 0 }, tree.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));

            // a code the service does not know
            UI.Get<TextBox>(cfg, "PCodeTextBox").Text = "1";
            UI.Click(cfg, "GetTestByCodeButton");
            // An unknown code leaves a single 'not found' node and clears the IMEI.
            Assert.Equal("Тесты не найдены", tree.Nodes[0].Text);
            Assert.Equal("", UI.Get<TextBox>(cfg, "imeiTextBox").Text);
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void TestPage_ProtocolPdfOfADay()
    {
        // Copies the three fonts from the test data folder into the startup folder, overwriting
        // older copies.
        foreach (string f in new[] { "ARIAL.TTF", "times.ttf", "ARIALUNI.TTF" })
            File.Copy(Path.Combine(UI.Dir, f), Path.Combine(Application.StartupPath, f), true);
        // The file name combines the day and device type chosen below.
        string pdf = Path.Combine(Application.StartupPath, "protocols", "2020_05_12_FORT-111.pdf");
        Directory.CreateDirectory(Path.GetDirectoryName(pdf));
        // The program opens the PDF with the shell (Process.Start). This machine has no PDF viewer, and Mono's shell
        // start of a document throws; it runs an executable file instead. A PDF made executable beforehand (the
        // program rewrites it, keeping the mode) lets the program's own path end without its error box.
        File.WriteAllText(pdf, "");
        Process.Start("chmod", "+x \"" + pdf + "\"").WaitForExit();
        // Taken before the run, so the later check proves the program rewrote the file.
        DateTime before = File.GetLastWriteTime(pdf);
        using (var history = new HistoryProcess())
        {
            var main = UI.OpenMain();
            var cfg = UI.OpenConfig(main);
            UI.Click(cfg, "protocolButton");
            var form = Application.OpenForms.OfType<testProtocolForm>().Single();
            var types = UI.Get<ComboBox>(form, "devTypeComboBox");
            // The combo box offers exactly two device types.
            Assert.Equal(new object[] { "FORT-111", "FORT-111WIFI" }, types.Items.Cast<object>());
            types.SelectedItem = "FORT-111";
            // The picker holds an afternoon time, but the request below carries the day's local
            // midnight converted to UTC, so only the date is sent.
            UI.Get<DateTimePicker>(form, "dayTest").Value = new DateTime(2020, 5, 12, 15, 0, 0);
            UI.Click(form, "getTestButton");

            Assert.Contains("/api/Api.svc/GetTestsByDay?dev_type=FORT-111&day=" + new DateTime(2020, 5, 12).ToUniversalTime(),
                history.Requests.Select(WebUtility.UrlDecode));
            // Not older than before and over 1000 bytes, so a real PDF replaced the empty file.
            Assert.True(File.GetLastWriteTime(pdf) >= before && new FileInfo(pdf).Length > 1000);
            var reader = new PdfReader(pdf);
            Assert.Equal(1, reader.NumberOfPages);
            // The text is written as glyph ids of times.ttf: one row per IMEI, two passed (one at the third attempt),
            // one returned.
            byte[] page = reader.GetPageContent(1);
            // The same font with Identity-H encoding maps characters to the glyph ids the program
            // wrote.
            BaseFont font = BaseFont.CreateFont(Path.Combine(UI.Dir, "times.ttf"), BaseFont.IDENTITY_H, false);
            Func<string, int> count = s =>
            {
                // Each character becomes its glyph id (first element from GetMetricsTt), written
                // as two bytes with the high byte first, as Identity-H two-byte codes are.
                byte[] g = s.SelectMany(c => { int id = ((int[])UI.Call(font, "GetMetricsTt", (int)c))[0]; return new[] { (byte)(id >> 8), (byte)id }; }).ToArray();
                // A sliding-window count over the raw content stream; text split across separate
                // text operators would not be found.
                return Enumerable.Range(0, page.Length - g.Length + 1).Count(i => g.Select((b, k) => page[i + k] == b).All(x => x));
            };
            // Each of the three IMEIs appears once.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { "861230045617001", "861230045617002", "861230045617003" }.Select(count));
            Assert.Equal(2, count("Приемку"));
            Assert.Equal(1, count("Возврат"));
            reader.Close();

            // the service gone: the user is told so, not that the day had no tests
            history.Dispose();
            // Set up before the click so the message box the click raises is answered and its text
            // returned.
            Func<string> box = UI.AnswerBox();
            UI.Click(form, "getTestButton");
            Assert.StartsWith("Ошибка получения списка тестов", box());
            UI.Close(form);
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void TestPage_OneAndTwoLabelsOnThePrinterSetOnThePage()
    {
        // The labels print through the system's printing (CUPS); the "PDF" queue writes each to $HOME/PDF.
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        // Counts PDFs in the queue's folder, or 0 while the folder does not exist yet.
        Func<int> labels = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
        var main = UI.OpenMain();
        var cfg = UI.OpenConfig(main);
        // Typing into these page fields updates the main form's printer_name and
        // printer_resolution at once, as the next two asserts show.
        UI.Get<TextBox>(cfg, "printerNameCB").Text = "PDF";
        UI.Get<NumericUpDown>(cfg, "printerResolutionNUD").Value = 203;
        Assert.Equal("PDF", main.printer_name);
        Assert.Equal(203m, main.printer_resolution);
        UI.Get<TextBox>(cfg, "PCodeTextBox").Text = "220300900041";
        UI.Get<TextBox>(cfg, "imeiTextBox").Text = "861230045617002";
        // A baseline, because earlier runs may have left label files.
        int n = labels();
        UI.Click(cfg, "PrintBCButton");
        // The one-label button adds one file; 30 s allows for the print queue.
        Assert.True(UI.Until(() => labels() == n + 1, 30000));
        UI.Click(cfg, "PrintBC2Btn");
        // The two-label button adds two more, so n + 3 in all.
        Assert.True(UI.Until(() => labels() == n + 3, 30000));
        UI.Close(cfg, main);
    }

    [Fact]
    public void FactoryTest_StLinesColourTheTestPageAndClear()
    {
        var main = UI.OpenMain();
        var cfg = UI.OpenConfig(main);
        // Sends an ST line with an empty body; the ST text itself goes in as the type argument.
        Action<string> st = type => UI.Call(main, "DebugLineAdd", "MASTER", type, "", Color.Black, Color.White, DateTime.Now, "", "");
        Func<string, Color> back = name => UI.Get<Button>(cfg, name).BackColor;
        Func<string, string> text = name => UI.Get<Label>(cfg, name).Text;
        // The main form's debug rows, read as a plain IList to count them.
        var rows = UI.Get<System.Collections.IList>(main, "DebugRows");

        // ST BEGIN sets the progress text and leaves the debug rows empty.
        st("ST BEGIN");
        Assert.Equal("Тест выполняется...", text("tstProgressLabel"));
        Assert.Empty(rows);
        st("ST IO OK");
        // One D8 failure colours both D8 and O3 pink and names the pair, while O4 and D7 from ST
        // IO OK stay green.
        st("ST IO D8 FAIL");
        st("ST GPS NO GGA");
        st("ST GSM AUDIO FAIL");
        st("ST ACC OK");
        Assert.Equal(new[] { Color.LightPink, Color.LightPink, Color.LightGreen, Color.LightGreen, Color.LightPink, Color.LightPink, Color.LightGreen },
            new[] { "tstD8Btn", "tstO3Btn", "tstO4Btn", "tstD7Btn", "tstGpsBtn", "tstGSMBtn", "tstAccBtn" }.Select(back));
        Assert.Equal("Не работ. O3 или D8", text("tstIndResLbl"));
        Assert.Equal("Нет GGA сообщений", text("tstGPSResLbl"));
        Assert.Equal("Аудио тракт", text("tstGSMResLbl"));
        // One row each for the five lines sent after ST BEGIN.
        Assert.Equal(5, rows.Count);

        // no "ST SEND" line before the timer runs out: the test is shown as broken off
        UI.Get<Timer>(cfg, "tstTimer").Interval = 200;
        // With a 200 ms timer, the 'interrupted' text shows within the 3 s poll.
        Assert.True(UI.Until(() => text("tstProgressLabel") == "Тест прерван", 3000));
        // A late ST SEND line still sets the final progress text and stops the timer.
        st("ST SEND FAIL");
        Assert.Equal("Тест закончен. Ошибка отправки рез-тов.", text("tstProgressLabel"));
        Assert.False(cfg.tstTimer.Enabled);

        // Clear returns the buttons to white and the texts to their not-started state.
        UI.Click(cfg, "tstClearBtn");
        Assert.Equal(Color.White, back("tstD8Btn"));
        Assert.Equal(Color.White, back("tstGpsBtn"));
        Assert.Equal("", text("tstIndResLbl"));
        Assert.Equal("Тест не начат", text("tstProgressLabel"));
        UI.Close(cfg, main);
    }
}
