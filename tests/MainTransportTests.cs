/*
 * Drives Main the way a user would, through reflection helpers, against a terminal process, a
 * socket peer of the test's own, or bytes fed straight into the receiver. Rows, Open and Items
 * turn window state into strings and flags that can be compared. Every wait pumps window messages,
 * because replies are handled on the test's own thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SELVOMEX;
using Xunit;

// Main window transports: USB (through the LibUsbDotNet replacement), TCP, autoconnect, debug control, reset,
// reception watchdog, and the framing/CRC rules of the receive state machine.
public class MainTransportTests
{
    /// <summary>
    /// Reads each debug row's private type and msg fields and joins them as "type|msg", the form
    /// the assertions match on.
    /// </summary>
    static List<string> Rows(Main main)
    {
        var rows = new List<string>();
        foreach (object r in UI.Get<IList>(main, "DebugRows"))
            rows.Add(UI.Get<string>(r, "type") + "|" + UI.Get<string>(r, "msg"));
        return rows;
    }

    /// <summary>
    /// ImageIndex 2 on the connect button is taken to mean the link is open.
    /// </summary>
    static bool Open(Main main) { return UI.Get<Button>(main, "ConnectButton").ImageIndex == 2; }

    static string Items(IList items) { return string.Join(",", items.Cast<object>()); }

    [Fact]
    public void Usb_ListsConnectsAsksDebugStateAndDisconnects()
    {
        using (new TerminalProcess("usb", 0, TerminalProcess.Script("300 text 1 MASTER usb-hello")))
        {
            var main = UI.OpenMain();
            var sel = UI.Get<ComboBox>(main, "ComPortSelector");
            UI.Click(main, "UpdatePortList");
            // A USB terminal is listed by its bare id; TCP lists the same id with a leading '#'.
            Assert.Equal("860000000000011", Items(sel.Items));

            UI.Click(main, "ConnectButton");
            Assert.True(Open(main));
            Assert.False(sel.Enabled);
            // the debug-state request sent on connect is answered: version, interface and task levels shown
            Assert.True(UI.Until(() => UI.Get<Label>(main, "DebugVerLabel").Text == "1"));
            Assert.Equal("MASTER-2,GSM-1,GPS-1", Items(UI.Get<ListBox>(main, "DebugTaskList").Items));
            Assert.Equal("SERIAL0", UI.Get<ComboBox>(main, "DebugIfBox").Text);
            Assert.True(UI.Until(() => Rows(main).Contains("MASTER|usb-hello")));
            Assert.Contains("TERMINAL 860000000000011 CONNECTED|", Rows(main));

            UI.Click(main, "ConnectButton");
            Assert.False(Open(main));
            Assert.True(sel.Enabled);
            // The static device is cleared on disconnect, so it must not carry over into a later
            // connection.
            Assert.Null(Main.MyUsbDevice);
            UI.Close(main);
        }
    }

    [Fact]
    public void Tcp_ListsTerminalByIdConnectSendsConnectAndDropCloses()
    {
        int port = UI.FreePort();
        var main = UI.OpenMain();
        var sel = UI.Get<ComboBox>(main, "ComPortSelector");
        UI.Get<NumericUpDown>(main, "TCPPort").Value = port;
        UI.Get<CheckBox>(main, "StartTCPcheckBox").Checked = true;

        // a client that does not start with '#' is closed and not listed
        using (var bad = new TcpClient("127.0.0.1", port))
        {
            bad.GetStream().Write(Encoding.ASCII.GetBytes("hello"), 0, 5);
            bad.ReceiveTimeout = 5000;
            // A read returning 0 means the program has closed the socket. The 5-second timeout
            // turns a socket left open into a failure instead of a hang.
            Assert.Equal(0, bad.GetStream().Read(new byte[8], 0, 8));
        }

        using (new TerminalProcess("tcp", port, TerminalProcess.Script("300 text 1 MASTER tcp-hello")))
        {
            // The terminal process needs time to connect and send its id before it appears in the
            // list.
            Assert.True(UI.Until(() => sel.Items.Count > 0, 15000));
            Assert.Equal("#860000000000011", Items(sel.Items));
            UI.Click(main, "ConnectButton");
            Assert.True(Open(main));
            // the stand-in plays its script only after it has read CONNECT
            Assert.True(UI.Until(() => Rows(main).Contains("MASTER|tcp-hello")));
        }
        // the terminal is gone: its link drops, the port closes and it leaves the list
        Assert.True(UI.Until(() => !Open(main) && sel.Items.Count == 0));
        // Dropping the link re-enables the selector, just as a manual disconnect does.
        Assert.True(sel.Enabled);
        UI.Close(main);
    }

    [Fact]
    public void Autoconnect_ConnectsToTheTerminalAndDisconnectUnticksIt()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            var auto = UI.Get<CheckBox>(main, "autoconnectCB");
            auto.Checked = true;
            // Ticking autoconnect alone has to find and open the terminal, with no click on the
            // connect button.
            Assert.True(UI.Until(() => Open(main), 10000));
            Assert.Equal("860000000000011", UI.Get<ComboBox>(main, "ComPortSelector").Text);

            UI.Click(main, "ConnectButton");
            Assert.False(Open(main));
            Assert.False(auto.Checked);
            UI.Close(main);
        }
    }

    [Fact]
    public void DebugControl_AddTaskLevelSetInterfaceAndRefreshShowTerminalState()
    {
        using (new TerminalProcess("usb"))
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            var tasks = UI.Get<ListBox>(main, "DebugTaskList");
            var iface = UI.Get<ComboBox>(main, "DebugIfBox");
            Assert.True(UI.Until(() => tasks.Items.Count > 0));

            UI.Get<ComboBox>(main, "TaskList").SelectedIndex = 4;        // BB
            UI.Get<ComboBox>(main, "DebugLevelList").SelectedIndex = 3;
            UI.Click(main, "AddTaskButton");
            iface.SelectedIndex = 4;                                      // GPRS
            UI.Click(main, "SetDebugIfButton");
            iface.SelectedIndex = 0;
            // Clearing the list and the interface means the checks below can pass only on fresh
            // state from the terminal's reply to the refresh.
            tasks.Items.Clear();

            UI.Click(main, "DbgStateRefreshButton");
            Assert.True(UI.Until(() => tasks.Items.Count > 0));
            Assert.Equal("MASTER-2,GSM-1,GPS-1,BB-3", Items(tasks.Items));
            Assert.Equal("GPRS", iface.Text);
            UI.Close(main);
        }
    }

    /// <summary>A USB terminal of the test's own (through the LibUsbDotNet replacement) that keeps what it is sent.</summary>
    class UsbPeer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, which the environment variable then hands to the
        /// USB layer.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<byte> got = new List<byte>();

        public UsbPeer()
        {
            listener.Start();
            Environment.SetEnvironmentVariable("SELVOMEX_USB_TERMINALS", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket s = listener.AcceptSocket();
                        // Each connection is first sent the terminal id text; the next thread then
                        // collects whatever the program writes.
                        s.Send(Encoding.ASCII.GetBytes("#860000000000099"));
                        new Thread(() => Read(s)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        void Read(Socket s)
        {
            var b = new byte[256];
            int n;
            // Reader threads and the test thread share got, so every access holds its lock.
            try { while ((n = s.Receive(b)) > 0) lock (got) got.AddRange(b.Take(n)); }
            catch (SocketException) { }
        }

        /// <summary>
        /// BitConverter gives hyphenated upper-case hex, the form the reset check matches with
        /// EndsWith.
        /// </summary>
        public string Got { get { lock (got) return BitConverter.ToString(got.ToArray()); } }

        public void Dispose()
        {
            // Stopping the listener makes AcceptSocket throw a SocketException, which ends the
            // accept thread.
            listener.Stop();
            Environment.SetEnvironmentVariable("SELVOMEX_USB_TERMINALS", null);
        }
    }

    [Fact]
    public void Reset_SendsResetCommandAndCloses()
    {
        using (var peer = new UsbPeer())
        {
            var main = UI.OpenMain();
            UI.ConnectUsb(main);
            UI.Click(main, "ResetButton");
            // The link closes at once on the click, while the bytes reach the peer later, so they
            // are waited for.
            Assert.False(Open(main));
            Assert.True(UI.Until(() => peer.Got.EndsWith("7E-01-00-05-C1-0F-00-FA")));
            UI.Close(main);
        }
    }

    [Fact]
    public void Watchdog_CountsDebugPacketsPerControlPeriod()
    {
        using (new TerminalProcess("usb", 0, TerminalProcess.Script("200 text 1 MASTER a", "50 text 1 MASTER b")))
        {
            var main = UI.OpenMain();
            // With the timer stopped, ticks happen only when the test calls the handler, so the
            // count of two scripted texts can be read before any reset.
            UI.Get<System.Windows.Forms.Timer>(main, "controlTimer").Stop();
            UI.Get<CheckBox>(main, "RcvControlCB").Checked = true;
            UI.ConnectUsb(main);
            Assert.True(UI.Until(() => UI.Get<int>(main, "packets_in_minute") == 2));
            UI.Call(main, "controlTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(0, UI.Get<int>(main, "packets_in_minute"));
            UI.Call(main, "controlTimer_Tick", null, EventArgs.Empty);   // nothing came: beeps
            UI.Close(main);
        }
    }

    /// <summary>
    /// Expects single spaces between pairs. A trailing space would produce an empty piece and make
    /// Convert.ToByte throw, which is why the stream ends without one.
    /// </summary>
    static byte[] Hex(string s) { return s.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray(); }

    [Fact]
    public void Receive_FramingAndCrcRules()
    {
        var main = UI.OpenMain();
        byte[] stream = Hex(
            "00 11 " +                                              // noise before a frame: skipped
            "7E 05 01 02 " +                                        // unknown id: dropped
            "7E 02 10 00 0A 01 00 01 68 65 6C 6C 6F 7F " +          // debug 0x10 "hello"
            "7E 02 10 00 0A 01 00 01 68 65 6C 6C 6F 00 " +          // same, bad CRC
            "7E 02 11 04 10 " +                                     // length 1038 > 1024
            "7E 01 00 01 " +                                        // length < 2
            "7E 01 00 05 C1 0F 00 00 " +                            // user frame, bad CRC
            "7E 01 00 05 C1 0F 00 FA " +                            // user frame, Config closed: dropped
            "7E 02 15 28");                                         // overflow: no length field
        // Feeding bytes one at a time through the private method exercises the receive state
        // machine without any transport.
        foreach (byte b in stream) UI.Call(main, "ProcessNextByte", b);

        // Only four rows appear: the good debug frame, the two bad-CRC frames as lower-case hex
        // dumps and the overflow. The unknown id, both length errors and the user frame dropped
        // with Config closed leave no row.
        Assert.Equal(new[] { "DBGID_TX|hello", "CRC Error|7e 02 10 00 0a 01 00 01 68 65 6c 6c 6f 00 ",
            "UPacket CRC Error|7e 01 00 05 c1 0f 00 00 ", "Error - buffer overflow|" }, Rows(main));
        Assert.Equal(3, UI.Get<int>(main, "AllPacketsCount"));
        Assert.Equal(2, UI.Get<int>(main, "CRCErrorCount"));
        Assert.Equal(2, UI.Get<int>(main, "BadLengthErrorCount"));
        Assert.Equal(1, UI.Get<int>(main, "OverflowErrorCount"));
        // Every byte fed is counted, including the noise before the first frame and the bytes of
        // dropped frames.
        Assert.Equal(stream.Length, UI.Get<int>(main, "AllBytesCount"));
        UI.Close(main);
    }
}
