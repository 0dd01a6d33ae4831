/*
 * All tests but the last start the terminal process in usb mode, open Main, connect it over USB
 * and open the tools window, then drive that window's controls and private members by name through
 * UI and check what it shows once the terminal answers. Parameter rows are found by id through the
 * window's GetIndexVarByID, so Row, CellClick and Read take ids rather than row positions. The
 * last test starts no process: it passes hand-built reply frames straight to ProcessUserData and
 * checks the decoding. Every test closes both windows with UI.Close, inside the using block where
 * there is one, so before the terminal process is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using SELVOMEX;
using XPTable.Models;
using Xunit;

// Tools window (Config) jobs that talk to the terminal: parameters, AT commands, live state, firmware,
// voice messages, microphone/speaker, sleep test and raw hex, against the terminal stand-in over USB.
public class ConfigDeviceTests
{
    /// <summary>
    /// Maps the parameter id to its row with GetIndexVarByID. An index out of range gives null from
    /// the row indexer, so a caller that goes on to .Cells throws NullReferenceException.
    /// </summary>
    static Row Row(Config cfg, int id)
    {
        return UI.Get<TableModel>(cfg, "ConfigTableModel").Rows[(int)UI.Call(cfg, "GetIndexVarByID", id)];
    }

    /// <summary>Clicks a cell of the parameter table (column 2 "Чтение", 3 "Запись").</summary>
    static void CellClick(Config cfg, int id, int col)
    {
        // The click goes through the protected OnCellMouseClick of the DataGridView held in the
        // Table's grid field, which raises CellMouseClick, so the window's own handler runs as for
        // a left click. The column comes first in the event arguments and the row second.
        var grid = UI.Get<DataGridView>(UI.Get<Table>(cfg, "ConfigTable"), "grid");
        int row = (int)UI.Call(cfg, "GetIndexVarByID", id);
        UI.Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
    }

    /// <summary>Reads a parameter through the table and waits for its value.</summary>
    static string Read(Config cfg, int id)
    {
        // Blanking the value cell first means the wait below ends only when a fresh answer has
        // been written. Without it, a value left by an earlier write would end the wait at once.
        // An answer that is itself an empty string would never end it.
        Row(cfg, id).Cells[1].Text = "";
        CellClick(cfg, id, 2);
        Assert.True(UI.Until(() => Row(cfg, id).Cells[1].Text != ""));
        return Row(cfg, id).Cells[1].Text;
    }

    static ListBox List(Config cfg, string name) { return UI.Get<ListBox>(cfg, name); }

    [Fact]
    public void Parameters_WriteAndReadEachTypeAndFindByName()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            // id: s, b, w, l and a two-byte id
            var values = new Dictionary<int, string> { { 1, "1.2.3" }, { 2, "7" }, { 3, "65535" }, { 5, "305419896" }, { 71, "8080" } };
            // Each value is typed into column 1 and sent with a click on column 3. The writes are
            // not awaited one by one, so the 500 ms pause gives the terminal time to take all five
            // before the reads begin.
            foreach (var v in values) { Row(cfg, v.Key).Cells[1].Text = v.Value; CellClick(cfg, v.Key, 3); }
            UI.Wait(500);
            // Only the string parameter, id 1, reads back with its terminating "\0" kept, so
            // "1.2.3" comes back as "1.2.3\0". The numbers come back exactly as typed; for
            // example, 305419896 for id 5 is 0x12345678.
            foreach (var v in values)
                Assert.Equal(v.Key == 1 ? v.Value + "\0" : v.Value, Read(cfg, v.Key));
            // the terminal refuses a write of the self-test result: the value stays
            Row(cfg, 203).Cells[1].Text = "5";
            CellClick(cfg, 203, 3);
            // The read goes to the terminal, so the expected 65535 is its stored value for id 203,
            // not the 5 still typed in the cell.
            Assert.Equal("65535", Read(cfg, 203));
            // a value that is no number for its type: the click tells so and nothing is written
            Row(cfg, 3).Cells[1].Text = "abc";
            // The reader of the message box is obtained before the click that raises the box, and
            // its text is read after the click.
            Func<string> box = UI.AnswerBox();
            CellClick(cfg, 3, 3);
            Assert.StartsWith("Неверное значение параметра", box());
            // Id 3 still reads 65535, the value written in the first loop, which shows the
            // rejected "abc" never reached the terminal.
            Assert.Equal("65535", Read(cfg, 3));

            var grid = UI.Get<DataGridView>(UI.Get<Table>(cfg, "ConfigTable"), "grid");
            // The first click on the search button selects the row of id 4. A second click with
            // the same text moves on to id 70, the next parameter that matches. The grid's
            // CurrentCell shows where each search stopped.
            UI.Get<TextBox>(cfg, "FindParamStr").Text = "СЕРВЕР";
            UI.Click(cfg, "FindParamBtn");
            Assert.Equal((int)UI.Call(cfg, "GetIndexVarByID", 4), grid.CurrentCell.RowIndex);
            UI.Click(cfg, "FindParamBtn");
            Assert.Equal((int)UI.Call(cfg, "GetIndexVarByID", 70), grid.CurrentCell.RowIndex);
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void AtCommands_SendOneAndRunScriptOnceOrCycling()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            var replies = UI.Get<Label>(cfg, "log_packets_cnt");    // bytes of 0x105 replies, 8 each
            UI.Get<ComboBox>(cfg, "atCmdCB").Text = "AT+CSQ";
            UI.Click(cfg, "AT_CMD_BTN");
            // One command gives one reply, so the counter goes from nothing to "8".
            Assert.True(UI.Until(() => replies.Text == "8"));

            string d = UI.TempDir();
            File.WriteAllLines(Path.Combine(d, "a.txt"), new[] { "AT", "ATI" });
            File.WriteAllLines(Path.Combine(d, "b.txt"), new[] { "AT+CREG?" });
            var timer = UI.Get<Timer>(cfg, "ATCMD_Script_Timer");
            // Both files are picked in one dialog answer, so a.txt's two commands and b.txt's one
            // are sent in order. The counter then reaches 8 + 3 × 8 = 32, and the last command
            // sent is AT+CREG? from b.txt.
            UI.Answer(cfg, "txtOpenFileDialog", Path.Combine(d, "a.txt"), Path.Combine(d, "b.txt"));
            UI.Click(cfg, "sendCommandFile");
            // The timer being off with the count at exactly 32 means the script ran through once
            // and stopped by itself.
            Assert.True(UI.Until(() => !timer.Enabled && replies.Text == "32"));
            Assert.Equal("AT+CREG?", UI.Get<string>(cfg, "last_atcmd"));

            // With cycling checked, b.txt is run repeatedly. At least four more replies beyond the
            // earlier 32 (32 + 8 × 4) show that it repeated. The timer stays on until the box is
            // cleared, and clearing it must stop the timer within 2000 ms.
            UI.Get<CheckBox>(cfg, "ATCMD_Script_cycle_cb").Checked = true;
            UI.Answer(cfg, "txtOpenFileDialog", Path.Combine(d, "b.txt"));
            UI.Click(cfg, "sendCommandFile");
            Assert.True(UI.Until(() => int.Parse(replies.Text) >= 32 + 8 * 4));
            Assert.True(timer.Enabled);
            UI.Get<CheckBox>(cfg, "ATCMD_Script_cycle_cb").Checked = false;
            Assert.True(UI.Until(() => !timer.Enabled, 2000));
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void LiveState_RequestPollAndCopyThePacket()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            var packets = List(cfg, "listBox2");
            UI.Click(cfg, "RequestStateBtn");
            Assert.True(UI.Until(() => packets.Items.Count == 1));
            // One request gives exactly one packet line, shown as hex, and fills the IMEI,
            // latitude and external battery fields with the values the terminal reports.
            Assert.StartsWith("7E 01 ", packets.Items[0].ToString());
            Assert.Equal("860000000000011", UI.Get<TextBox>(cfg, "IMEI_TextBox").Text);
            Assert.Equal("55.7558", UI.Get<TextBox>(cfg, "Lat_TextBox").Text);
            Assert.Equal("12.6", UI.Get<TextBox>(cfg, "ExtBat_TextBox").Text);

            UI.Get<CheckBox>(cfg, "UsePoll_checkBox").Checked = true;
            // Polling runs every 0.5 s while the button reads "Остановить". A second click stops
            // polling and restores "Запросить".
            UI.Get<NumericUpDown>(cfg, "StatusPollPeriod").Value = 0.5m;
            UI.Click(cfg, "RequestStateBtn");
            Assert.Equal("Остановить", UI.Get<Button>(cfg, "RequestStateBtn").Text);
            Assert.True(UI.Until(() => packets.Items.Count >= 4));
            UI.Click(cfg, "RequestStateBtn");
            Assert.Equal("Запросить", UI.Get<Button>(cfg, "RequestStateBtn").Text);
            // The count is taken only after 600 ms, so that a request still in flight has landed.
            // No packet may arrive in the following 1200 ms, which is more than two poll periods.
            UI.Wait(600);
            int n = packets.Items.Count;
            UI.Wait(1200);
            Assert.Equal(n, packets.Items.Count);

            UI.Click(cfg, "PacketCopyBtn");
            // The copy puts one CRLF-separated line per packet on the clipboard, so the line count
            // equals n.
            Assert.Equal(n, Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void Firmware_UploadInBlocksAndErase()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            string fw = Path.Combine(UI.TempDir(), "fw.bin");
            // The file holds 1000 bytes counting 0 to 255 and wrapping around.
            File.WriteAllBytes(fw, Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray());
            var log = List(cfg, "FWareListBox");
            UI.Answer(cfg, "FWareOpenFileDialog", fw);
            UI.Click(cfg, "WriteFWareBtn");
            Assert.True(UI.Until(() => log.Items.Contains("Загрузка прошивки завершена")));
            // The upload goes out in 240-byte blocks at offsets 0, 240, 480, 720 and 960; the last
            // block carries the remaining 40 bytes. Each block's result line carries its offset
            // and 00, and the lines are checked in this order.
            Assert.Equal(new[] { 0, 240, 480, 720, 960 }.Select(p => "Результат записи от указателя - " + p + " - 00"),
                log.Items.Cast<string>().Where(s => s.StartsWith("Результат")));
            UI.Click(cfg, "FormatFWareBtn");
            Assert.True(UI.Until(() => log.Items.Contains("Erase result - 00")));
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void VoiceMessages_LoadSendAndEraseFlash()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            string d = UI.TempDir();
            // Each recording is 200 samples of 16-bit mono at 8000 Hz, which is 400 bytes of
            // sample data.
            foreach (string f in new[] { "pre.wav", "a.wav", "b.wav" })
                using (var w = new WaveFileWriter(Path.Combine(d, f), new WaveFormat(8000, 16, 1)))
                    for (int i = 0; i < 200; i++) w.Write(BitConverter.GetBytes((short)i), 0, 2);
            // bad.xml has a latitude that is no number, which fails on entry 0 and leaves
            // is_VM_Load false. nowav.xml names c.wav, which does not exist in the folder.
            File.WriteAllText(Path.Combine(d, "bad.xml"), "<voices><voice lat=\"x\"/></voices>");
            File.WriteAllText(Path.Combine(d, "nowav.xml"), "<voices><voice lat=\"55.75\" lon=\"37.6\" voice_file=\"c.wav\"/></voices>");
            File.WriteAllText(Path.Combine(d, "v.xml"), "<voices>" +
                "<voice lat=\"55.75\" lon=\"37.6\" radius=\"100\" dir=\"0\" route_mask=\"1\" voice_file=\"a.wav\" prefix=\"pre.wav\"/>" +
                "<voice lat=\"55.76\" lon=\"37.61\" radius=\"50\" dir=\"0\" route_mask=\"2\" voice_file=\"b.wav\"/>" +
                "<voice lat=\"55.77\" lon=\"37.62\" radius=\"50\" dir=\"0\" route_mask=\"2\" voice_file=\"a.wav\" prefix=\"pre.wav\"/></voices>");
            var label = UI.Get<Label>(cfg, "label79");
            Action<string> load = f => { UI.Answer(cfg, "openWavFileDialog", Path.Combine(d, f)); UI.Click(cfg, "voicemsgLoadBtn"); };
            load("bad.xml");
            Assert.StartsWith("Ошибка разбора строки 0", label.Text);
            Assert.False(UI.Get<bool>(cfg, "is_VM_Load"));
            load("nowav.xml");
            Assert.StartsWith("Ошибка открытия файла c.wav", label.Text);

            // loaded twice: the second load, where a decimal comma is the culture's, gives the same
            load("v.xml");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The ru-RU culture is set only around the second load and restored in finally, so
            // later code sees the original culture even if the load throws. The XML's values such
            // as "55.75" use a dot either way.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try { load("v.xml"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // prefix and three messages, 5 records of 20 bytes; 3 recordings (a repeated one is stored once) of 400 -> 640 bytes
            Assert.Equal("Сообщений - 4 размер - 2020", label.Text);
            var log = List(cfg, "FWareListBox");
            UI.Click(cfg, "VMSendToTermBtn");
            Assert.True(UI.Until(() => log.Items.Contains("Загрузка прошивки завершена")));
            Assert.Equal(9, log.Items.Cast<string>().Count(s => s.StartsWith("Результат записи") && s.EndsWith(" - 00")));
            UI.Click(cfg, "FormatFlashBtn");
            Assert.True(UI.Until(() => log.Items.Contains("Erase result - 00")));
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void MicrophoneAndSpeaker_SetAndRead()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            UI.Click(cfg, "getMIKSPK");
            // The terminal starts out with microphone 5, speaker 3 and the preamplifier on.
            Assert.True(UI.Until(() => cfg.micCtrl.Value == 5 && cfg.SPKCtrl.Value == 3 && cfg.micPreAmplifierCB.Checked));
            cfg.micCtrl.Value = 9;
            cfg.SPKCtrl.Value = 12;
            cfg.micPreAmplifierCB.Checked = false;
            UI.Click(cfg, "setMICSPKbtn");
            UI.Wait(1000);      // the terminal's answer makes Main send the speaker level
            // The controls are changed before the read-back, so the final wait can pass only once
            // the read replaces them with 9, 12 and preamplifier off.
            cfg.micCtrl.Value = 0;
            cfg.SPKCtrl.Value = 0;
            cfg.micPreAmplifierCB.Checked = true;
            UI.Click(cfg, "getMIKSPK");
            Assert.True(UI.Until(() => cfg.micCtrl.Value == 9 && cfg.SPKCtrl.Value == 12 && !cfg.micPreAmplifierCB.Checked));
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void SleepTest_CyclesIgnitionAndButtonsSwitchIt()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            UI.Click(cfg, "ignOffBtn");
            // Parameter 255 follows the ignition buttons: off reads 0 and on reads 1.
            Assert.Equal("0", Read(cfg, 255));
            UI.Click(cfg, "ignOnBtn");
            Assert.Equal("1", Read(cfg, 255));

            UI.Get<NumericUpDown>(cfg, "SleepTestOnTime").Value = 1;
            UI.Get<NumericUpDown>(cfg, "SlepTestOffTime").Value = 1;
            var state = UI.Get<Label>(cfg, "sleepTestLabel");
            // Turning the ignition off before starting the test means the first "On" phase can be
            // seen raising parameter 255 from 0 to 1.
            UI.Click(cfg, "ignOffBtn");
            UI.Click(cfg, "sleep_test_btn");
            Assert.True(UI.Until(() => state.Text == "Sleep Test ERA On"));
            Assert.Equal("1", Read(cfg, 255));
            Assert.True(UI.Until(() => state.Text == "Sleep Test ERA Off"));
            Assert.Equal("0", Read(cfg, 255));
            Assert.True(UI.Until(() => state.Text == "Sleep Test ERA On"));
            // The second click stops the test during an On phase. After 1.5 s, more than one 1 s
            // phase, the value is still 1, so no further switch came after the stop.
            UI.Click(cfg, "sleep_test_btn");
            UI.Wait(1500);
            Assert.Equal("1", Read(cfg, 255));
            UI.Close(cfg, main);
        }
    }

    [Fact]
    public void RawHex_SendsFramesAsTyped()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var cfg = UI.OpenConfig(main);
            var hex = UI.Get<TextBox>(cfg, "PacketToSendTB");
            // The length byte 07 is the payload of five bytes plus two, as in Reply. The four data
            // bytes are 0x12345678 with the lowest byte first.
            hex.Text = "7E 01 00 07 85 78 56 34 12 55";    // write 0x12345678 to parameter 5
            UI.Click(cfg, "SendHexDataBtn");
            UI.Wait(300);
            // The length 03 here covers a one-byte payload, id 5, plus two.
            hex.Text = "7E 01 00 03  05 2A ";              // read parameter 5, typed with a double and a trailing space
            UI.Click(cfg, "SendHexDataBtn");
            // The read answer lands in row 5 as 305419896, which is 0x12345678. That shows both
            // frames were parsed, the second despite its extra spaces.
            Assert.True(UI.Until(() => Row(cfg, 5).Cells[1].Text == "305419896"));
            UI.Close(cfg, main);
        }
    }

    /// <summary>A reply frame as Main hands it over: 7E 01 L, the id and data, a CRC byte (not checked here).</summary>
    static List<byte> Reply(params byte[] payload)
    {
        // The high length byte is always 0 here, so the frame fits payloads of up to 253 bytes,
        // whose length plus two still fits in one byte.
        var f = new List<byte> { 0x7E, 0x01, 0, (byte)(payload.Length + 2) };
        f.AddRange(payload);
        f.Add(0);
        return f;
    }

    [Fact]
    public void Replies_DecodeByTypeAndReportErrorResults()
    {
        var main = UI.OpenMain();       // not connected: requests go nowhere
        var cfg = UI.OpenConfig(main);

        // "s" ends at its terminator (kept), a short id may come in the two-byte form, a write ack keeps the value
        cfg.ProcessUserData(Reply(0x01, (byte)'a', (byte)'b', 0xFF, (byte)'z'));
        // 0x40 followed by 0x02 is the two-byte form of id 2, and the value byte 9 shows in row 2.
        cfg.ProcessUserData(Reply(0x40, 0x02, 0x09));
        cfg.ProcessUserData(Reply(0x05, 0x78, 0x56, 0x34, 0x12));
        // 0x85 is the write acknowledgement for id 5. Row 5 keeps the 305419896 decoded from the
        // read just before it.
        cfg.ProcessUserData(Reply(0x85, 0x00));
        // 0xFF ends the string and is kept, shown as U+00FF, while the 'z' after it is dropped.
        Assert.Equal("ab\u00ff", Row(cfg, 1).Cells[1].Text);
        Assert.Equal("9", Row(cfg, 2).Cells[1].Text);
        Assert.Equal("305419896", Row(cfg, 5).Cells[1].Text);

        // a live-state record that does not parse is listed and leaves the fields as they were
        cfg.ProcessUserData(Reply(0x41, 0x0B, 0xDA, 0x02, 0x00));
        Assert.Single(List(cfg, "listBox2").Items);
        Assert.Equal("", UI.Get<TextBox>(cfg, "IMEI_TextBox").Text);
        UI.Close(cfg, main);
    }
}
