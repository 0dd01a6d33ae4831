/*
 * Runs a Windows Forms debug console that talks to a terminal over USB, or over TCP connections
 * the terminal opens. It rebuilds 0x7E-framed packets from the byte stream and turns them into
 * colored rows in a message table and several daily log files. Bytes from USB endpoint events, TCP
 * reads and replayed hex dumps all pass through one shared frame assembler, ProcessNextByte. That
 * assembler hands each finished frame, by type, to the user, system, debug-message or debug-state
 * handler. UDP datagrams are rebuilt into the same debug frames. DebugDataProcess decodes the many
 * debug payload kinds and calls DebugLineAdd. DebugLineAdd drives the optional Tools form, the
 * accelerometer chart and the factory-test widgets, then queues a row that a UI timer later drains
 * into the table and the history file. Callbacks on worker threads reach the controls only through
 * Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace SELVOMEX
{
    public class Main : Form
    {
        /// <summary>
        /// Upper bound on rows kept in the on-screen table. ProcessDebugRows removes the bottom row
        /// once the table passes it, so DebugRows can hold more rows than the table shows.
        /// </summary>
        private const int max_row_count = 10000;
        private const int DEBUG_STATE_SIZE = 22;

        /// <summary>
        /// Queue of decoded rows, filled by DebugLineAdd and read by ProcessDebugRows. Rows stay in
        /// the list after they are shown, so a filter change can replay them, until the Clear
        /// button or write-only mode empties it.
        /// </summary>
        List<msgrow> DebugRows = new List<msgrow>();

        UdpClient udpClient;

        /// <summary>
        /// The open USB device, or null when there is none. It is static, so every Main instance
        /// shares it. Every USB sender checks it for null and IsOpen before writing.
        /// </summary>
        public static UsbDevice MyUsbDevice = null;

        /// <summary>
        /// Registry lists of the two USB device kinds. GetDeviceList refreshes them, and
        /// USBDeviceConnect refreshes them again before each connect.
        /// </summary>
        UsbRegDeviceList allDevices111;
        UsbRegDeviceList allDevices112;

        /// <summary>
        /// Each finder matches devices by vendor and product id. The two finders share the vendor
        /// id and differ in product id, and every listing and connect step searches both.
        /// </summary>
        public static UsbDeviceFinder MyUsbFinder111 = new UsbDeviceFinder(0x483, 0xDF11);
        public static UsbDeviceFinder MyUsbFinder112 = new UsbDeviceFinder(0x483, 0xDF12);
        /// <summary>
        /// Endpoint pair opened in USBDeviceConnect. The reader raises DataReceived for incoming
        /// bytes, and the writer carries every command frame. USBDeviceClose sets both back to
        /// null.
        /// </summary>
        UsbEndpointReader USBreader;
        UsbEndpointWriter USBwriter;
        /// <summary>
        /// PC clock time that matches zero on the device timer. The first chart packet after a
        /// connect sets it, and USBDeviceConnect resets it to MinValue. Chart log file names are
        /// built from it.
        /// </summary>
        public DateTime connectionDeviceTime = DateTime.MinValue;
        /// <summary>
        /// Printer settings read from and written back to selvomex.cfg; this class only loads and
        /// saves them.
        /// </summary>
        public string printer_name = "";
        public decimal printer_resolution = 300;
        // Test-history service addresses from selvomex.cfg; empty keeps the Config form's own.
        public string history_service = "";
        public string history_service_new = "";

        /// <summary>
        /// Serial port used only by the CAN test button, which writes only when the port is open.
        /// </summary>
        private YourPort SerialPort = null;
        /// <summary>
        /// SerialPort whose base stream is kept out of finalization while the port is open, and put
        /// back when the port is disposed, so cleanup of the stream goes through Dispose.
        /// </summary>
        public class YourPort : SerialPort
        {
            /// <summary>
            /// Hides SerialPort.Open and swallows any failure to open, so callers must check IsOpen
            /// afterwards.
            /// </summary>
            public void Open()
            {
                try
                {
                    base.Open();
                    // Takes the base stream off the finalizer queue; the Dispose override puts it
                    // back before the base dispose runs.
                    GC.SuppressFinalize(base.BaseStream);
                }
                catch
                {

                }
            }

            /// <summary>
            /// Hides the inherited parameterless Dispose and goes straight to the overriding
            /// Dispose(true).
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
            }

            protected override void Dispose(bool disposing)
            {
                try
                {
                    // Re-registers the stream for finalization first; a failure here does not stop
                    // the base dispose that follows.
                    GC.ReRegisterForFinalize(base.BaseStream);
                }
                catch
                {

                }
                base.Dispose(disposing);
            }
        }

        string InputData = String.Empty;
        string ComString="";

        XF.Network XFnet;
        /// <summary>
        /// Listener handle from StartTCPListen, kept so that StopTCPListen can dispose it.
        /// </summary>
        XF.IListener listener;

        int accx, accy, accz;
        /// <summary>
        /// Format of each row's time column and history line: two-digit day, month and year, then
        /// the time to the second.
        /// </summary>
        const string datePatt = @"dd/MM/yy HH:mm:ss";
        /// <summary>
        /// Baseline copies of accx, accy and accz, taken when the recalc button is clicked.
        /// </summary>
        int accx_stat, accy_stat, accz_stat;

        /// <summary>
        /// Copy of the payload of the latest SendUserCommand call, taken before framing.
        /// </summary>
        public List<byte> lastcommand;

        /// <summary>
        /// Terminal windows for the four serial channels. Each field is null while its window is
        /// closed, and DebugDataProcess forwards TX/RX text only to windows that are open.
        /// </summary>
        Serial Serial0 = null;
        Serial Serial1 = null;
        Serial Serial2 = null;
        Serial Serial3 = null;
        /// <summary>
        /// Raw byte viewer. While it is open, it receives every USB byte before that byte is
        /// parsed.
        /// </summary>
        ByteData byteData = null;
        /// <summary>
        /// Accelerometer chart window. While it is set, XYZ CFC60 rows are pushed into its rolling
        /// buffers.
        /// </summary>
        ACC_Chart accChart = null;

        /// <summary>
        /// Index in DebugRows of the next row to display. Setting it back to 0 replays the whole
        /// list into the table.
        /// </summary>
        int msg_index = 0;
        /// <summary>
        /// One past the last DebugRows index already written to the history file. It goes back to 0
        /// only when the list itself is cleared.
        /// </summary>
        int history_index = 0;
        /// <summary>
        /// Names read from msgid.txt and sigid.txt, one per line. Id n maps to line n, counting
        /// from 1, in Msg_id_to_string and Sig_id_to_string.
        /// </summary>
        List<string> msgid_list = new List<string>();
        List<string> sigid_list = new List<string>();

        /// <summary>
        /// Receive statistics shown by UpdateErrorCounters and zeroed by the Clear button.
        /// AllBytesCount counts every byte handed to ProcessNextByte, whatever its source.
        /// </summary>
        int CRCErrorCount = 0;
        int OverflowErrorCount = 0;
        int BadLengthErrorCount = 0;
        int AllPacketsCount = 0;
        int AllBytesCount=0;

        bool isEven = true;
        /// <summary>
        /// True from a successful connect until PortClose or USBDeviceClose. Autoconnect,
        /// OnUsbError and USBDeviceClose all check it.
        /// </summary>
        bool isConnect = false;

        /// <summary>
        /// Tools form, created by the Tools button. While it is null, every hook into it is
        /// skipped.
        /// </summary>
        Config ConfigForm = null;

        /// <summary>
        /// Receive state for the UDP path; ReceiveCallback builds a fresh one for each new
        /// BeginReceive.
        /// </summary>
        UdpState s = new UdpState();
        /// <summary>
        /// Pairs the UDP client with the endpoint it last received from; it travels through
        /// BeginReceive as AsyncState.
        /// </summary>
        private class UdpState
        {
            public UdpClient u;
            public IPEndPoint e;
        }
        
        /// <summary>
        /// Parallel lists built from colors.cfg for names that are not task names. A row whose
        /// message contains ColorPrefixes[i] gets PrefixColors[i] as its background.
        /// </summary>
        List<string> ColorPrefixes = new List<string>();
        List<Color> PrefixColors = new List<Color>();
        /// <summary>
        /// Background color per task. Each stays white unless colors.cfg names that task.
        /// </summary>
        Color MASTERColor = System.Drawing.Color.White;
        Color GSMColor  = System.Drawing.Color.White;
        Color GPSColor  = System.Drawing.Color.White;
        Color IOColor   = System.Drawing.Color.White;
        Color BBColor   = System.Drawing.Color.White;
        Color Serial0Color = System.Drawing.Color.White;
        Color Serial1Color = System.Drawing.Color.White;
        Color Serial2Color = System.Drawing.Color.White;
        Color Serial3Color = System.Drawing.Color.White;
        Color USERColor = System.Drawing.Color.White;

        /// <summary>
        /// Microphone level, speaker level and microphone pre-amplifier flag, as last reported in
        /// type 4 frames. The read timer copies them into the Tools form's controls.
        /// </summary>
        public int mic = 1, spk = 1;
        public bool micAmp = true;
        /// <summary>
        /// ASI extremes. maxASI starts at 0 and minASI at 100, and asiClrBtn restores those
        /// starting values so the next sample replaces them.
        /// </summary>
        public double maxASI, minASI = 100;

        /// <summary>
        /// Axis extremes start at -10000 and +10000, so the first decoded sample always replaces
        /// them.
        /// </summary>
        public double maxX = -10000, minX = 10000;
        public double maxY = -10000, minY = 10000;
        public double maxZ = -10000, minZ = 10000;


        /// <summary>
        /// Whether the previous self-test result had a passing accelerometer field. A fresh
        /// accelerometer failure after a pass is re-tested once before it is shown.
        /// </summary>
        public bool last_selftest_result = true;
        /// <summary>
        /// Debug packets counted since the last controlTimer tick; that tick zeroes it every 10 s.
        /// </summary>
        private int packets_in_minute = 0;
        /// <summary>
        /// Last speed value decoded by ParseGPS, logged next to each accelerometer sample in
        /// xyz.csv.
        /// </summary>
        private double this_speed = 0;
        /// <summary>
        /// Both tables are keyed by chart id from charts.cfg. chartsNames holds the comma-joined
        /// curve labels. chartsConfigs holds the parsed chartParams, whose point lists grow as
        /// chart data arrives.
        /// </summary>
        public Hashtable chartsNames = new Hashtable();
        public Hashtable chartsConfigs = new Hashtable();

        /// <summary>
        /// Set while USBDeviceClose runs, so USB errors raised by the teardown itself do not start
        /// another PortClose.
        /// </summary>
        private bool usb_closing_process = false;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends a timestamped line to the day's file in Logs. The file is opened and closed on
        /// every call, and any failure, such as a missing folder, is silently swallowed.
        /// </summary>
        public void AddToLog(string msg)
        {
            try
            {
                FileStream flog = new FileStream(Application.StartupPath + "\\Logs\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".log", System.IO.FileMode.Append);
                StreamWriter swlog = new StreamWriter(flog);
                swlog.WriteLine("[" + System.DateTime.Now.ToString("HH:mm:ss") + "] " + msg);
                swlog.Close();
                flog.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends raw text to the day's serial1_rx.log in History, with no time stamp and no
        /// newline.
        /// </summary>
        public void AddToSerial1RxLog(string msg)
        {
            try
            {
                FileStream flog = new FileStream(Application.StartupPath + "\\History\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + "serial1_rx.log", System.IO.FileMode.Append);
                StreamWriter swlog = new StreamWriter(flog);
                swlog.Write(msg);
                swlog.Close();
                flog.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes one displayed row as "time | task | type | message" to the day's data.log in
        /// History. ProcessDebugRows calls it at most once per queued row.
        /// </summary>
        private void AddToHistory(string time, string task, string comment, string msg)
        {
            try
            {
                FileStream flog = new FileStream(Application.StartupPath + "\\History\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + " data.log", System.IO.FileMode.Append);
                StreamWriter swlog = new StreamWriter(flog);
                swlog.WriteLine(time + " | " + task + " | " + comment + " | " + msg);
                swlog.Close();
                flog.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends a line to the day's selftest.log in History; errors are swallowed, as in the
        /// other log writers.
        /// </summary>
        public void AddToSelfTestLog(string msg)
        {
            try
            {
                FileStream fslog = new FileStream(Application.StartupPath + "\\History\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + " selftest.log", System.IO.FileMode.Append);
                StreamWriter swlog = new StreamWriter(fslog);
                swlog.WriteLine(msg);
                swlog.Close();
                fslog.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one GPX trkpt element per decoded GPS record to the day's gpx.log. Only the
        /// elements are written, with no GPX header or closing tags.
        /// </summary>
        void AddToGPX(string str)
        {
            try
            {
                FileStream flog = new FileStream(Application.StartupPath + "\\History\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + " gpx.log", System.IO.FileMode.Append);
                StreamWriter swlog = new StreamWriter(flog);
                swlog.WriteLine(str);
                swlog.Close();
                flog.Close();
            }
            catch
            {
            }
        }
        private delegate void GetDeviceListCallback();
        /// <summary>
        /// Refills the device selector. In network mode it lists the labels of waiting TCP
        /// connections. Otherwise it lists, for each attached USB device of either kind, the part
        /// of its serial string after '!'. It marshals itself to the UI thread because TCP
        /// callbacks call it.
        /// </summary>
        private void GetDeviceList()
        {
            if (this.InvokeRequired)
            {
                GetDeviceListCallback d = new GetDeviceListCallback(GetDeviceList);
                this.Invoke(d);
                return;
            }

            if (StartTCPcheckBox.Checked == true)
            {
                ComPortSelector.Items.Clear();
                ComPortSelector.Items.AddRange(RemoteAddrList.ToArray());
                ComPortSelector.Text = "";
                if (ComPortSelector.Items.Count > 0)
                    ComPortSelector.SelectedIndex = 0;
            }
            else
            {
                ComPortSelector.Items.Clear();
                ComPortSelector.Text = "";
                try
                {
                    // AllDevices is read fresh for each kind and then filtered by that kind's
                    // finder.
                    this.allDevices111 = UsbDevice.AllDevices;
                    allDevices111 = allDevices111.FindAll(MyUsbFinder111);
                    this.allDevices112 = UsbDevice.AllDevices;
                    allDevices112 = allDevices112.FindAll(MyUsbFinder112);
                    foreach (UsbRegistry usbRegistry111 in allDevices111)
                    {
                        string mess = "";
                        AddToLog("USB Device - " + usbRegistry111.Device.Info.SerialString);
                        // The serial string is split at '!' and the second piece is listed. For
                        // example, "ABC!12345" lists as "12345", and a string with no '!' adds an
                        // empty item.
                        string[] nms = usbRegistry111.Device.Info.SerialString.Split('!');

                        if (nms.Length < 2)
                            mess = "";
                        else
                            mess = nms[1];
                        ComPortSelector.Items.Add(mess);
                    }
                    foreach (UsbRegistry usbRegistry112 in allDevices112)
                    {
                        string mess = "";
                        string[] nms = usbRegistry112.Device.Info.SerialString.Split('!');

                        if (nms.Length < 2)
                            mess = "";
                        else
                            mess = nms[1];
                        ComPortSelector.Items.Add(mess);
                    }
                    // Selecting the first item gives autoconnect a non-empty choice. It also lets
                    // ReadCfgFile override that choice afterwards.
                    if (ComPortSelector.Items.Count > 0)
                        ComPortSelector.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    AddToLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Finds the selected device by substring match on its serial string, opens it, and sets up
        /// the endpoint reader and writer. It returns false, after showing a message box, when
        /// nothing is selected, nothing matches or opening fails.
        /// </summary>
        private bool USBDeviceConnect()
        {
            string serialNumber = ComPortSelector.Text;

            if (ComPortSelector.Text == "")
            {
                MessageBox.Show("Не выбрано устройство", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                // Lists are read again because devices may have been plugged in or removed since
                // the selector was filled.
                allDevices111 = UsbDevice.AllDevices;
                allDevices111 = allDevices111.FindAll(MyUsbFinder111);
                allDevices112 = UsbDevice.AllDevices;
                allDevices112 = allDevices112.FindAll(MyUsbFinder112);
            }
            catch (Exception ex)
            {
                AddToLog("All devices finding error - " + ex.ToString());
                return false;
            }

            MyUsbDevice = null;
            AddToLog("USBDeviceConnect USB obj finding ");
            // Contains is used, so the listed suffix finds any device whose full serial string
            // includes it. A match in the second list replaces one found in the first.
            foreach (UsbRegistry usbRegistry111 in allDevices111)
            {
                if (usbRegistry111.Device.Info.SerialString.Contains(serialNumber))
                {
                    MyUsbDevice = usbRegistry111.Device;
                    break;
                }
            }
            foreach (UsbRegistry usbRegistry112 in allDevices112)
            {
                if (usbRegistry112.Device.Info.SerialString.Contains(serialNumber))
                {
                    MyUsbDevice = usbRegistry112.Device;
                    break;
                }
            }
            if (MyUsbDevice == null)
            {
                MessageBox.Show("Указанное устройство не подключено к системе", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                AddToLog("USBDeviceConnect opening... ");
                MyUsbDevice.Open();
                // Handles that expose IUsbDevice need configuration 1 set and interface 0 claimed
                // before their endpoints work. Handles without that interface skip this step.
                IUsbDevice wholeUsbDevice = MyUsbDevice as IUsbDevice;
                if (wholeUsbDevice != null)
                {
                    wholeUsbDevice.SetConfiguration(1);
                    wholeUsbDevice.ClaimInterface(0);
                }

                // Incoming data arrives on endpoint 1 through DataReceived events raised on a
                // library thread; commands go out on endpoint 3.
                USBreader = MyUsbDevice.OpenEndpointReader(ReadEndpointID.Ep01);
                USBwriter = MyUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep03);
                USBreader.DataReceived += new EventHandler<EndpointDataEventArgs>(OnRxEndPointData);
                USBreader.DataReceivedEnabled = true;
                
                // UsbErrorEvent is static, so unsubscribing first keeps exactly one OnUsbError
                // subscription across repeated connects.
                UsbDevice.UsbErrorEvent -= OnUsbError;
                UsbDevice.UsbErrorEvent += OnUsbError;
                // Reset so that the next chart packet anchors device time to the PC clock again.
                connectionDeviceTime = DateTime.MinValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show("USBDeviceConnect Ошибка подключения к устройству: " + ex.Message.ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                AddToLog(ex.ToString());
                // Closes a half-opened device so the next attempt can open it again.
                if (MyUsbDevice.IsOpen) MyUsbDevice.Close();
                return false;
            }
            isConnect = true;
            return true;
        }

        /// <summary>
        /// Tears down in reverse order of connect. It stops reader events, aborts and disposes both
        /// endpoints, releases interface 0, closes the device, and finally calls UsbDevice.Exit.
        /// </summary>
        private void USBDeviceClose()
        {
            try
            {
                usb_closing_process = true;
                if (MyUsbDevice != null)
                {
                    // Endpoint teardown runs only for a device that is open and marked connected.
                    // MyUsbDevice is dropped to null either way.
                    if (MyUsbDevice.IsOpen&&isConnect)
                    {
                        isConnect = false;
                        if (USBreader != null)
                        {
                            USBreader.DataReceivedEnabled = false;
                            // Removing a new delegate instance works because delegates compare
                            // equal by target and method.
                            USBreader.DataReceived -= new EventHandler<EndpointDataEventArgs>(OnRxEndPointData);
                            USBreader.Abort();
                            USBreader.Dispose();
                            USBreader = null;
                        }

                        if (USBwriter != null)
                        {
                            USBwriter.Abort();
                            USBwriter.Dispose();
                            USBwriter = null;
                        }
                        MyUsbDevice.ActiveEndpoints.Clear();

                        IUsbDevice wholeUsbDevice = MyUsbDevice as IUsbDevice;
                        if (wholeUsbDevice != null)
                        {
                            wholeUsbDevice.ReleaseInterface(0);
                        }
                        MyUsbDevice.Close();
                    }
                    MyUsbDevice = null;
                    // UsbDevice.Exit releases library-wide resources; the next connect enumerates
                    // devices again through AllDevices.
                    UsbDevice.Exit();
                    AddToLog("USb close success");
                    usb_closing_process = false;
                }
            }
            catch (Exception ex)
            {
                AddToLog("Ошибка закрытия USb порта -" + ex.ToString());
                // Clears the flag on failure too, so later USB errors are not ignored from then
                // on.
                usb_closing_process = false;
            }
        }
        
        /// <summary>
        /// Logs every USB error. For a live connection it closes the port, except for Win32 error
        /// number 87 or an error raised while closing is already under way.
        /// </summary>
        void OnUsbError(object sender, UsbError e)
        {
            AddToLog("OnUsbError - " + e.ToString());
            if ((e.Win32ErrorNumber != 87)
                && (!usb_closing_process)
                && (isConnect))
            {
                PortClose();
            }
        }

        /// <summary>
        /// Frame assembler state shared by every byte source. rcv_state is the current step,
        /// packet_id the frame type, debug_id the debug subtype, length the bytes still expected
        /// before the final byte, and packet the bytes collected so far.
        /// </summary>
        int rcv_state = 0;
        int packet_id = 0;
        int debug_id = 0;
        int length_hi = 0;
        int length = 0;
        List<byte> packet = new List<byte>();

        /// <summary>
        /// Feeds one byte into the frame assembler. Bytes are ignored until 0x7E arrives in state
        /// 0, and the next byte gives the frame type. Types 1 and 4 carry a 16-bit length L, then
        /// L-1 more bytes, so the frame totals L+3 bytes with the CRC last. Type 2 has a debug id
        /// before its length and totals L+4 bytes. Debug id 0x15 is the exception and ends one byte
        /// after the id. Type 3 is a fixed 25-byte frame.
        /// </summary>
        private void ProcessNextByte(byte buf)
        {
            AllBytesCount++;
            if ((buf == 0x7E) && (rcv_state == 0))
            {
                rcv_state = 1;
                packet.Add(buf);
            }
            else if (rcv_state == 1)
            {
                packet_id = buf;
                packet.Add(buf);
                rcv_state = 2;
            }
            else if (rcv_state == 2)
            {
                // Unknown frame types are dropped, and the assembler waits for the next 0x7E.
                if (packet_id == 1 || packet_id == 4)
                {
                    length_hi = buf;
                    packet.Add(buf);
                    rcv_state = 3;
                }
                else if (packet_id == 2)
                {
                    debug_id = buf;
                    packet.Add(buf);
                    rcv_state = 4;
                }
                else if (packet_id == 3)
                {
                    // Type 3 has no length field: 21 more bytes follow, then the final byte.
                    length = 21;
                    packet.Add(buf);
                    rcv_state = 5;
                }
                else
                {
                    packet.Clear();
                    rcv_state = 0;
                }
            }
            else if ((length > 0) && (rcv_state == 5))
            {
                packet.Add(buf);
                length--;
            }
            else if ((length == 0) && (rcv_state == 5))
            {
                packet.Add(buf);
                if (packet_id == 1)
                {
                    UserDataProcess(packet);
                }
                if (packet_id == 4)
                {
                    SystemDataProcess(packet);
                }
                if (packet_id == 2)
                {
                    DebugDataProcess(packet, DateTime.Now);
                }
                if (packet_id == 3)
                {
                    DebugStateProcess(packet);
                }
                packet.Clear();
                rcv_state = 0;

            }
            else if (rcv_state == 3)
            {
                // The length field counts itself plus the rest of the frame up to the final byte,
                // hence the minus 2. For example, hi 0x00 and lo 0x07 give 5 body bytes in state
                // 5, then the final byte. A field of 0 or 1, or a result over 1024, counts as a
                // bad length and drops the frame.
                length = length_hi * 256 + buf - 2;
                if ((length > 1024) || (length < 0))
                {
                    AddToLog(String.Format("Error length recived - {0}", length.ToString()));
                    BadLengthErrorCount++;
                    packet.Clear();
                    rcv_state = 0;
                }
                else
                {
                    packet.Add(buf);
                    rcv_state = 5;
                }
            }
            else if (rcv_state == 4)
            {
                // Debug id 0x15 carries no length. The byte after it closes a 4-byte frame, which
                // DebugDataProcess reports as a device buffer overflow.
                if (debug_id == 0x15)
                {
                    length = 0;
                    packet.Add(buf);
                    DebugDataProcess(packet, DateTime.Now);
                    packet.Clear();
                    rcv_state = 0;
                }
                else
                {
                    length_hi = buf;
                    packet.Add(buf);
                    rcv_state = 3;
                }
            }
        }

        /// <summary>
        /// Handles type 4 frames that carry speaker and microphone settings; it runs on the
        /// receiving thread, not the UI thread. A frame that fails the CRC becomes an error row and
        /// is counted. A command is acted on only when bytes 5 and 6 are both zero; bytes are never
        /// negative, so a zero sum means exactly that.
        /// </summary>
        protected void SystemDataProcess(List<byte> packet)
        {
            if (crc_check(packet) == false)
            {
                string mess = "";
                for (int i = 0; i < packet.Count; i++)
                    mess = mess + packet[i].ToString("x2") + " ";
                DebugLineAdd("", "UPacket CRC Error", mess, System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), DateTime.Now, "", "");
                AddToLog("UPacket CRC Error \r\n");
                CRCErrorCount++;
                return;
            }
            try
            {
                int cmd=packet[6]*256+packet[7];
                if ((cmd == 8) && (packet[6] + packet[5]==0))
                {
                    SendCMD_SET_SPK();
                }
                // Reply 10 carries the pre-amp flag in byte 9 and the microphone level in byte 10.
                // It is followed by a speaker query, whose reply 11 sets spk. Command 8 is
                // answered with the current spk value.
                if ((cmd == 10) && (packet[6] + packet[5]==0))
                {
                    micAmp = (packet[9] != 0)? true:false;
                    mic=packet[10];
                    SendCMD_GET_SPK();
                }
                if ((cmd == 11) && (packet[6] + packet[5]==0))
                {
                    spk=packet[10];
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sends payload 00 09 00 spk as a type 4 frame. Four data bytes give length 6, so the
        /// frame is 7E 04 00 06 00 09 00 spk crc.
        /// </summary>
        private void SendCMD_SET_SPK()
        {
            List<byte> buffer_temp = new List<byte>();
            buffer_temp.Add(Convert.ToByte(0));
            buffer_temp.Add(Convert.ToByte(9));
            buffer_temp.Add(Convert.ToByte(0));
            buffer_temp.Add(Convert.ToByte(spk));
            SendCommandPaketType4(buffer_temp);
        }

        /// <summary>
        /// Sends payload 00 0B, giving the frame 7E 04 00 04 00 0B crc; SystemDataProcess reads the
        /// reply as command 11.
        /// </summary>
        private void SendCMD_GET_SPK()
        {
            List<byte> buffer_temp = new List<byte>();
            buffer_temp.Add(Convert.ToByte(0));
            buffer_temp.Add(Convert.ToByte(11));
            SendCommandPaketType4(buffer_temp);
        }

        /// <summary>
        /// USB DataReceived handler, running on the reader's thread. Each of the first e.Count
        /// buffer bytes is mirrored to the byte viewer if it is open, then parsed. Any exception
        /// drops the partial frame and resets the assembler, so the next 0x7E starts clean.
        /// </summary>
        private void OnRxEndPointData(object sender, EndpointDataEventArgs e)
        {
            try
            {
                for (int i = 0; i < e.Count; i++)
                {
                    byte tmp_byte = e.Buffer[i];
                    if(byteData!=null)
                    byteData.AddString(tmp_byte);
                    ProcessNextByte(tmp_byte);
                }
            }
            catch (Exception r)
            {
                AddToLog("rcverror: " + r.ToString());
                DebugLineAdd("", "Packet RCV and Process Error", "", System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), DateTime.Now, "", "");

                packet.Clear();
                rcv_state = 0;
            }
        }

        private void UpdatePortList_Click(object sender, EventArgs e)
        {
            GetDeviceList();
        }

        /// <summary>
        /// Warns, without stopping, when another copy of this program or a program with a fixed
        /// other name is running. The process list includes this process, hence the test for more
        /// than one. It then creates the working folders and fills the device list before reading
        /// selvomex.cfg, so a saved choice can be selected. Finally it loads colors, id names and
        /// chart settings and starts the autoconnect and receive-watch timers.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            Process[] processes = System.Diagnostics.Process.GetProcessesByName("SELVOMEX");
            if (processes.Length > 1)
            {
                MessageBox.Show("Одна копия приложения уже запущена. Запрещается взаимодействие с одним терминалом из двух приложений.", "Внимание", MessageBoxButtons.OK);
            }

            processes = System.Diagnostics.Process.GetProcessesByName("ConfFORT111");
            if (processes.Length != 0)
            {
                MessageBox.Show("Уже запущено приложение ConfFORT111. Запрещается взаимодействие с одним терминалом из двух приложений.", "Внимание", MessageBoxButtons.OK);
            }     


            // The log writers swallow errors, so these folders must exist before anything is
            // logged.
            Directory.CreateDirectory(Application.StartupPath.ToString() + "\\History");
            Directory.CreateDirectory(Application.StartupPath.ToString() + "\\Logs");
            Directory.CreateDirectory(Application.StartupPath.ToString() + "\\ChartsLog");
            GetDeviceList();
            ReadCfgFile();
            ReadColorFile();

            try
            {
                // Each line of msgid.txt names one message id, in order. A missing file only shows
                // a warning, and ids are then shown as numbers.
                StreamReader msgidFile = new StreamReader(Application.StartupPath.ToString() + "\\msgid.txt");
                while (!msgidFile.EndOfStream)
                {
                    string s = msgidFile.ReadLine();
                    msgid_list.Add(s);
                }
                msgidFile.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка чтения файла msgid.txt " + ex.Message.ToString(), "Внимание", MessageBoxButtons.OK);
            }
            try
            {
                StreamReader sigidFile = new StreamReader(Application.StartupPath.ToString() + "\\sigid.txt");
                while (!sigidFile.EndOfStream)
                {
                    string s = sigidFile.ReadLine();
                    sigid_list.Add(s);
                }
                sigidFile.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка чтения файла sigid.txt " + ex.Message.ToString(), "Внимание", MessageBoxButtons.OK);
            }

            autoConnectTimer.Start();
            controlTimer.Start();

            readChartConfig();
        }

        /// <summary>
        /// Parses each charts.cfg line with chartParams.parse and skips lines it rejects with null.
        /// Per chart id, chartsConfigs keeps the parsed settings and chartsNames the labels joined
        /// by commas; Substring(1) drops the leading comma, so labels A and B give "A,B". A later
        /// line with the same id replaces the earlier one.
        /// </summary>
        private void readChartConfig()
        {
            if (!File.Exists(Application.StartupPath + "\\charts.cfg"))
            {
                MessageBox.Show("Отсутствует файл конфигурации для графиков. Графики обрабатываться не будут.");
            }
            else
            {
                string[] config = File.ReadAllLines(Application.StartupPath + "\\charts.cfg");
                foreach (string c in config)
                {
                    chartParams p = chartParams.parse(c);
                    if (p != null)
                    {
                        chartsConfigs[p.id] = p;
                        string s = "";
                        for (int i = 0; i < p.charts.Count; i++)
                            s += "," + p.charts[i].label;
                        chartsNames[p.id] = s.Substring(1);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the key=value lines that ReadCfgFile reads back, overwriting the file; it runs
        /// when the form closes.
        /// </summary>
        private void SaveCfgFile()
        {
            StreamWriter configFile = new StreamWriter(Application.StartupPath + "\\selvomex.cfg");
            configFile.WriteLine("width="+this.Width.ToString());
            configFile.WriteLine("height="+this.Height.ToString());
            configFile.WriteLine("top="+this.Top.ToString());
            configFile.WriteLine("left="+this.Left.ToString());
            configFile.WriteLine("udpport=" + TCPPort.Value.ToString());
            configFile.WriteLine("printer_name=" + printer_name);
            configFile.WriteLine("printer_resolution=" + printer_resolution.ToString());
            configFile.WriteLine("history_service=" + history_service);
            configFile.WriteLine("history_service_new=" + history_service_new);
            configFile.Close();
        }

        /// <summary>
        /// Reads lines of the form NAME:r:g:b. The ten task names set the row colors for those
        /// tasks; any other name becomes a message-substring prefix with its color, in file order.
        /// For example, GPS:200:255:200 tints GPS rows pale green, and ERROR:255:0:0 paints any row
        /// whose message contains ERROR.
        /// </summary>
        private void ReadColorFile()
        {
            if (File.Exists(Application.StartupPath + "\\colors.cfg"))
            {
                StreamReader colorsFile = new StreamReader(Application.StartupPath + "\\colors.cfg");
                while (!colorsFile.EndOfStream)
                {
                    string s = colorsFile.ReadLine();
                    string[] columns = s.Split(':');
                    int r = Convert.ToInt16(columns[1]);
                    int g = Convert.ToInt16(columns[2]);
                    int b = Convert.ToInt16(columns[3]);
                    Color color = System.Drawing.Color.FromArgb(r, g, b);
                    switch (columns[0])
                    {
                        case "MASTER":
                            MASTERColor = color;
                            break;
                        case "GSM":
                            GSMColor = color;
                            break;
                        case "GPS":
                            GPSColor = color;
                            break;
                        case "IO":
                            IOColor = color;
                            break;
                        case "BB":
                            BBColor = color;
                            break;
                        case "Serial0":
                            Serial0Color = color;
                            break;
                        case "Serial1":
                            Serial1Color = color;
                            break;
                        case "Serial2":
                            Serial2Color = color;
                            break;
                        case "Serial3":
                            Serial3Color = color;
                            break;
                        case "USER":
                            USERColor = color;
                            break;
                        default:
                            {
                                ColorPrefixes.Add(columns[0]);
                                PrefixColors.Add(color);
                            }
                            break;
                    }
                }
                colorsFile.Close();
            }
        }

        /// <summary>
        /// Reads key=value lines and matches keys by substring anywhere in the line, values
        /// included, so one line can trigger several checks. The "port" test also matches the
        /// udpport line and tries to select a device equal to that port number. The value used is
        /// the text between the first and second '=' only.
        /// </summary>
        private void ReadCfgFile()
        {
            if (File.Exists(Application.StartupPath + "\\selvomex.cfg"))
            {
                StreamReader configFile = new StreamReader(Application.StartupPath + "\\selvomex.cfg");
                while (!configFile.EndOfStream)
                {
                    string s = configFile.ReadLine();
                    string[] columns = s.Split('=');

                    if (s.IndexOf("port") != -1)
                    {
                        string tmp = "";
                        for (int i = 0; i < ComPortSelector.Items.Count; i++)
                        {
                            tmp = ComPortSelector.Items[i].ToString();
                            if (tmp.CompareTo(columns[1]) == 0)
                                ComPortSelector.SelectedIndex = i;
                        }
                    }

                    if (s.IndexOf("width") != -1)
                    {
                        this.Width = Convert.ToInt32(columns[1]);
                        // Sizes beyond 1920×1080 fall back to 400×300, and negative positions are
                        // clamped to 0, so the window stays on screen.
                        if (this.Width > 1920)
                            this.Width = 400;
                    }
                    if (s.IndexOf("height") != -1)
                    {
                        this.Height = Convert.ToInt32(columns[1]);
                        if (this.Height > 1080)
                            this.Height = 300;
                    }
                    if (s.IndexOf("top") != -1)
                    {
                        int top = Convert.ToInt32(columns[1]);
                        if (top < 0)
                            top = 0;
                        this.Top = top;
                    }
                    if (s.IndexOf("left") != -1)
                    {
                        int left = Convert.ToInt32(columns[1]);
                        if (left < 0)
                            left = 0;
                        this.Left = left;
                    }
                    if (s.IndexOf("udpport") != -1)
                    {
                        TCPPort.Value = Convert.ToDecimal(columns[1]);
                    }
                    if (s.IndexOf("printer_name") != -1)
                    {
                        printer_name = columns[1];
                    }
                    if (s.IndexOf("printer_resolution") != -1)
                    {
                        printer_resolution = Convert.ToDecimal(columns[1]);
                    }
                    // The '=' keeps this test from also matching the history_service_new line.
                    if (s.IndexOf("history_service=") != -1)
                    {
                        history_service = columns[1];
                    }
                    if (s.IndexOf("history_service_new") != -1)
                    {
                        history_service_new = columns[1];
                    }
                }

                configFile.Close();
            }
        }
        /// <summary>
        /// Completion of a UDP receive. A datagram holds back-to-back records, each one id byte, a
        /// 16-bit length L and L-2 more bytes. Each record is rebuilt as the type 2 frame 7E 02 id
        /// plus its length and body with a CRC, and decoded like a serial debug frame. For example,
        /// record 10 00 07 plus 5 bytes becomes an 11-byte frame, and the scan moves 8 bytes on. A
        /// record that overruns the datagram ends the scan.
        /// </summary>
        public void ReceiveCallback(IAsyncResult ar)
        {
            UdpClient u = ((UdpState)(ar.AsyncState)).u;

            IPEndPoint e = ((UdpState)(ar.AsyncState)).e;

            Byte[] receiveBytes = u.EndReceive(ar, ref e);
            UdpState s = new UdpState();
            s.e = e;
            s.u = u;

            int i = 0;
            while (i + 2 < receiveBytes.Length)
            {
                int length = (receiveBytes[i + 1] * 256 + receiveBytes[i + 2]);
                if (i + length >= receiveBytes.Length)
                    break;

                List<byte> packet = new List<byte>();
                packet.Add(0x7E);
                packet.Add(0x02);
                packet.Add(receiveBytes[i]);
                for (int j = 0; j < length; j++)
                    packet.Add(receiveBytes[i + j + 1]);
                // Datagrams carry no CRC, so one is computed here; crc_check in DebugDataProcess
                // therefore always passes for these frames.
                packet.Add(crc_calculate(packet));
                try
                {
                    DebugDataProcess(packet, DateTime.Now);
                }
                catch (Exception r)
                {
                    AddToLog("rcverror: " + r.ToString());
                    DebugLineAdd("", "Packet RCV and Process Error", "", System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), DateTime.Now, "", "");
                }

                i = i + length + 1;
            }
            // The next receive starts only after the whole datagram has been handled, with the
            // fresh state object built above.
            u.BeginReceive(new AsyncCallback(ReceiveCallback), s);
        }

        private delegate void GUIToClose_delegate();
        /// <summary>
        /// Resets the connection controls on the UI thread, since PortClose can run from USB or TCP
        /// callbacks. Unchecking UpdateTableCheckBox also stops the read timer through its
        /// CheckedChanged handler, and image 1 turns the button back into "connect".
        /// </summary>
        private void GUIToClose()
        {
            if (this.InvokeRequired)
            {
                GUIToClose_delegate d = new GUIToClose_delegate(GUIToClose);
                this.Invoke(d);
                return;
            }
            UpdateTableCheckBox.Checked = false;
            ComPortSelector.Enabled = true;
            UpdatePortList.Enabled = true;
            ConnectButton.ImageIndex = 1;
        }

        /// <summary>
        /// Stops the table timer, resets the controls, then closes either the current TCP
        /// connection or the USB device, depending on the network checkbox. All errors are
        /// swallowed.
        /// </summary>
        private void PortClose()
        {
            try
            {
                ComPortReadTimer.Stop();
                GUIToClose();
                if (StartTCPcheckBox.Checked == true)
                {
                    CurrentTCPConnection.CloseAsync();
                    CurrentTCPConnection = null;
                    isConnect = false;
                }
                else
                {
                    USBDeviceClose();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// ConnList and RemoteAddrList are parallel: index i in both belongs to the same waiting
        /// connection, and GetDeviceList shows RemoteAddrList as the selector items.
        /// </summary>
        List<XF.IConnection> ConnList = new List<XF.IConnection>();
        List<string> RemoteAddrList = new List<string>();
        /// <summary>
        /// Connection chosen in PortConnect. While it is set, only its bytes reach the frame
        /// assembler; null means network mode is not connected.
        /// </summary>
        XF.IConnection CurrentTCPConnection = null;

        /// <summary>
        /// Reads one chunk from a connection and, in finally, starts the next read, so each
        /// connection keeps its own read loop until the failure handler takes over. Before any
        /// connection is chosen, a new connection must begin with '#' or it is closed, and up to 16
        /// bytes per chunk build its label. After a connection is chosen, only its bytes are
        /// parsed; bytes from the others are read and discarded.
        /// </summary>
        void ProcessTCPRequest(XF.IConnection connection)
        {
            byte[] buffer = new byte[256];
            try
            {
                connection.ReadAsync(buffer, (bytes, state) =>
                {
                    try
                    {
                        if (CurrentTCPConnection == null)
                        {
                            if (ConnList.Contains(connection) == false)
                            {
                                if (bytes == 0)
                                {
                                    connection.CloseAsync();
                                    return;
                                }

                                if (buffer[0] != '#')
                                {
                                    connection.CloseAsync();
                                    return;
                                }

                                ConnList.Add(connection);

                                int len = 0;
                                if (bytes > 16)
                                    len = 16;
                                else
                                    len = bytes;
                                RemoteAddrList.Add(System.Text.Encoding.ASCII.GetString(buffer, 0, len));
                                GetDeviceList();
                            }
                            else
                            {
                                int ind = ConnList.IndexOf(connection);
                                int len = 0;
                                if (bytes > 16)
                                    len = 16;
                                else
                                    len = bytes;
                                // A label keeps growing while it is shorter than 16 characters.
                                // Each added chunk can bring up to 16 bytes, so a label can end up
                                // as long as 31 characters.
                                if (RemoteAddrList[ind].Length < 16)
                                    RemoteAddrList[ind] = RemoteAddrList[ind] + System.Text.Encoding.ASCII.GetString(buffer, 0, len);
                                GetDeviceList();
                            }
                        }
                        else
                        {
                            if (connection == CurrentTCPConnection)
                            {
                                for (int j = 0; j < bytes; j++)
                                {
                                    byte tmp_byte = buffer[j];
                                    ProcessNextByte(tmp_byte);
                                }
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        AddToLog(" TCP Error: " + e.Message.ToString());
                        DebugLineAdd("", "Packet RCV and Process Error", "", System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), DateTime.Now, "", "");

                        // Resets the assembler, as on the USB path, so a failing handler does not
                        // leave a half-built frame behind.
                        packet.Clear();
                        rcv_state = 0;
                    }
                    finally
                    {
                        ProcessTCPRequest(connection);
                    }
                },
                    OperationTCPFailure, connection);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Read failure handler. It logs the error code, closes the port if this was the chosen
        /// connection, and removes the connection and its label at the same index. For a connection
        /// not in the list, IndexOf gives -1, RemoveAt throws, and the catch only logs the error.
        /// </summary>
        void OperationTCPFailure(int error, object state)
        {
            try
            {
                AddToLog("TCP Error: " + error.ToString());
                XF.IConnection connection=(XF.IConnection)state;
                if (connection == CurrentTCPConnection)
                    PortClose();
                int ind = ConnList.IndexOf(connection);
                ConnList.RemoveAt(ind);
                RemoteAddrList.RemoveAt(ind);
                GetDeviceList();
            }
            catch(Exception e)
            {
                AddToLog("TCP Error: " + e.Message.ToString());
            }
        }

        void StartTCPListen()
        {
            try
            {
                
                XFnet = new XF.Network();
                // Listens on all local addresses at the TCPPort value and passes ProcessTCPRequest
                // as the handler for accepted connections.
                listener = XFnet.AcceptAsync(new IPEndPoint(IPAddress.Any, Convert.ToInt32(TCPPort.Value)), ProcessTCPRequest);
            }
            catch (Exception ex)
            {
                String msg = "Ошибка открытия TCP порта \n";
                AddToLog("Error: " + ex.Message.ToString());
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void StopTCPListen()
        {
            if (listener != null)
                listener.Dispose();
        }

        /// <summary>
        /// Connects to the selected entry. In network mode it finds the label in RemoteAddrList and
        /// makes that connection current. In USB mode it opens the device, resets the assembler and
        /// requests the debug state. On success both paths lock the selector, switch the button to
        /// image 2 and start table updates, and a green row records the connection.
        /// </summary>
        public void PortConnect()
        {
            if (StartTCPcheckBox.Checked == true)
            {
                try
                {
                    if (ComPortSelector.Text == "")
                    {
                        MessageBox.Show("Не выбрано устройство", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The label can disappear if its connection failed after the list was shown.
                    int ind = RemoteAddrList.IndexOf(ComPortSelector.Text);
                    if (ind == -1)
                    {
                        MessageBox.Show("Указанное устройство уже отключилось", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    CurrentTCPConnection = ConnList[ind];
                    // Sends the ASCII text CONNECT on the chosen connection; from this point only
                    // its bytes are parsed.
                    CurrentTCPConnection.WriteAsync(System.Text.Encoding.ASCII.GetBytes("CONNECT"));

                    isConnect = true;

                    ComPortSelector.Enabled = false;
                    UpdatePortList.Enabled = false;
                    ConnectButton.ImageIndex = 2;
                    ComPortReadTimer.Start();
                    UpdateTableCheckBox.Checked = true;
                }
                catch (Exception)
                {
                    return;
                }
            }
            else
            {
                AddToLog("USB Port Opening...");
                if (USBDeviceConnect())
                {
                    // Clears any partial frame left over from a previous session.
                    rcv_state = 0;
                    ComPortSelector.Enabled = false;
                    UpdatePortList.Enabled = false;
                    ConnectButton.ImageIndex = 2;
                    ComPortReadTimer.Start();
                    UpdateTableCheckBox.Checked = true;
                    request_debug_state();
                }
                else
                    return;
            }
            DebugLineAdd("", "TERMINAL "+ComPortSelector.Text+" CONNECTED", "", System.Drawing.Color.Black, System.Drawing.Color.FromArgb(0, 255, 0), DateTime.Now, "", "");
        }

        /// <summary>
        /// The button's image index serves as the connection state, with 1 meaning disconnected. A
        /// manual disconnect turns autoconnect off so the timer does not reconnect straight away.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            if (ConnectButton.ImageIndex == 1)
            {
                PortConnect();
            }
            else
            {
                autoconnectCB.Checked = false;
                PortClose();
            }
        }

        /// <summary>
        /// Checks the CRC of a type 1 frame and passes the frame to the Tools form if one is open;
        /// it runs on the receiving thread.
        /// </summary>
        private void UserDataProcess(List<byte> packet)
        {
            if (crc_check(packet) == false)
            {
                string mess = "";
                for (int i = 0; i < packet.Count; i++)
                    mess = mess + packet[i].ToString("x2") + " ";
                DebugLineAdd("", "UPacket CRC Error", mess, System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), DateTime.Now, "", "");
                AddToLog("UPacket CRC Error \r\n");
                CRCErrorCount++;
                return;
            }
            if (ConfigForm != null)
                ConfigForm.ProcessUserData(packet);
        }

        /// <summary>
        /// Builds a signed 16-bit value from little-endian bytes. The cast wraps, so 00 80 gives
        /// -32768 and FF 7F gives 32767.
        /// </summary>
        public static short getShortFromLI(byte b0, byte b1)
        {
            return (short)(b0 + (b1 << 8));
        }

        private delegate void DebugDataProcessCallback(List<byte> packet, DateTime time);
        /// <summary>
        /// Decodes one type 2 debug frame, whether live, rebuilt from UDP or replayed, into a table
        /// row through DebugLineAdd. Byte 2 is the debug kind, bytes 3–4 the length L, byte 5 the
        /// task, the payload starts at byte 6, and the CRC is at L+3. Kinds 0x10 to 0x1B are
        /// handled; any other kind produces no row.
        /// </summary>
        public void DebugDataProcess(List<byte> packet, DateTime time)
        {
            // Packets read on the USB or TCP worker thread set this form's labels and charts: they are handled on its own thread.
            if (this.InvokeRequired)
            {
                DebugDataProcessCallback d = new DebugDataProcessCallback(DebugDataProcess);
                this.Invoke(d, new object[] { packet, time });
                return;
            }
            Color color = System.Drawing.Color.White;
            AllPacketsCount++;
            packets_in_minute++;
            // Frames that fail the CRC still count toward the packet totals above.
            if (crc_check(packet) == false)
            {
                string mess = "";
                for (int i = 0; i < packet.Count; i++)
                    mess = mess + packet[i].ToString("x2") + " ";
                DebugLineAdd("", "CRC Error", mess, System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), time, "", "");
                AddToLog("CRC Error \r\n");
                CRCErrorCount++;
                return;
            }
            
            // An unknown task byte leaves the task column empty and the row white.
            string prefix = "";
            //Debug id

            if (packet[2] == 0x15)
            {
                // Kind 0x15 reports a device buffer overflow and is counted separately; nothing
                // else in the frame is read.
                DebugLineAdd("", "Error - buffer overflow", "", System.Drawing.Color.Black, System.Drawing.Color.FromArgb(255, 215, 215), time, "", "");
                AddToLog("buffer overflow");
                OverflowErrorCount++;
                return;
            }
            //Debug task
            switch (packet[5])
            {
                case 0x01:
                    prefix = "MASTER";
                    color = MASTERColor;
                    break;
                case 0x02:
                    prefix = "GSM";
                    color = GSMColor;
                    break;
                case 0x03:
                    prefix = "GPS";
                    color = GPSColor;
                    break;
                case 0x04:
                    prefix = "IO";
                    color = IOColor;
                    break;
                case 0x05:
                    prefix = "BB";
                    color = BBColor;
                    break;
                case 0x06:
                    prefix = "Serial0";
                    color = Serial0Color;
                    break;
                case 0x07:
                    prefix = "Serial1";
                    color = Serial1Color;
                    break;
                case 0x08:
                    prefix = "Serial2";
                    color = Serial2Color;
                    break;
                case 0x09:
                    prefix = "Serial3";
                    color = Serial3Color;
                    break;
                case 0x0A:
                    prefix = "USER";
                    color = USERColor;
                    break;
            }

            //Debug packet length
            int length = (packet[3] * 256 + packet[4]);
            // Kind 0x11: byte 6 is the length n of a caption starting at byte 7, and the text
            // after it runs up to the CRC, L-4-n bytes. For example, with L=12 and n=3, the
            // caption is bytes 7–9, the text bytes 10–14 and the CRC byte 15. A caption too long
            // for L drops the frame.
            if (packet[2] == 0x11)
            {
                int len = packet[6];
                if (len + 4 > length)
                    return;

                string prefix_str = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7, len);
                string content = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7+len, length-7-len+3);
                // т.к. текст может быть многострочным, то заменяем перевод каретки на пробелы
                content = content.Replace("\r", " ");
                content = content.Replace("\n", " ");
                DebugLineAdd(prefix, prefix_str, content, System.Drawing.Color.Black, color, time, "", "");

                return;
            }
            //Debug message
            if (packet[2] == 0x10)
            {
                int id=packet[6]*256+packet[7];
                string msg=Msg_id_to_string(id);
                string content = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 8, length-5);
                if (prefix == "Serial0" && msg == "DBGID_TX" && Serial0 != null)
                    Serial0.AddString("Tx: ", content);
                if (prefix == "Serial0" && msg == "DBGID_RX" && Serial0 != null)
                    Serial0.AddString("Rx: ", content);
                if (prefix == "Serial1" && msg == "DBGID_TX" && Serial1 != null)
                    Serial1.AddString("Tx: ", content);
                if (prefix == "Serial1" && msg == "DBGID_RX" && Serial1 != null)
                    Serial1.AddString("Rx: ", content);
                if (prefix == "Serial2" && msg == "DBGID_TX" && Serial2 != null)
                    Serial2.AddString("Tx: ", content);
                if (prefix == "Serial2" && msg == "DBGID_RX" && Serial2 != null)
                    Serial2.AddString("Rx: ", content);
                if (prefix == "Serial3" && msg == "DBGID_TX" && Serial3 != null)
                    Serial3.AddString("Tx: ", content);
                if (prefix == "Serial3" && msg == "DBGID_RX" && Serial3 != null)
                    Serial3.AddString("Rx: ", content);
                // т.к. текст может быть многострочным, то заменяем перевод каретки на пробелы
                content = content.Replace("\r", " ");
                content = content.Replace("\n", " ");
                // The message name is also passed as msg_id, so DebugLineAdd can add user-log
                // notes for known names.
                DebugLineAdd(prefix, msg, content, System.Drawing.Color.Black, color, time, msg, "");
                return;
            }
            if (packet[2] == 0x12)//Raw bytes array with debug id
            {
                // Same id layout as kind 0x10, but the payload is shown as space-separated hex.
                string msg = Msg_id_to_string(packet[6] * 256 + packet[7]);
                string data = "";
                for (int i = 0; i < length - 5; i++)
                    data = data + packet[i + 8].ToString("x2") + " ";
                DebugLineAdd(prefix, msg, data, System.Drawing.Color.Black, color, time, msg, "");
                return;
            }
            // Kind 0x13: a typed value. Byte 6 is the length n of a type name starting at byte 7,
            // and the value follows it. GPS records go to ParseGPS, the ASI and axis types are
            // scaled and update the min/max labels, and any other type is shown as hex.
            if (packet[2] == 0x13)
            {
                int len = packet[6];
                if (len + 7 > packet.Count)
                    return;
                string type = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7, len);
                string data = "";
                if (type == "GPS")
                {
                    data = ParseGPS(packet.GetRange(7 + len, length - 7 - len + 3));
                }
                else if (type == "ASI15")
                {
                    byte l = packet[7 + len];
                    byte h = packet[8 + len];
                    byte l1 = packet[9 + len];
                    byte h1 = packet[10 + len];

                    // ASI values are unsigned: (h*256+l)*5/32768, so l=00 and h=40 give 2.5. Only
                    // asi0 feeds the extremes.
                    double asi0 = (((h * 256) + l) * 5.0) / 32768.0;
                    double asi1 = (((h1 * 256) + l1) * 5.0) / 32768.0;
                    data = l.ToString("x2") + " " + h.ToString("x2") + " " + l1.ToString("x2") + " " + h1.ToString("x2") + " asi0=" + asi0.ToString("0.000000") + " asi1=" + asi1.ToString("0.000000");

                    if (maxASI < asi0)
                    {
                        maxASI = asi0;
                        ASI_label.Text = "maxASI - " + asi0.ToString("0.00");
                    }
                    if (minASI > asi0)
                    {
                        minASI = asi0;
                        minASIlabel.Text = "minASI - " + asi0.ToString("0.00");
                    }
                }
                else if (type == "X AXIS")
                {
                    byte l = packet[7 + len];
                    byte h = packet[8 + len];
                    byte l1 = packet[9 + len];
                    byte h1 = packet[10 + len];

                    // Axis readings are signed and scaled by the ACC limit box, 24 by default: 00
                    // 40 gives 12.0 and 00 80 gives -24.0. The first value feeds the minimum and
                    // the second the maximum.
                    double x0 = (getShortFromLI(l,h) * (double)accMaxValue.Value) / 32768.0;
                    double x1 = (getShortFromLI(l1,h1) * (double)accMaxValue.Value) / 32768.0;
                    data = l.ToString("x2") + " " + h.ToString("x2") + " " + l1.ToString("x2") + " " + h1.ToString("x2") + " minx=" + x0.ToString("0.000000") + " maxx=" + x1.ToString("0.000000");
                    if (maxX < x1)
                    {
                        maxX = x1;
                        maxXLabel.Text = "maxX - " + x1.ToString("0.00");
                    }
                    if (minX > x0)
                    {
                        minX = x0;
                        minXlbl.Text = "minX - " + x0.ToString("0.00");
                    }
                    
                }
                else if (type == "Y AXIS")
                {
                    byte l = packet[7 + len];
                    byte h = packet[8 + len];
                    byte l1 = packet[9 + len];
                    byte h1 = packet[10 + len];

                    double y0 = (getShortFromLI(l, h) * (double)accMaxValue.Value) / 32768.0;
                    double y1 = (getShortFromLI(l1, h1) * (double)accMaxValue.Value) / 32768.0;
                    data = l.ToString("x2") + " " + h.ToString("x2") + " " + l1.ToString("x2") + " " + h1.ToString("x2") + " miny=" + y0.ToString("0.000000") + " maxy=" + y1.ToString("0.000000");
                    if (maxY < y1)
                    {
                        maxY = y1;
                        maxYLabel.Text = "maxY - " + y1.ToString("0.00");
                    }
                    if (minY > y0)
                    {
                        minY = y0;
                        minYlbl.Text = "minY - " + y0.ToString("0.00");
                    }
                }
                else if (type == "Z AXIS")
                {
                    byte l = packet[7 + len];
                    byte h = packet[8 + len];
                    byte l1 = packet[9 + len];
                    byte h1 = packet[10 + len];

                    double z0 = (getShortFromLI(l, h) * (double)accMaxValue.Value) / 32768.0;
                    double z1 = (getShortFromLI(l1, h1) * (double)accMaxValue.Value) / 32768.0;
                    data = l.ToString("x2") + " " + h.ToString("x2") + " " + l1.ToString("x2") + " " + h1.ToString("x2") + " minz=" + z0.ToString("0.000000") + " maxz=" + z1.ToString("0.000000");
                    if (maxZ < z1)
                    {
                        maxZ = z1;
                        maxZLabel.Text = "maxZ - " + z1.ToString("0.00");
                    }
                    if (minZ > z0)
                    {
                        minZ = z0;
                        minZlbl.Text = "minZ - " + z0.ToString("0.00");
                    }
                }
                else if (type == "AXIS")
                {
                    byte l0 = packet[7 + len];
                    byte h0 = packet[8 + len];
                    byte l1 = packet[9 + len];
                    byte h1 = packet[10 + len];
                    byte l2 = packet[11 + len];
                    byte h2 = packet[12 + len];
                    // AXIS packs three signed little-endian values scaled to ±1, without the ACC
                    // limit; 00 40 gives 0.5.
                    Int16 i16x = BitConverter.ToInt16(new byte[2] { l0, h0 }, 0);
                    Int16 i16y = BitConverter.ToInt16(new byte[2] { l1, h1 }, 0);
                    Int16 i16z = BitConverter.ToInt16(new byte[2] { l2, h2 }, 0);
                    double x = i16x / 32768.0;
                    double y = i16y / 32768.0;
                    double z = i16z / 32768.0;

                    data = l0.ToString("x2") + " " + h0.ToString("x2") + " " + l1.ToString("x2") + " " + h1.ToString("x2") + " " + l2.ToString("x2") + " " + h2.ToString("x2") + " x=" + x.ToString("0.000000") + " y=" + y.ToString("0.000000") + " z=" + z.ToString("0.000000");
                }
                else
                {
                    for (int i = 0; i < length - 7 - len+3; i++)
                        data = data + packet[i + 7 + len].ToString("x2") + " ";
                }
                DebugLineAdd(prefix, type, data, System.Drawing.Color.Black, color, time, "", "");
                return;
            }

            // signal
            if (packet[2] == 0x14)
            {
                string com = "SIG_CMD";
                string arg="";

                // The signal id is little-endian in bytes 6–7 and named from sigid.txt. For ids 19
                // and 20, the 32-bit little-endian argument in bytes 8–11 is itself a signal id
                // and is shown by name. Otherwise the argument is shown as hex from byte 11 down
                // to byte 8.
                int SigID = packet[7] * 256 + packet[6];
                string sig = Sig_id_to_string(SigID);
                if (SigID == 19 || SigID == 20)
                {
                    uint argNum = (uint)(packet[11] * 256 * 256 * 256 + packet[10] * 256 * 256 + packet[9] * 256 + packet[8]);
                    arg = Sig_id_to_string((int)argNum);
                } else
                    arg = packet[11].ToString("x2") + packet[10].ToString("x2") + packet[9].ToString("x2") + packet[8].ToString("x2");

                // A length over 9 appends bytes 12–15 as hex, in stream order.
                if (length > 9)
                    arg = arg + " : " + packet[12].ToString("x2") + packet[13].ToString("x2") + packet[14].ToString("x2") + packet[15].ToString("x2");

                // The signal name is passed as sig_id, so DebugLineAdd can add user-log notes for
                // known signals.
                DebugLineAdd(prefix, com, sig + " : " + arg, System.Drawing.Color.Black, color, time, "", sig);
                return;
            }

            // Kind 22: a named number. A 1-, 2- or 4-byte payload after the big-endian message id
            // is read as unsigned little-endian and shown in decimal; other sizes are shown as
            // hex. For example, L=7 means 2 bytes, and 10 27 shows as 10000.
            if (packet[2] == 22)
            {
                string com = Msg_id_to_string(packet[6] * 256 + packet[7]);
                string data = "";
                if (length-5 == 1)
                    data += packet[8].ToString();
                else if(length-5 == 2)
                    data += (packet[8] + packet[9]*256).ToString();
                else if (length - 5 == 4)
                    data += (packet[8] + packet[9] * 256 + packet[10] * 256 * 256 + packet[11] * 256 * 256 * 256).ToString();
                else
                    for (int i = 0; i < (length - 5); i++)
                        data = data + packet[i + 8].ToString("x2") + " ";   
                DebugLineAdd(prefix, com, data, System.Drawing.Color.Black, color, time, com, "");
                return;
            }

            // Kind 23: a type name as in 0x13, then an unsigned value of L-4-n bytes at offset
            // n+7. Sizes 1, 2 and 4 are assembled little-endian, size 8 goes through BitConverter
            // in the platform's byte order, size 0 shows "0", and any other size is shown as hex.
            if (packet[2] == 23)
            {
                int len = packet[6];
                if (len + 7 > packet.Count)
                    return;
                string type = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7, len);
                string data = "";
                int packet_len = length-7-len+3;
                int offset = len + 4 + 3;
                UInt64 val;
                if (packet_len == 0)
                    data = "0";
                else if (packet_len == 8)
                {
                    val = BitConverter.ToUInt64(packet.ToArray(), offset);
                    data += val.ToString();
                }
                else if (packet_len == 4)
                {
                    val = Convert.ToUInt32(packet[offset + 3])*256*256*256 + Convert.ToUInt32(packet[offset + 2])*256*256 + Convert.ToUInt32(packet[offset+1])*256 + Convert.ToUInt32(packet[offset]);
                    data += val.ToString();
                }
                else if (packet_len == 2)
                {
                    val = Convert.ToUInt32(packet[offset]) + Convert.ToUInt32(packet[offset + 1])*256;
                    data += val.ToString();
                }
                else if (packet_len == 1)
                {
                    val = Convert.ToUInt32(packet[offset]);
                    data += val.ToString();
                }
                else
                    for (int i = 0; i < packet_len; i++)
                        data = data + packet[i + offset].ToString("x2") + " ";
                DebugLineAdd(prefix, type, data, System.Drawing.Color.Black, color, time, "", "");
                return;
            }
            // Kind 24: same layout but signed. Sizes 2 and 4 go through BitConverter, size 1 is
            // shown unsigned, and sizes other than 0, 1, 2 and 4 leave the value empty.
            if (packet[2] == 24)
            {
                int len = packet[6];
                if (len + 7 > packet.Count)
                    return;
                string type = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7, len);
                string data = "";
                int packet_len = length-7-len+3;
                int offset = len + 4 + 3;
                int val = 0;
                if (packet_len == 0)
                    data = "0";
                else if (packet_len == 1)
                {
                    val = packet[offset];
                    data += val.ToString();
                }
                else if (packet_len == 2)
                {
                    val = BitConverter.ToInt16(packet.ToArray(), offset);
                    data += val.ToString();
                }
                else if (packet_len == 4)
                {
                    val = BitConverter.ToInt32(packet.ToArray(), offset);
                    data += val.ToString();
                }
                DebugLineAdd(prefix, type, data, System.Drawing.Color.Black, color, time, "", "");
                return;
            }
            // Kind 25: the payload is read as consecutive signed 16-bit values, each followed by a
            // comma.
            if (packet[2] == 25)
            {
                int len = packet[6];
                if (len + 7 > packet.Count)
                    return;
                string type = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7, len);
                string data = "";
                int packet_len = length-7-len+3;
                int offset = len + 4 + 3;
                for (int i = offset; i < offset + packet_len; i += 2)
                    data += BitConverter.ToInt16(packet.ToArray(), i).ToString() + ",";
                DebugLineAdd(prefix, type, data, System.Drawing.Color.Black, color, time, "", "");
                return;
            }
            // Kind 26: the payload is read as consecutive signed 32-bit values, each followed by a
            // comma.
            if (packet[2] == 26)
            {
                int len = packet[6];
                if (len + 7 > packet.Count)
                    return;
                string type = System.Text.Encoding.GetEncoding(1251).GetString(packet.ToArray(), 7, len);
                string data = "";
                int packet_len = length-7-len+3;
                int offset = len + 4 + 3;
                for (int i = offset; i < offset + packet_len; i += 4)
                    data += BitConverter.ToInt32(packet.ToArray(), i).ToString() + ",";
                DebugLineAdd(prefix, type, data, System.Drawing.Color.Black, color, time, "", "");
                return;
            }

            // Kind 27: chart samples. Bytes 6–7 hold the big-endian chart id, bytes 8–11 a device
            // timer in milliseconds, and bytes 12 up to the CRC the samples passed to
            // addInfoToChart. The whole frame is also appended as hex to a ChartsLog file named
            // after the device time base.
            if (packet[2] == 27)
            {
                try
                {
                    string data = "";
                    List<byte> dt = new List<byte>();
                    // Collects the hex of all L+4 frame bytes, and the sample bytes from index 12
                    // up to, but not including, the CRC.
                    for (int i = 0; i < length + 4; i++)
                    {
                        data = data + packet[i].ToString("x2");
                        if (i >= 12 && i < length + 3)
                            dt.Add(packet[i]);
                    }
                    data += "\r\n";

                    int cid = packet[6] * 256 + packet[7];
                    string cname = getChartName(cid);
                    string datacontent = "";
                    for (int i = 0; i < length - 5; i++)
                        datacontent = datacontent + packet[i + 8].ToString("x2") + " ";
                    DebugLineAdd(prefix, cname, datacontent, System.Drawing.Color.Black, color, time, cname, "");
                    // Process chart here
                    byte[] buffer = packet.ToArray();
                    // Device timer in milliseconds, read by BitConverter from frame index 8.
                    int timer_diff = BitConverter.ToInt32(buffer, 8);
                    // The first chart packet of a connection anchors the device timer. If it says
                    // 5000 ms and arrives at 12:00:10, timer zero maps to 12:00:05, so a later
                    // record at 7000 ms starts at 12:00:12.
                    if (connectionDeviceTime == DateTime.MinValue)
                        connectionDeviceTime = DateTime.Now.AddMilliseconds(-timer_diff);
                    File.AppendAllText(Application.StartupPath + string.Format("\\ChartsLog\\{0}.log", connectionDeviceTime.ToString("yyyy_MM_dd_HH_mm_ss")), data);
                    DateTime record_start_time = connectionDeviceTime.AddMilliseconds(timer_diff);
                    addInfoToChart(cid, record_start_time, dt);
                }
                catch (Exception ex)
                {
                    AddToLog(ex.ToString());
                }

                return;
            }
        }

        /// <summary>
        /// Splits a chart record into rows of signed 16-bit samples, one per curve in chart order,
        /// and stamps row k at timestamp + k·period_ms. Each row goes to the curves' point lists
        /// and to a per-chart CSV. For example, two curves, a 10 ms period and 8 bytes give two
        /// rows, at t and t+10 ms. Unknown chart ids are logged and ignored. A trailing partial row
        /// throws in BitConverter and is logged after the full rows were stored.
        /// </summary>
        public void addInfoToChart(int chart_id, DateTime timestamp, List<Byte> data)
        {
            try
            {
                chartParams p = (chartParams)chartsConfigs[chart_id];
                if (p == null)
                {
                    AddToLog("Не найдены параметры графика. id=" + chart_id);
                    return;
                }
                if (ConfigForm != null)
                {
                    // Each curve label is added once, checked, to the Tools form's legend list,
                    // the first time data for it arrives.
                    for (int i = 0; i < p.charts.Count; i++)
                        if (!added_legend.Contains(p.charts[i].label))
                        {
                            added_legend.Add(p.charts[i].label);
                            ConfigForm.graphCurvescheckedListBox.Items.Add(p.charts[i].label, true);
                        }
                }
                int num_charts = p.charts.Count;
                int left = 0;
                DateTime cur_time = timestamp;
                long period = p.period_ms;
                // A header line with the record's start time precedes its rows in the CSV.
                File.AppendAllText(Application.StartupPath + string.Format("\\ChartsLog\\debug_{0}_{1}.csv", connectionDeviceTime.ToString("yyyy_MM_dd_HH_mm_ss"), chart_id), "[" + cur_time.ToString("dd.MM.yyyy HH:mm:ss.fff") + "]\r\n");
                while (left < data.Count)
                {
                    string list = "[" + cur_time.ToString("dd.MM.yyyy HH:mm:ss.fff") + "]";
                    for (int i = 0; i < num_charts; i++)
                    {
                        int point = BitConverter.ToInt16(data.ToArray(), left);
                        p.charts[i].points.Add(new chartPoint(cur_time, point));
                        if (list == "")
                            list = point.ToString();
                        else
                            list += "," + point.ToString();
                        left += 2;
                    }
                    cur_time = cur_time.AddMilliseconds(period);
                    try
                    {
                        File.AppendAllText(Application.StartupPath + string.Format("\\ChartsLog\\debug_{0}_{1}.csv", connectionDeviceTime.ToString("yyyy_MM_dd_HH_mm_ss"), chart_id), list + "\r\n");
                    }
                    catch (Exception ex)
                    {
                        AddToLog(ex.ToString());
                    }
                }
                chartsConfigs[chart_id] = p;
            }
            catch(Exception ex)
            {
                AddToLog(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the comma-joined curve labels for a chart id, or "Unknown chart" when the id was
        /// not in charts.cfg.
        /// </summary>
        public string getChartName(int chart_id)
        {
            if (!chartsNames.ContainsKey(chart_id))
                return "Unknown chart";
            return chartsNames[chart_id].ToString();
        }

        /// <summary>
        /// Decodes a fixed 70-byte GPS record into semicolon-separated fields, in record order.
        /// Floats sit at offsets 0, 4, 8, 12, 16, 20, 30, 34, 39, 48, 52, 56, 62 and 66. 16-bit
        /// values sit at 24, 26, 28 and 60, single characters at 38 and 47, and a 32-bit date at
        /// 43. Offset 26 prints as no fix, 2D or 3D for values 1–3 and is omitted otherwise. A GPX
        /// track point is logged too, and a short record returns "error parse".
        /// </summary>
        public string ParseGPS(List<byte> packet)
        {
            try
            {
                string s = "";
                s += BitConverter.ToSingle(packet.GetRange(0, 4).ToArray(), 0).ToString() + ";";
                string lat = BitConverter.ToSingle(packet.GetRange(0, 4).ToArray(), 0).ToString();
                // Commas become dots so the GPX attributes stay numeric even where the current
                // culture writes decimals with a comma.
                lat = lat.Replace(",", ".");
                s += BitConverter.ToSingle(packet.GetRange(4, 4).ToArray(), 0).ToString() + ";";
                string lon = BitConverter.ToSingle(packet.GetRange(4, 4).ToArray(), 0).ToString();
                lon = lon.Replace(",", ".");
                s += BitConverter.ToSingle(packet.GetRange(8, 4).ToArray(), 0).ToString() + ";";
                this_speed = BitConverter.ToSingle(packet.GetRange(8, 4).ToArray(), 0);
                s += BitConverter.ToSingle(packet.GetRange(12, 4).ToArray(), 0).ToString() + ";";
                string elevation = BitConverter.ToSingle(packet.GetRange(12, 4).ToArray(), 0).ToString();
                elevation = elevation.Replace(",", ".");
                s += BitConverter.ToSingle(packet.GetRange(16, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(20, 4).ToArray(), 0).ToString() + ";";
                string utc_time = BitConverter.ToSingle(packet.GetRange(20, 4).ToArray(), 0).ToString();
                // Time and date digits are left-padded to six, so hhmmss and ddmmyy keep fixed
                // positions; for example, time 93015 becomes 093015 and is read as 09:30:15.
                while (utc_time.Length < 6)
                    utc_time = "0" + utc_time;
                s += BitConverter.ToInt16(packet.GetRange(24, 2).ToArray(), 0).ToString() + ";";
                switch (BitConverter.ToInt16(packet.GetRange(26, 2).ToArray(), 0))
                {
                    case 1:
                        s += "no fix;";
                        break;
                    case 2:
                        s += "2D;";
                        break;
                    case 3:
                        s += "3D;";
                        break;
                }
                s += BitConverter.ToInt16(packet.GetRange(28, 2).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(30, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(34, 4).ToArray(), 0).ToString() + ";";
                s += Convert.ToChar(packet[38]).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(39, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToUInt32(packet.GetRange(43, 4).ToArray(), 0).ToString() + ";";
                string utc_date = BitConverter.ToUInt32(packet.GetRange(43, 4).ToArray(), 0).ToString();
                while (utc_date.Length < 6)
                    utc_date = "0" + utc_date;
                s += Convert.ToChar(packet[47]).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(48, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(52, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(56, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToInt16(packet.GetRange(60, 2).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(62, 4).ToArray(), 0).ToString() + ";";
                s += BitConverter.ToSingle(packet.GetRange(66, 4).ToArray(), 0).ToString();

                // Reorders ddmmyy into 20yy-mm-dd and hhmmss into hh:mm:ss with a Z suffix, for
                // the GPX time element.
                string date = "20" + utc_date[4] + utc_date[5] + "-" + utc_date[2] + utc_date[3] + "-" + utc_date[0] + utc_date[1] + "T" +
                              utc_time[0] + utc_time[1] + ":" + utc_time[2] + utc_time[3] + ":" + utc_time[4] + utc_time[5] + "Z";
                string v = string.Format("<trkpt lat=\"{0}\" lon=\"{1}\"><ele>{2}</ele><time>{3}</time></trkpt>",
                    lat, lon, elevation, date);
                AddToGPX(v);

                return s;
            }
            catch (Exception ex)
            {
                AddToLog(ex.ToString());
                return "error parse";
            }
        }

        private string Msg_id_to_string(int id)
        {
            if (id == 0)
                return "0";
            else
            {
                string id_str = id.ToString();
                if (msgid_list.Count >= id)
                    id_str = msgid_list[id - 1];
                if (id_str == "UNUSED")
                    id_str += " id = " + id.ToString();
                return id_str;
            }
        }
        /// <summary>
        /// Same lookup as Msg_id_to_string, but against sigid.txt for signal ids.
        /// </summary>
        private string Sig_id_to_string(int id)
        {
            if (id == 0)
                return "0";
            else
            {
                string id_str = id.ToString();
                if (sigid_list.Count >= id)
                    id_str = sigid_list[id - 1];
                if (id_str == "UNUSED")
                    id_str += " id = " + id.ToString();
                return id_str;
            }
        }
        private delegate void DebugStateProcessCallback(List<byte> packet);
        /// <summary>
        /// Shows a type 3 state frame on the UI thread. Byte 2 goes to the version label, byte 3
        /// selects the output interface, and bytes 4–23 hold ten task/level pairs. A frame that
        /// fails the CRC is dropped without a row.
        /// </summary>
        private void DebugStateProcess(List<byte> packet)
        {
            if (this.InvokeRequired)
            {
                DebugStateProcessCallback d = new DebugStateProcessCallback(DebugStateProcess);
                this.Invoke(d, new object[] { packet });
            }
            else
            {
                if (crc_check(packet) == false)
                {
                    return;
                }
                DebugTaskList.Items.Clear();
                DebugVerLabel.Text = packet[2].ToString();
                // Interface codes 0–3, 10, 11 and 255 map in order to the seven selector entries,
                // the inverse of the mapping in SetDebugIfButton_Click. Any other code leaves the
                // selection as it was.
                switch (packet[3])
                {
                    case 0:
                        DebugIfBox.SelectedIndex = 0;
                        break;
                    case 1:
                        DebugIfBox.SelectedIndex = 1;
                        break;
                    case 2:
                        DebugIfBox.SelectedIndex = 2;
                        break;
                    case 3:
                        DebugIfBox.SelectedIndex = 3;
                        break;
                    case 10:
                        DebugIfBox.SelectedIndex = 4;
                        break;
                    case 11:
                        DebugIfBox.SelectedIndex = 5;
                        break;
                    case 255:
                        DebugIfBox.SelectedIndex = 6;
                        break;
                }
                try
                {
                    // Pairs with a zero task or a zero level are skipped. Task numbers count from
                    // 1 into TaskList. An index outside either list throws, and the catch stops
                    // adding the remaining pairs.
                    for (int i = 4; i < 23; i += 2)
                    {
                        if (packet[i] != 0 && packet[i + 1] != 0)
                        {
                            DebugTaskList.Items.Add(TaskList.Items[packet[i] - 1].ToString() + "-" + DebugLevelList.Items[packet[i + 1]].ToString());
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs a reflected CRC-8 over the whole frame, including its last byte: polynomial
        /// x^8+x^5+x^4+1, initial value 0, shifting right and xoring 0x8C. That last byte is the
        /// CRC of the bytes before it, so a sound frame leaves the register at 0.
        /// </summary>
        private bool crc_check(List<byte> packet)
        {
            byte crc = 0;
            for (int j = 0; j < packet.Count; j++)
            {
                crc ^= packet[j];
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 1) > 0)
                        crc = (byte)((crc >> 1) ^ 0x8C);
                    else
                        crc >>= 1;
                }
            }
            if (crc == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same CRC as crc_check, but the result is returned instead of compared. It is appended as
        /// the last byte of every outgoing frame and of every rebuilt UDP frame.
        /// </summary>
        public byte crc_calculate(List<byte> packet)
        {
            byte crc = 0;
            for (int j = 0; j < packet.Count; j++)
            {
                crc ^= packet[j];
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 1) > 0)
                        crc = (byte)((crc >> 1) ^ 0x8C);
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }


        private delegate void addToUserLogCallback(string msg);
        /// <summary>
        /// Adds a timestamped line to the Tools form's user log on the UI thread; callers check
        /// ConfigForm for null first.
        /// </summary>
        private void addToUserLog(string msg)
        {
            if (this.InvokeRequired)
            {
                addToUserLogCallback d = new addToUserLogCallback(addToUserLog);
                this.Invoke(d, new object[] { msg });
            }
            else
            {
                ConfigForm.UserLogLB.Items.Add("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + msg);
            }
        }

        /// <summary>
        /// Running time counter that zm_process assigns to each stored sample.
        /// </summary>
        long this_utc = 0;

        /// <summary>
        /// Turns a message of space-separated hex byte pairs into signed 16-bit values scaled by
        /// 24/32768. A value is stored, with a roll flag of 3 or 0 and the current this_utc, only
        /// while this_utc exceeds 100000, and each stored sample advances this_utc by 10. The
        /// number of fields must be even.
        /// </summary>
        private void zm_process(List<double> mass, List<double> roll, List<long> utc, string data, bool it_roll)
        {
            string data_trimmed = data.Trim();
            string[] data_trimmed_splited = data_trimmed.Split(' ');
            for (int i = 0; i < data_trimmed_splited.Length; i += 2)
            {
                byte buf0 = Convert.ToByte(data_trimmed_splited[i + 0], 16);
                byte buf1 = Convert.ToByte(data_trimmed_splited[i + 1], 16);
                short buf = (short)(buf0 + (buf1 << 8));

                double t = 0;
                t = (double)(buf * 24.0) / 32768.0;
                if (this_utc > 100000)
                {
                    mass.Add(t);
                    if (it_roll)
                        roll.Add(3);
                    else
                        roll.Add(0);
                    utc.Add(this_utc);
                    this_utc += 10;
                }

            }
        }

        /// <summary>
        /// Turns space-separated little-endian hex pairs into scaled values: ASI by 5/32768, the
        /// others by 24/32768. For example, "00 40" adds 2.5 or 12.0.
        /// </summary>
        private void cfc60_process(List<double> values, string data, bool asi)
        {
            string data_trimmed = data.Trim();
            string[] data_trimmed_splited = data_trimmed.Split(' ');
            for (int i = 0; i < data_trimmed_splited.Length; i += 2)
            {
                byte buf0 = Convert.ToByte(data_trimmed_splited[i + 0], 16);
                byte buf1 = Convert.ToByte(data_trimmed_splited[i + 1], 16);
                short buf = (short)(buf0 + (buf1 << 8));

                double value;
                if (asi)
                    value = (buf * 5.0) / 32768.0;
                else
                    value = (buf * 24.0) / 32768.0;

                values.Add(value);
            }
        }

        /// <summary>
        /// Curve labels already added to the Tools form's legend list, so each label is added only
        /// once.
        /// </summary>
        public List<string> added_legend = new List<string>();

        private delegate void DebugLineAddCallback(string task, string type, string msg, Color textColor, Color backColor, DateTime now, string msg_id, string sig_id);

        /// <summary>
        /// Turns one decoded message into side effects and a queued row, on the UI thread. It
        /// writes readable notes for known message and signal names and picks the background color.
        /// It feeds CAN, CFC60, self-test and factory-test results into the Tools form and pushes
        /// XYZ samples to the chart and CSV. Finally it appends a msgrow to DebugRows, unless a
        /// branch returned early.
        /// </summary>
        private void DebugLineAdd(string task, string type, string msg, Color textColor, Color backColor, DateTime now, string msg_id, string sig_id)
        {
            if (this.InvokeRequired)
            {
                DebugLineAddCallback d = new DebugLineAddCallback(DebugLineAdd);
                this.Invoke(d, new object[] { task, type, msg, textColor, backColor, now, msg_id, sig_id });
                return;
            }

            if (ConfigForm != null)
            {
                // A SEND DATA LEN row becomes a user-log note giving the byte count.
                if (type == "SEND DATA LEN") addToUserLog("Попытка передачи на сервер - " + msg + " байт");
            }

            // Error-code messages carry the code as their message text. Each known code gets its
            // own note, and codes not listed produce no note, except under GSM init errors.
            if ((ConfigForm != null) && (msg_id != ""))
            {
                switch (msg_id)
                {
                    case ".GPRS_INIT":
                        addToUserLog("Инициализация GPRS");
                        break;
                    case ".GSM_INIT":
                        addToUserLog("Старт инициализации GSM модуля");
                        break;
                    case ".GSM_INIT_ERROR":
                        switch (msg)
                        {
                            case "0":
                                addToUserLog("GSM модуль инициализирован успешно");
                                break;
                            case "3":
                                addToUserLog("GSM модуль неисправен");
                                break;
                            case "15":
                                addToUserLog("SIM карта не обнаружена");
                                break;
                            case "17":
                                addToUserLog("Ошибка при вводе PIN кода");
                                break;
                            case "100":
                                addToUserLog("Ошибка установки параметров усиления динамика");
                                break;
                            case "101":
                                addToUserLog("Ошибка установки параметров чувствительности микрофона");
                                break;
                            default:
                                addToUserLog("GSM модуль не ответил на команду, код ошибки - "+msg);
                                break;
                        }
                        break;
                    case ".TCP_INIT":
                        addToUserLog("Старт инициализации TCP соединения с сервером");
                        break;
                    case ".TCP_INIT_ERROR":
                        switch (msg)
                        {
                            case "0":
                                addToUserLog("TCP соединения с сервером установлено успешно");
                                break;
                            case "94":
                                addToUserLog("Произошла ошибка DNS (определения IP адреса по URL)");
                                break;
                            case "407":
                                addToUserLog("GSM модуль перезагрузился");
                                break;
                            case "320":
                                addToUserLog("При установлении TCP соединения поулчена ошибка CME ERROR");
                                break;
                            case "96":
                                addToUserLog("Вышел таймаут ожидания соединения с сервером, соединение не установлено.");
                                break;
                        }
                        break;
                    case ".GPRS_INIT_ERROR":
                        switch (msg)
                        {
                            case "96":
                                addToUserLog("Вышел таймаут ожидания открытия GPRS сессии.");
                                break;
                            case "407":
                                addToUserLog("GSM модуль перезагрузился");
                                break;
                            case "408":
                                addToUserLog("GSM модуль перезагрузился");
                                break;
                            case "91":
                                addToUserLog("Ошибка установки параметров GPRS");
                                break;
                            case "92":
                                addToUserLog("Ошибка установки параметров GPRS");
                                break;
                            case "320":
                                addToUserLog("При установлении GPRS соединения поулчена ошибка CME ERROR");
                                break;
                            case "0":
                                addToUserLog("GPRS соединение установлено успешно");
                                break;
                        }
                        break;
                    case ".SEND_V3_ERROR":
                        switch (msg)
                        {
                            case "0":
                                addToUserLog("Данные на сервер по протоколу FORTv3 переданы успешно");
                                break;
                            case "407":
                                addToUserLog("GSM модуль перезагрузился");
                                break;
                            case "320":
                                addToUserLog("При попытке передачи данных поулчена ошибка CME ERROR");
                                break;
                            case "321":
                                addToUserLog("При попытке передачи данных поулчена ошибка CME ERROR");
                                break;
                            case "97":
                                addToUserLog("Вышел таймаут ожидания подтверждения о передаче данных");
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            if ((ConfigForm != null) && (sig_id != ""))
            {
                switch (sig_id)
                {
                    case "SIG_DEVICE_START":
                        addToUserLog("Запуск (перезапуск) ПО");
                        break;
                    case "CMD_GPS_ON":
                        addToUserLog("Включение GPS|ГЛОНАСС модуля");
                        break;
                    case "CMD_GPS_OFF":
                        addToUserLog("Выключение GPS|ГЛОНАСС модуля");
                        break;
                    case "CMD_GSM_ON":
                        addToUserLog("Включение GSM модуля");
                        break;
                    case "CMD_GSM_OFF":
                        addToUserLog("Выключение GSM модуля");
                        break;
                    case "CMD_INIT_GSM_MODEM":
                        addToUserLog("Инициализация GSM модема");
                        break;
                    case "SIG_GSM_LOST":
                        addToUserLog("Сигнал GSM сети утерян/отсутствует");
                        break;
                    case "SIG_GSM_REG":
                        addToUserLog("Регистрация в GSM сети проведена успешно");
                        break;
                    case "SIG_GSM_DENIED":
                        addToUserLog("Попытка регистрации в GSM сети отклонена (проверьте баланс/роуминг)");
                        break;
                    default:
                        break;
                }
            }

            // The row time comes from the caller's time: the current time for live data, or the
            // logged time for text replays.
            string dt = now.ToString(datePatt);

            // Every prefix found in the message is applied in turn, so the last matching
            // colors.cfg entry wins over earlier ones and over the task color.
            for (int i = 0; i < ColorPrefixes.Count; i++)
            {
                if (msg.IndexOf(ColorPrefixes[i]) != -1)
                    backColor = PrefixColors[i];
            }

            // CAN debug rows are parsed by CANMsg, which also reports whether the row should be
            // listed.
            if (type.IndexOf("CANDBG") != -1)
            {
                if (ConfigForm != null)
                {
                    bool disp_can_msg = false;
                    CANMsg m = new CANMsg(msg, out disp_can_msg);
                    if (disp_can_msg)
                        ConfigForm.CANList.Add(m);
                }
            }

            if (ConfigForm != null)
            {
                if (type == "X CFC60")
                    cfc60_process(ConfigForm.xm, msg, false);
                if (type == "Y CFC60")
                    cfc60_process(ConfigForm.ym, msg, false);
                if (type == "Z CFC60")
                {
                    cfc60_process(ConfigForm.zm, msg, false);
                }
                // Only an ASI row redraws the CFC60 chart; X, Y and Z samples only accumulate
                // until then.
                if (type == "ASI")
                {
                    cfc60_process(ConfigForm.asit, msg, true);
                    ConfigForm.cfc60_to_chart();
                }
                // Self-test result: the message is space-separated hex fields, where 00 means
                // pass. Fields 0–4 and 6–13 map to the CRC, GSM, GSM antenna, GPS, GPS antenna,
                // accelerometer, battery, flash, ERAM, track RAM, profile RAM, external power and
                // ERA button labels. Fields 14 and 15, when present, map to the microphone and the
                // speaker.
                if (type == "#SELF TEST RESULT")
                {
                    string[] data_trimmed_splited = msg.Split(' ');
                    if (data_trimmed_splited.Length >= 14)
                    {
                        bool self_test_res = true;
                        if (data_trimmed_splited[6] != "00")
                            self_test_res = false;

                        // A fresh accelerometer failure after a passing result is not shown. It is
                        // stored, the test is requested again with csft, and the method returns
                        // without queuing a row. A second failure in a row is then shown normally.
                        if (last_selftest_result == true)
                        {
                            if (self_test_res == false)
                            {
                                last_selftest_result = self_test_res;
                                ConfigForm.send_at_cmd("csft");
                                return;
                            }
                        }

                        if (data_trimmed_splited[6] == "00")
                            last_selftest_result = true;
                        else
                            last_selftest_result = false;

                        bool res = true;

                        ConfigForm.selfTestDateTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        ConfigForm.SelfTestLog.Items.Add(ConfigForm.label101.Text+ConfigForm.selfTestDateTime.Text);
                        AddToSelfTestLog(ConfigForm.label101.Text + ConfigForm.selfTestDateTime.Text);
                        if (data_trimmed_splited[0] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestCRC);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestCRC);
                        }
                        if (data_trimmed_splited[1] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestGSM);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestGSM);
                        }
                        if (data_trimmed_splited[2] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestGSMAnt);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestGSMAnt);
                        }
                        if (data_trimmed_splited[3] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestGPS);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestGPS);
                        }
                        if (data_trimmed_splited[4] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestGPSAnt);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestGPSAnt);
                        }
                        if (data_trimmed_splited[6] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestACC);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestACC);
                        }
                        if (data_trimmed_splited[7] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestBAT);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestBAT);
                        }
                        if (data_trimmed_splited[8] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestFLASH);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestFLASH);
                        }
                        if (data_trimmed_splited[9] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestERAM);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestERAM);
                        }
                        if (data_trimmed_splited[10] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestTrackRAM);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestTrackRAM);
                        }
                        if (data_trimmed_splited[11] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestProfileRAM);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestProfileRAM);
                        }
                        if (data_trimmed_splited[12] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestExtPower);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestExtPower);
                        }
                        if (data_trimmed_splited[13] == "00")
                        {
                            ConfigForm.set_seltest_label(true, ConfigForm.selfTestERAbtn);
                        }
                        else
                        {
                            res = false;
                            ConfigForm.set_seltest_label(false, ConfigForm.selfTestERAbtn);
                        }
                        if (data_trimmed_splited.Length >= 16)
                        {
                            if (data_trimmed_splited[14] == "00")
                            {
                                ConfigForm.set_seltest_label(true, ConfigForm.selfTestMic);
                            }
                            else
                            {
                                res = false;
                                ConfigForm.set_seltest_label(false, ConfigForm.selfTestMic);
                            }
                            if (data_trimmed_splited[15] == "00")
                            {
                                ConfigForm.set_seltest_label(true, ConfigForm.selfTestSpk);
                            }
                            else
                            {
                                res = false;
                                ConfigForm.set_seltest_label(false, ConfigForm.selfTestSpk);
                            }
                        }

                        // Any failing field makes the whole run a failure; the counter labels keep
                        // the tallies as text.
                        if (res)
                            ConfigForm.selfTest_success_cnt.Text = (Convert.ToInt32(ConfigForm.selfTest_success_cnt.Text) + 1).ToString();
                        else
                            ConfigForm.selfTest_failure_cnt.Text = (Convert.ToInt32(ConfigForm.selfTest_failure_cnt.Text)+1).ToString();

                    }
                    // In cycling mode with runs still left, the form keeps its running state;
                    // otherwise the progress bar, the button and the started flag are reset.
                    if (ConfigForm.seltest_cycling_CB.Checked == true && ConfigForm.selfTestsCount.Value > 0)
                    {
                        ConfigForm.SelfTestLog.Items.Add("Ожидание запуска следующего цикла самотестирования");
                    }
                    else
                    {
                        ConfigForm.selfTessProgress.Style = ProgressBarStyle.Blocks;
                        ConfigForm.selftest_started = false;
                        ConfigForm.startSelfTestBtn.Text = "Запустить";
                        // Scrolls so the last item is visible; for example, 30 items with room for
                        // 10 give TopIndex 21.
                        int visibleItems = ConfigForm.SelfTestLog.ClientSize.Height / ConfigForm.SelfTestLog.ItemHeight;
                        ConfigForm.SelfTestLog.TopIndex = Math.Max(ConfigForm.SelfTestLog.Items.Count - visibleItems + 1, 0);
                    }
                }
                if (type == "#SELF TEST REQ ERROR")
                {
                    ConfigForm.SelfTestLog.Items.Add("Ошибка запуска цикла самотестирования. Недоступно.");
                    ConfigForm.selfTessProgress.Style = ProgressBarStyle.Blocks;
                    ConfigForm.selftest_started = false;
                    ConfigForm.startSelfTestBtn.Text = "Запустить";
                    int visibleItems = ConfigForm.SelfTestLog.ClientSize.Height / ConfigForm.SelfTestLog.ItemHeight;
                    ConfigForm.SelfTestLog.TopIndex = Math.Max(ConfigForm.SelfTestLog.Items.Count - visibleItems + 1, 0);
                }
            }
            // XYZ CFC60 rows carry exactly six hex bytes: three signed values scaled by 24/32768.
            // While the chart window is open, the values enter its rolling buffers, are rotated by
            // the chart's three angles and checked by check_ex. Each sample is logged with speed
            // to the day's xyz.csv, with rotated values added only when the chart is open.
            if (type == "XYZ CFC60")
            {
                string data_trimmed = msg.Trim();
                string[] data_trimmed_splited = data_trimmed.Split(' ');
                if (data_trimmed_splited.Length == 6)
                {
                    byte buf0 = Convert.ToByte(data_trimmed_splited[0], 16);
                    byte buf1 = Convert.ToByte(data_trimmed_splited[1], 16);
                    double x = (((short)(buf0 + (buf1 << 8))) * 24.0) / 32768.0;

                    buf0 = Convert.ToByte(data_trimmed_splited[2], 16);
                    buf1 = Convert.ToByte(data_trimmed_splited[3], 16);
                    double y = (((short)(buf0 + (buf1 << 8))) * 24.0) / 32768.0;

                    buf0 = Convert.ToByte(data_trimmed_splited[4], 16);
                    buf1 = Convert.ToByte(data_trimmed_splited[5], 16);
                    double z = (((short)(buf0 + (buf1 << 8))) * 24.0) / 32768.0;
                    double cnt = 1200;
                    string tmp = "";
                    if (accChart != null)
                    {
                        accChart.x.Add(x);
                        // Each of the nine buffers drops its oldest entry past 1200, so they stay
                        // aligned by index.
                        if (accChart.x.Count > cnt)
                            accChart.x.RemoveAt(0);
                        accChart.y.Add(y);
                        if (accChart.y.Count > cnt)
                            accChart.y.RemoveAt(0);
                        accChart.z.Add(z);
                        if (accChart.z.Count > cnt)
                            accChart.z.RemoveAt(0);
                        accChart.s.Add(this_speed);
                        if (accChart.s.Count > cnt)
                            accChart.s.RemoveAt(0);
                        accChart.t.Add(DateTime.Now);
                        if (accChart.t.Count > cnt)
                            accChart.t.RemoveAt(0);

                        ACC_Chart.vector v;
                        v.x = x;
                        v.y = y;
                        v.z = z;
                        // Applies RotateAlpha, RotateBeta and then RotateGamma, each with the
                        // chart's matching angle field.
                        ACC_Chart.vector vr = accChart.RotateAlpha(v, accChart.al);
                        vr = accChart.RotateBeta(vr, accChart.be);
                        vr = accChart.RotateGamma(vr, accChart.ga);
                        accChart.xc.Add(vr.x);
                        if (accChart.xc.Count > cnt)
                            accChart.xc.RemoveAt(0);
                        accChart.yc.Add(vr.y);
                        if (accChart.yc.Count > cnt)
                            accChart.yc.RemoveAt(0);
                        accChart.zc.Add(vr.z);
                        if (accChart.zc.Count > cnt)
                            accChart.zc.RemoveAt(0);

                        double excess = accChart.check_ex(vr.x, vr.y);
                        accChart.ex.Add(excess);
                        if (accChart.ex.Count > cnt)
                            accChart.ex.RemoveAt(0);

                        tmp = tmp + vr.x.ToString()+";"+vr.y.ToString()+";"+vr.z.ToString()+";"+excess.ToString()+";";
                    }

                    try
                    {
                        FileStream flog = new FileStream(Application.StartupPath + "\\History\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + "xyz.csv", System.IO.FileMode.Append);
                        StreamWriter swlog = new StreamWriter(flog);
                        swlog.WriteLine(System.DateTime.Now.ToString("HH:mm:ss.fff") +";"+
                            x.ToString() + ";" + y.ToString() + ";" + z.ToString() + ";" + this_speed.ToString()   + ";"+tmp);
                        swlog.Close();
                        flog.Close();
                    }
                    catch
                    {
                    }
                }
            }

            // Rows whose type contains AXIS go to the Tools form's acceleration table when the
            // first six message fields are hex bytes; other messages are skipped by the catch. The
            // time column uses the current time, not the packet time.
            if (type.IndexOf("AXIS")!=-1)
            {
                try
                {
                    string[] data_trimmed_splited = msg.Split(' ');
                    Int16 i16x = BitConverter.ToInt16(new byte[2] { Convert.ToByte(data_trimmed_splited[0], 16), Convert.ToByte(data_trimmed_splited[1], 16) },0);
                    Int16 i16y = BitConverter.ToInt16(new byte[2] { Convert.ToByte(data_trimmed_splited[2], 16), Convert.ToByte(data_trimmed_splited[3], 16) }, 0);
                    Int16 i16z = BitConverter.ToInt16(new byte[2] { Convert.ToByte(data_trimmed_splited[4], 16), Convert.ToByte(data_trimmed_splited[5], 16) }, 0);
                    now=DateTime.Now;
                    if(ConfigForm!=null)
                        ConfigForm.accProfile.Rows.Add(ConfigForm.accProfile.Rows.Count, now.ToString("HH:mm:ss.fff"),0,i16x,i16y,i16z);
                }
                catch
                {
                }
            }

            // Types whose first four characters contain "ST " are factory-test results. They get
            // an orange background, which the test-only checkbox filters on, and they set the
            // Tools form's test buttons green or pink.
            if (type.Length > 4)
            {
                string tst = type.Substring(0, 4);
                if (tst.IndexOf("ST ") != -1)
                    backColor = System.Drawing.Color.Orange;
                if ((tst.IndexOf("ST ") != -1) && (ConfigForm != null))
                {
                    // Progress rows start the test timer and return early, so they never enter the
                    // table.
                    if (type.IndexOf("ST WORK") != -1)
                    {
                        ConfigForm.tstProgressLabel.Text = "Тест выполняется...";
                        ConfigForm.tstTimer.Start();
                        return;
                    }
                    if (type.IndexOf("ST BEGIN") != -1)
                    {
                        ConfigForm.tstProgressLabel.Text = "Тест выполняется...";
                        ConfigForm.tstTimer.Start();
                        return;
                    }
                    if (type.IndexOf("ST SEND OK") != -1)
                    {
                        ConfigForm.tstProgressLabel.Text = "Тест закончен. Рез-ты отправлены.";
                        ConfigForm.tstTimer.Stop();
                    }
                    if (type.IndexOf("ST SEND FAIL") != -1)
                    {
                        ConfigForm.tstProgressLabel.Text = "Тест закончен. Ошибка отправки рез-тов.";
                        ConfigForm.tstTimer.Stop();
                    }


                    if (type.IndexOf("ST BB OK") != -1)
                    {
                        ConfigForm.tstFlashBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST BB FAIL") != -1)
                    {
                        ConfigForm.tstFlashBtn.BackColor = Color.LightPink;
                    }

                    if (type.IndexOf("ST ACC OK") != -1)
                    {
                        ConfigForm.tstAccBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST ACC NOT WORK") != -1)
                    {
                        ConfigForm.tstAccBtn.BackColor = Color.LightPink;
                        ConfigForm.tstAccResLbl.Text = "Не отвечает";
                    }
                    if (type.IndexOf("ST ACC X FAIL") != -1)
                    {
                        ConfigForm.tstAccBtn.BackColor = Color.LightPink;
                        ConfigForm.tstAccResLbl.Text = "Ось X не в диапазоне";
                    }
                    if (type.IndexOf("ST ACC Y FAIL") != -1)
                    {
                        ConfigForm.tstAccBtn.BackColor = Color.LightPink;
                        ConfigForm.tstAccResLbl.Text = "Ось Y не в диапазоне";
                    }
                    if (type.IndexOf("ST ACC Z FAIL") != -1)
                    {
                        ConfigForm.tstAccBtn.BackColor = Color.LightPink;
                        ConfigForm.tstAccResLbl.Text = "Ось Z не в диапазоне";
                    }


                    if (type.IndexOf("ST GPS OK") != -1)
                    {
                        ConfigForm.tstGpsBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST GPS NO RMC") != -1)
                    {
                        ConfigForm.tstGpsBtn.BackColor = Color.LightPink;
                        ConfigForm.tstGPSResLbl.Text = "Нет RMC сообщений";
                    }
                    if (type.IndexOf("ST GPS NO GGA") != -1)
                    {
                        ConfigForm.tstGpsBtn.BackColor = Color.LightPink;
                        ConfigForm.tstGPSResLbl.Text = "Нет GGA сообщений";
                    }
                    if (type.IndexOf("ST GPS NO GSV") != -1)
                    {
                        ConfigForm.tstGpsBtn.BackColor = Color.LightPink;
                        ConfigForm.tstGPSResLbl.Text = "Нет GSV сообщений";
                    }
                    if (type.IndexOf("ST GPS NOT VALID") != -1)
                    {
                        ConfigForm.tstGpsBtn.BackColor = Color.LightPink;
                        ConfigForm.tstGPSResLbl.Text = "Координаты невалидны";
                    }

                    if (type.IndexOf("ST VB FAIL") != -1)
                    {
                        ConfigForm.tstVBBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST VB OK") != -1)
                    {
                        ConfigForm.tstVBBtn.BackColor = Color.LightGreen;
                    }

                    if (type.IndexOf("ST VE FAIL") != -1)
                    {
                        ConfigForm.tstVEBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST VE OK") != -1)
                    {
                        ConfigForm.tstVEBtn.BackColor = Color.LightGreen;
                    }

                    if (type.IndexOf("ST W1 FAILED") != -1)
                    {
                        ConfigForm.tst1WireBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST W1 OK") != -1)
                    {
                        ConfigForm.tst1WireBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST CAN OK") != -1)
                    {
                        ConfigForm.tstCANBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST CAN FAILED") != -1)
                    {
                        ConfigForm.tstCANBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST RS485 OK") != -1)
                    {
                        ConfigForm.tstRs485Rnt.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST RS485 FAILED") != -1)
                    {
                        ConfigForm.tstRs485Rnt.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST RS232 OK") != -1)
                    {
                        ConfigForm.tstRs232Rnt.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST RS232 FAILED") != -1)
                    {
                        ConfigForm.tstRs232Rnt.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST SIM OK") != -1)
                    {
                        ConfigForm.tstSIMBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST SIM FAILED") != -1)
                    {
                        ConfigForm.tstSIMBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST CINT SW FAILED") != -1)
                    {
                        ConfigForm.GSM_FW_VER_Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST CINT SW OK") != -1)
                    {
                        ConfigForm.GSM_FW_VER_Btn.BackColor = Color.LightGreen;
                    }


                    // IO OK turns every IO button green; individual IO FAIL rows can then turn
                    // single buttons pink.
                    if (type.IndexOf("ST IO OK") != -1)
                    {
                        ConfigForm.tst12VBtn.BackColor = Color.LightGreen;
                        ConfigForm.tstA1Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstA2Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstIGNBtn.BackColor = Color.LightGreen;
                        ConfigForm.tstD3Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstD4Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstD5Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstD6Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstD7Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstD8Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstO1Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstO2Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstO3Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstO4Btn.BackColor = Color.LightGreen;
                        ConfigForm.tstIndBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST IO 12V FAIL") != -1)
                    {
                        ConfigForm.tst12VBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO A1 FAIL") != -1)
                    {
                        ConfigForm.tstA1Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO A2 FAIL") != -1)
                    {
                        ConfigForm.tstA2Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO IGN FAIL") != -1)
                    {
                        ConfigForm.tstIGNBtn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO D3 FAIL") != -1)
                    {
                        ConfigForm.tstD3Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO D4 FAIL") != -1)
                    {
                        ConfigForm.tstD4Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO D5 FAIL") != -1)
                    {
                        ConfigForm.tstD5Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO D6 FAIL") != -1)
                    {
                        ConfigForm.tstD6Btn.BackColor = Color.LightPink;
                    }
                    // A D7 failure also marks O4 pink, a D8 failure marks O3, and the result label
                    // names both parts.
                    if (type.IndexOf("ST IO D7 FAIL") != -1)
                    {
                        ConfigForm.tstD7Btn.BackColor = Color.LightPink;
                        ConfigForm.tstO4Btn.BackColor = Color.LightPink;
                        ConfigForm.tstIndResLbl.Text = "Не работ. O4 или D7";
                    }
                    if (type.IndexOf("ST IO D8 FAIL") != -1)
                    {
                        ConfigForm.tstD8Btn.BackColor = Color.LightPink;
                        ConfigForm.tstO3Btn.BackColor = Color.LightPink;
                        ConfigForm.tstIndResLbl.Text = "Не работ. O3 или D8";
                    }
                    if (type.IndexOf("ST IO O1 FAIL") != -1)
                    {
                        ConfigForm.tstO1Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO O2 FAIL") != -1)
                    {
                        ConfigForm.tstO2Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO O3 FAIL") != -1)
                    {
                        ConfigForm.tstO3Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IO O4 FAIL") != -1)
                    {
                        ConfigForm.tstO4Btn.BackColor = Color.LightPink;
                    }
                    if (type.IndexOf("ST IND GR FAIL") != -1)
                    {
                        ConfigForm.tstIndBtn.BackColor = Color.LightPink;
                        ConfigForm.tstIndResLbl.Text = "Не работ. зеленый";
                    }
                    if (type.IndexOf("ST IND RD FAIL") != -1)
                    {
                        ConfigForm.tstIndBtn.BackColor = Color.LightPink;
                        ConfigForm.tstIndResLbl.Text = "Не работ. красный";
                    }

                    if (type.IndexOf("ST GSM FAIL") != -1)
                    {
                        ConfigForm.tstGSMBtn.BackColor = Color.LightPink;
                        ConfigForm.tstGSMResLbl.Text = "GSM модуль, SIM или сеть";
                    }
                    if (type.IndexOf("ST GSM AUDIO OK") != -1)
                    {
                        ConfigForm.tstGSMBtn.BackColor = Color.LightGreen;
                    }
                    if (type.IndexOf("ST GSM AUDIO FAIL") != -1)
                    {
                        ConfigForm.tstGSMBtn.BackColor = Color.LightPink;
                        ConfigForm.tstGSMResLbl.Text = "Аудио тракт";
                    }

                }
            }

            // With the test-only filter on, only orange rows are queued, so other rows reach
            // neither the table nor the history file.
            if (OnlySTShowCheckBox.Checked == true)
            {
                if (backColor == Color.Orange)
                    DebugRows.Add(new msgrow(dt, task, type, msg, textColor, backColor));
            }
            else
            {
                // Serial1 RX fragments are joined. A fragment without a space is buffered, and the
                // first fragment with a space is queued together with the buffer as one row; a
                // blank result is dropped. Any other row first flushes a pending buffer as a
                // Serial1 row of its own.
                if (task == "Serial1" && type == ".RX")
                {
                    if (msg.Contains(" "))
                    {
                        string v = serial1_rx_buf + msg;
                        if (!string.IsNullOrEmpty(v.Trim()))
                            DebugRows.Add(new msgrow(dt, task, type, v, textColor, backColor));
                        serial1_rx_buf = "";
                    }
                    else
                        serial1_rx_buf += msg;
                }
                else
                {
                    if (serial1_rx_buf != "")
                    {
                        DebugRows.Add(new msgrow(dt, "Serial1", ".RX", serial1_rx_buf, textColor, Serial1Color));
                        serial1_rx_buf = "";
                    }
                    DebugRows.Add(new msgrow(dt, task, type, msg, textColor, backColor));
                }
            }
        }

        /// <summary>
        /// Serial1 RX text waiting for a fragment with a space, or for another row, to flush it.
        /// </summary>
        string serial1_rx_buf = "";

        /// <summary>
        /// One queued table row: the formatted time, task, type and message text, with its colors.
        /// </summary>
        class msgrow
        {
            public string datetime;
            public string task;
            public string type;
            public string msg;
            public Color textColor;
            public Color backColor;

            public msgrow(string datetime, string task, string type, string msg, Color textColor, Color backColor)
            {
                this.datetime = datetime;
                this.task = task;
                this.type = type;
                this.msg = msg;
                this.textColor = textColor;
                this.backColor = backColor;
            }
        }

        /// <summary>
        /// Tick of the UI table timer, which runs at the designer default of 100 ms. It copies the
        /// device audio settings into the Tools form when they differ, then drains the queued rows.
        /// </summary>
        private void ComPortReadTimer_Tick(object sender, System.EventArgs e)
        {
            if (ConfigForm != null)
            {
                if (ConfigForm.micCtrl.Value != mic)
                    ConfigForm.micCtrl.Value = mic;
                if (ConfigForm.SPKCtrl.Value != spk)
                    ConfigForm.SPKCtrl.Value = spk;
                if (ConfigForm.micPreAmplifierCB.Checked != micAmp)
                    ConfigForm.micPreAmplifierCB.Checked = micAmp;
            }
            ProcessDebugRows();
        }

        /// <summary>
        /// Moves rows from DebugRows[msg_index] onward into the table, applying the task filter,
        /// and writes each row to the history file once. In write-only mode no rows enter the table
        /// and the list is emptied after each pass. Memory then stays flat, but a filter change has
        /// nothing to replay.
        /// </summary>
        private void ProcessDebugRows()
        {
            if (DebugRows == null)
                return;
            while (DebugRows.Count > msg_index)
            {
                if ((TaskFiltr.Text.CompareTo("Все") == 0) || (TaskFiltr.Text.CompareTo(DebugRows[msg_index].task) == 0))
                {
                    if (onlyWriteCB.Checked == false)
                    {
                        // Rows are inserted at index 0, so the newest row is on top.
                        DebugTableModel.Rows.Insert(0, new XPTable.Models.Row());
                        DebugTableModel.Rows[0].BackColor = DebugRows[msg_index].backColor;
                        DebugTableModel.Rows[0].Cells.Add(new XPTable.Models.Cell(DebugRows[msg_index].datetime));
                        DebugTableModel.Rows[0].Cells.Add(new XPTable.Models.Cell(DebugRows[msg_index].task));
                        DebugTableModel.Rows[0].Cells.Add(new XPTable.Models.Cell(DebugRows[msg_index].type));
                        DebugTableModel.Rows[0].Cells.Add(new XPTable.Models.Cell(DebugRows[msg_index].msg));
                    }
                    // A filter change replays the rows: each goes to the history file once at most
                    if (msg_index >= history_index)
                        AddToHistory(DebugRows[msg_index].datetime, DebugRows[msg_index].task, DebugRows[msg_index].type, DebugRows[msg_index].msg);
                }
                msg_index++;
                // Taking the maximum keeps the high-water mark where the first pass left it, while
                // a replay walks msg_index up again from 0.
                history_index = Math.Max(history_index, msg_index);
                // Past the cap, the bottom (oldest) row is removed, keeping the table at
                // max_row_count rows.
                if (DebugTableModel.Rows.Count > max_row_count)
                {
                    DebugTableModel.Rows.RemoveAt(DebugTableModel.Rows.Count - 1);
                }
            }
            if (onlyWriteCB.Checked == true)
            {
                DebugRows.Clear();
                msg_index = 0;
                history_index = 0;
            }
            UpdateErrorCounters();
        }

        /// <summary>
        /// Empties the table and the queue and zeroes the counters; the counter labels update at
        /// the next drain.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            DebugTableModel.Rows.Clear();
            DebugRows.Clear();
            msg_index = 0;
            history_index = 0;

            AllPacketsCount = 0;
            AllBytesCount = 0;
            CRCErrorCount = 0;
            BadLengthErrorCount = 0;
            OverflowErrorCount = 0;

        }

        /// <summary>
        /// Opens a new Serial 0 window on each click. The field holds the most recent window and is
        /// cleared when a window closes; the other serial buttons work the same way.
        /// </summary>
        private void SerialOpenButton_Click(object sender, EventArgs e)
        {
            Serial0 = new Serial("Serial 0");
            Serial0.Show();
            Serial0.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Serial0_FormClosed);
        }

        private void Serial0_FormClosed(object sender, FormClosedEventArgs e)
        {
            Serial0 = null;
        }
        
        private void Serial1_OpenButton_Click(object sender, EventArgs e)
        {
            Serial1 = new Serial("Serial 1");
            Serial1.Show();
            Serial1.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Serial1_FormClosed);
        }

        private void Serial1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Serial1 = null;
        }
        
        private void Serial2_OpenButton_Click(object sender, EventArgs e)
        {
            Serial2 = new Serial("Serial 2");
            Serial2.Show();
            Serial2.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Serial2_FormClosed);
        }

        private void Serial2_FormClosed(object sender, FormClosedEventArgs e)
        {
            Serial2 = null;
        }
        private void Serial3_OpenButton_Click(object sender, EventArgs e)
        {
            Serial3 = new Serial("Serial 3");
            Serial3.Show();
            Serial3.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Serial3_FormClosed);
        }

        private void Serial3_FormClosed(object sender, FormClosedEventArgs e)
        {
            Serial3 = null;
        }
        
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Rows still waiting for the timer (stopped by "Обновлять" or a disconnect) go to the history file.
            ProcessDebugRows();
            // Saves the window geometry and settings before the connections are torn down.
            SaveCfgFile();
            // Listening is stopped only in network mode.
            if (StartTCPcheckBox.Checked==true)
              StopTCPListen();
            try
            {
                // Image index 2 means connected.
                if (ConnectButton.ImageIndex == 2)
                    PortClose();
        
                // Aborts any endpoint transfers that are still set after PortClose.
                if (USBreader != null)
                {
                    USBreader.Abort();
                }
                if (USBwriter != null)
                {
                    USBwriter.Abort();
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Clears the table and rewinds msg_index, so the next drain replays every kept row under
        /// the new filter. When the timer is stopped, the replay runs immediately.
        /// </summary>
        private void TaskFiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            DebugTableModel.Rows.Clear();
            msg_index = 0;
            if (ComPortReadTimer.Enabled==false)
                ProcessDebugRows();
        }
        
        /// <summary>
        /// Opens the raw byte viewer; OnRxEndPointData feeds it every USB byte until the viewer
        /// closes.
        /// </summary>
        private void ASCII_Input_Button_Click(object sender, EventArgs e)
        {
            byteData = new ByteData(true);
            byteData.Show();
            byteData.FormClosed += new System.Windows.Forms.FormClosedEventHandler(byteData_FormClosed);
        }
        private void byteData_FormClosed(object sender, FormClosedEventArgs e)
        {
            byteData = null;
        }

        private void UpdateErrorCounters()
        {
            AllPacketsCountLabel.Text = AllPacketsCount.ToString();
            CRCErrCLabel.Text = CRCErrorCount.ToString();
            OverflowErrLabel.Text = OverflowErrorCount.ToString();
            BadLengthErrLabel.Text = BadLengthErrorCount.ToString();
            AllBytesCountLabel.Text = AllBytesCount.ToString();
        }
        
        /// <summary>
        /// Sends the fixed command frame 7E 03 00 03 03 crc, over USB only. As with type 1 framing,
        /// the length 3 equals the number of bytes after it plus one.
        /// </summary>
        private void request_debug_state()
        {
            List<byte> tmp_packet = new List<byte>();
            tmp_packet.Add(0x7E);
            tmp_packet.Add(0x03);
            tmp_packet.Add(0x00);
            tmp_packet.Add(0x03);
            tmp_packet.Add(0x03);
            // Written with a 2000 ms timeout; the count of bytes written is not checked.
            tmp_packet.Add(crc_calculate(tmp_packet));
            if (MyUsbDevice == null)
                return;
            if (!MyUsbDevice.IsOpen)
                return;
            int bytesWritten;
            USBwriter.Write(tmp_packet.ToArray(), 2000, out bytesWritten);
        }
        /// <summary>
        /// Sets one task's debug level with command 01, followed by the task number and the level
        /// index; length 5 is the four bytes after it plus one.
        /// </summary>
        private void AddTaskButton_Click(object sender, EventArgs e)
        {
            List<byte> tmp_packet = new List<byte>();
            tmp_packet.Add(0x7E);
            tmp_packet.Add(0x03);
            tmp_packet.Add(0x00);
            tmp_packet.Add(0x05);
            tmp_packet.Add(0x01);
            // List position 0 is task 1, so no selection sends 0; no level selected casts -1 to
            // 255.
            tmp_packet.Add((byte)(TaskList.SelectedIndex + 1));
            tmp_packet.Add((byte)(DebugLevelList.SelectedIndex));
            tmp_packet.Add(crc_calculate(tmp_packet));
            if (MyUsbDevice == null)
                return;
            if (!MyUsbDevice.IsOpen)
                return;
            int bytesWritten;
            USBwriter.Write(tmp_packet.ToArray(), 2000, out bytesWritten);
        }

        /// <summary>
        /// Sets the debug output interface with command 02. List positions 0–6 map to codes 0, 1,
        /// 2, 3, 10, 11 and 255, the same table DebugStateProcess reads back. With no selection, 0
        /// is sent.
        /// </summary>
        private void SetDebugIfButton_Click(object sender, EventArgs e)
        {
            List<byte> tmp_packet = new List<byte>();
            tmp_packet.Add(0x7E);
            tmp_packet.Add(0x03);
            tmp_packet.Add(0x00);
            tmp_packet.Add(0x04);
            tmp_packet.Add(0x02);

            byte data = 0;
            switch (DebugIfBox.SelectedIndex)
            {
                case 0:
                    data = 0;
                    break;
                case 1:
                    data = 1;
                    break;
                case 2:
                    data = 2;
                    break;
                case 3:
                    data = 3;
                    break;
                case 4:
                    data = 10;
                    break;
                case 5:
                    data = 11;
                    break;
                case 6:
                    data = 255;
                    break;
            }
            tmp_packet.Add(data);
            tmp_packet.Add(crc_calculate(tmp_packet));
            if (MyUsbDevice == null)
                return;
            if (!MyUsbDevice.IsOpen)
                return;
            int bytesWritten;
            USBwriter.Write(tmp_packet.ToArray(), 2000, out bytesWritten);
        }
        
        /// <summary>
        /// Each click makes a new Tools form; ConfigForm points to the latest one, and every hook
        /// uses it.
        /// </summary>
        private void ConfigButton_Click(object sender, EventArgs e)
        {
            ConfigForm = new Config(this);
            ConfigForm.Show();
        }
        
        public bool GetIsConnected()
        {
            return isConnect;
        }
        
        /// <summary>
        /// Writes already-framed bytes to the current TCP connection in network mode, otherwise to
        /// the USB writer if a device is open. Failures are swallowed.
        /// </summary>
        public void SendBuffer(List<byte> buf)
        {
            if (StartTCPcheckBox.Checked == true)
            {
                try
                {
                    CurrentTCPConnection.WriteAsync(buf.ToArray());
                }
                catch
                {
                }
            }
            else
            {
                if (MyUsbDevice == null)
                    return;
                if (!MyUsbDevice.IsOpen)
                    return;
                try
                {
                    int bytesWritten;

                    USBwriter.Write(buf.ToArray(), 2000, out bytesWritten);
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Frames data as type 1: 7E 01, a two-byte big-endian length equal to data.Count+2, then
        /// the data and the CRC. For example, 3 data bytes give length 5 and an 8-byte frame.
        /// </summary>
        public void SendUserCommand(List<byte> data)
        {
            lastcommand = new List<byte>();
            lastcommand.AddRange(data);
            List<byte> tmp_packet = new List<byte>();
            tmp_packet.Add(0x7E);
            tmp_packet.Add(0x01);
            tmp_packet.Add((byte)(((data.Count + 0x02) / 256)));
            tmp_packet.Add((byte)((data.Count + 0x02) % 256));

            for (int i = 0; i < data.Count; i++)
            {
                tmp_packet.Add(data[i]);
            }
            tmp_packet.Add(crc_calculate(tmp_packet));
            if (StartTCPcheckBox.Checked == true)
            {
                try
                {
                    CurrentTCPConnection.WriteAsync(tmp_packet.ToArray());
                }
                catch
                {
                }
            }
            else
            {
                if (MyUsbDevice == null)
                    return;
                if (!MyUsbDevice.IsOpen)
                    return;
                try
                {
                    int bytesWritten;

                    USBwriter.Write(tmp_packet.ToArray(), 2000, out bytesWritten);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same framing as SendUserCommand, but with type 4; it returns the built frame. In USB
        /// mode with no open device, it returns an empty list instead. Send errors are swallowed.
        /// </summary>
        public List<byte> SendCommandPaketType4(List<byte> data)
        {
            List<byte> tmp_packet = new List<byte>();
            try
            {
                tmp_packet.Add(0x7E);
                tmp_packet.Add(0x04);
                tmp_packet.Add((byte)((data.Count + 0x02) / 256));
                tmp_packet.Add((byte)((data.Count + 0x02) % 256));

                for (int i = 0; i < data.Count; i++)
                {
                    tmp_packet.Add(data[i]);
                }
                tmp_packet.Add(crc_calculate(tmp_packet));
                if (StartTCPcheckBox.Checked == true)
                {
                    try
                    {
                        CurrentTCPConnection.WriteAsync(tmp_packet.ToArray());
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (MyUsbDevice == null)
                        return new List<byte>();
                    if (!MyUsbDevice.IsOpen)
                        return new List<byte>();
                    try
                    {
                        int bytesWritten;

                        USBwriter.Write(tmp_packet.ToArray(), 2000, out bytesWritten);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            { }
            return tmp_packet;
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            request_debug_state();
        }
        
        /// <summary>
        /// Writes a fixed byte sequence followed by its CRC over USB, when a device is open.
        /// </summary>
        private void SendLLSButton_Click(object sender, EventArgs e)
        {
            List<byte> tmp_packet = new List<byte>();
            tmp_packet.Add(0x3E);
            tmp_packet.Add(0x01);
            tmp_packet.Add(0x06);
            tmp_packet.Add(0xFA);
            tmp_packet.Add(0x11);
            tmp_packet.Add(0x12);
            tmp_packet.Add(0xFB);
            tmp_packet.Add(0xFC);
            tmp_packet.Add(crc_calculate(tmp_packet));
            if (MyUsbDevice == null)
                return;
            if (!MyUsbDevice.IsOpen)
                return;
            int bytesWritten;
            USBwriter.Write(tmp_packet.ToArray(), 2000, out bytesWritten);
        }
        
        /// <summary>
        /// Writes a fixed ASCII line to the serial port when it is open.
        /// </summary>
        private void SendCANButton_Click(object sender, EventArgs e)
        {
            String message = "122 099 2105540607,5 089 8031 4432510,5 210554060,75 21055406,123 +160635 -210\n\r";

            Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(message);

            if (!SerialPort.IsOpen)
                return;
            SerialPort.Write(sendBytes, 0, sendBytes.Length);
        }
        
        /// <summary>
        /// The table timer follows this checkbox. The test-only checkbox is wired to this handler
        /// as well, which re-applies the same state.
        /// </summary>
        private void UpdateTableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (UpdateTableCheckBox.Checked == true)
                ComPortReadTimer.Start();
            else
                ComPortReadTimer.Stop();
        }
        
        /// <summary>
        /// Sends user command 271 (0x010F) with bits 0x40 and 0x80 set in its high byte, giving
        /// payload C1 0F 00, then closes the port.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            List<byte> data = new List<byte>();
            int cmd=271;
            byte cmd1=(byte)(cmd/256); cmd1=(byte)(cmd1 | 0x40 | 0x80);
            data.Add(cmd1); data.Add((byte)(cmd%256));
            data.Add(0);
            SendUserCommand(data);
            PortClose();
        }

        /// <summary>
        /// With port 0, toggling the checkbox neither starts nor stops listening.
        /// </summary>
        private void StartTCPcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (TCPPort.Value == 0)
                return;
            if (StartTCPcheckBox.Checked == true)
            {
                StartTCPListen();
            }
            else
            {
                StopTCPListen();
            }
        }
        
        /// <summary>
        /// Every 3 s, while autoconnect is on and nothing is connected: in USB mode it lists the
        /// devices again, then connects to the selected entry if there is one.
        /// </summary>
        private void autoConnectTimer_Tick(object sender, EventArgs e)
        {
            if ((autoconnectCB.Checked == true) && (GetIsConnected() == false))
            {
                if (StartTCPcheckBox.Checked != true)
                    GetDeviceList();
                if (ComPortSelector.Text != "")
                {
                    AddToLog("autoconnect started - " + ComPortSelector.Text);
                    PortConnect();
                }
            }
        }

        private void accstatRecalc_Click(object sender, EventArgs e)
        {
            accx_stat = accx;
            accy_stat = accy;
            accz_stat = accz;
        }

        /// <summary>
        /// Replays a text log whose lines are "date time hex", where hex is the whole frame as
        /// unbroken digit pairs. Each frame goes straight to DebugDataProcess with its logged time,
        /// bypassing the frame assembler. Lines without exactly three fields are skipped, and a bad
        /// date or hex pair throws.
        /// </summary>
        private void txtOpenButton_Click(object sender, EventArgs e)
        {
            if (txtOpenFileDialog.ShowDialog() != DialogResult.OK)
                return;
            StreamReader f = new StreamReader(txtOpenFileDialog.FileName);
            string line;
            while ((line = f.ReadLine()) != null)
            {
                string[] comp = line.Split(' ');
                if (comp.Length != 3)
                    continue;
                DateTime dt = Convert.ToDateTime(comp[0] + " " + comp[1]);
                List<byte> package = new List<byte>();
                for (int i = 0; i < comp[2].Length / 2; i++)
                {
                    package.Add(Convert.ToByte(comp[2].Substring(i * 2, 2), 16));
                }
                DebugDataProcess(package, dt);
            }
            f.Close();
            ProcessDebugRows();
        }

        private void autoconnectCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replays hex dump files through ProcessNextByte, so framing, CRC and every handler behave
        /// as on a live link. An odd trailing digit and non-hex pairs are ignored. The progress
        /// label updates every 10 lines, and DoEvents keeps the window responsive while reading.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (txtOpenFileDialog.ShowDialog() != DialogResult.OK)
                return;
            if (txtOpenFileDialog.FileNames.Length <= 0)
                return;

            for (int i = 0; i < txtOpenFileDialog.FileNames.Length; i++)
            {
                StreamReader bin_file = new StreamReader(txtOpenFileDialog.FileNames[i]);
                string line;
                int line_counter = 1;
                // The file is read once more only to count its lines for the progress label.
                int file_lines = File.ReadAllLines(txtOpenFileDialog.FileNames[i]).Length;
                while ((line = bin_file.ReadLine()) != null)
                {
                    for (int j = 0; j < line.Length / 2; j++)
                    {
                        try
                        {
                            byte c = Convert.ToByte(line.Substring(j * 2, 2), 16);
                            ProcessNextByte(c);
                        }
                        catch
                        { }
                    }
                    if ((line_counter % 10) == 0)
                        binOpenProgressLbl.Text = Path.GetFileNameWithoutExtension(txtOpenFileDialog.FileNames[i]) + "-" + line_counter + "/" + file_lines;
                    line_counter++;
                    Application.DoEvents();
                }
                ProcessDebugRows();
                bin_file.Close();
            }
        }

        #region акселерометр
        /// <summary>
        /// Resets all extremes to their starting values and clears their labels, so the next
        /// samples set them afresh.
        /// </summary>
        private void asiClrBtn_Click(object sender, EventArgs e)
        {
            
            maxASI = 0;
            ASI_label.Text = "maxASI - ";

            minASI = 100;
            minASIlabel.Text = "minASI - ";

            maxX = -10000;
            maxXLabel.Text = "maxX - ";

            minX = 10000;
            minXlbl.Text = "minX - ";

            maxY = -10000;
            maxYLabel.Text = "maxY - ";

            minY = 10000;
            minYlbl.Text = "minY - ";

            maxZ = -10000;
            maxZLabel.Text = "maxZ - ";

            minZ = 10000;
            minZlbl.Text = "minZ - ";
        }
        #endregion

        private void onlyWriteCB_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Every 10 s, beeps if receive watch is on and no debug packet has arrived since the last
        /// tick.
        /// </summary>
        private void controlTimer_Tick(object sender, EventArgs e)
        {
            if ((RcvControlCB.Checked == true) && (packets_in_minute == 0))
                System.Media.SystemSounds.Beep.Play();
            packets_in_minute = 0;
        }

        /// <summary>
        /// Opens a new accelerometer chart window; XYZ CFC60 rows feed whichever window was opened
        /// last.
        /// </summary>
        private void Acc_Chart_Btn_Click(object sender, EventArgs e)
        {
            accChart = new ACC_Chart();
            accChart.Show();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The refresh-state button calls button1_Click, and the "Открыть bin"
        /// button calls button1_Click_1. The test-only checkbox shares
        /// UpdateTableCheckBox_CheckedChanged. autoConnectTimer ticks every 3 s and controlTimer
        /// every 10 s. UpdateTableCheckBox starts checked, and the file dialog allows picking
        /// several files.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.SettingsPanel = new System.Windows.Forms.Panel();
            this.RcvControlCB = new System.Windows.Forms.CheckBox();
            this.onlyWriteCB = new System.Windows.Forms.CheckBox();
            this.accMaxValue = new System.Windows.Forms.NumericUpDown();
            this.asiClrBtn = new System.Windows.Forms.Button();
            this.OnlySTShowCheckBox = new System.Windows.Forms.CheckBox();
            this.minYlbl = new System.Windows.Forms.Label();
            this.maxYLabel = new System.Windows.Forms.Label();
            this.minZlbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.maxZLabel = new System.Windows.Forms.Label();
            this.minXlbl = new System.Windows.Forms.Label();
            this.maxXLabel = new System.Windows.Forms.Label();
            this.minASIlabel = new System.Windows.Forms.Label();
            this.ASI_label = new System.Windows.Forms.Label();
            this.UpdateTableCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.binOpenProgressLbl = new System.Windows.Forms.Label();
            this.Acc_Chart_Btn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtOpenButton = new System.Windows.Forms.Button();
            this.autoconnectCB = new System.Windows.Forms.CheckBox();
            this.StartTCPcheckBox = new System.Windows.Forms.CheckBox();
            this.DbgStateRefreshButton = new System.Windows.Forms.Button();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.TCPPort = new System.Windows.Forms.NumericUpDown();
            this.ResetButton = new System.Windows.Forms.Button();
            this.ConfigButton = new System.Windows.Forms.Button();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.ComPortSelector = new System.Windows.Forms.ComboBox();
            this.DebugVerLabel = new System.Windows.Forms.Label();
            this.UpdatePortList = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.DebugTaskList = new System.Windows.Forms.ListBox();
            this.TaskList = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DebugIfBox = new System.Windows.Forms.ComboBox();
            this.AllBytesCountLabel = new System.Windows.Forms.Label();
            this.BadLengthErrLabel = new System.Windows.Forms.Label();
            this.DebugLevelList = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.AddTaskButton = new System.Windows.Forms.Button();
            this.OverflowErrLabel = new System.Windows.Forms.Label();
            this.SetDebugIfButton = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Serial0_OpenButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Serial1_OpenButton = new System.Windows.Forms.Button();
            this.AllPacketsCountLabel = new System.Windows.Forms.Label();
            this.Serial3_OpenButton = new System.Windows.Forms.Button();
            this.CRCErrCLabel = new System.Windows.Forms.Label();
            this.Serial2_OpenButton = new System.Windows.Forms.Button();
            this.ASCII_Input_Button = new System.Windows.Forms.Button();
            this.TaskFiltr = new System.Windows.Forms.ComboBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.MainSplitter = new System.Windows.Forms.Splitter();
            this.DebugMsgPanel = new System.Windows.Forms.Panel();
            this.DebugMsgTable = new XPTable.Models.Table();
            this.DebugTableColumnModel = new XPTable.Models.ColumnModel();
            this.DTColumn = new XPTable.Models.TextColumn();
            this.TaskNameColumn = new XPTable.Models.TextColumn();
            this.MsgTypeColumn = new XPTable.Models.TextColumn();
            this.MsgTxtColumn = new XPTable.Models.TextColumn();
            this.DebugTableModel = new XPTable.Models.TableModel();
            this.ComPortReadTimer = new System.Windows.Forms.Timer(this.components);
            this.ComPortPingTimer = new System.Windows.Forms.Timer(this.components);
            this.autoConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.txtOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.controlTimer = new System.Windows.Forms.Timer(this.components);
            this.SettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accMaxValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TCPPort)).BeginInit();
            this.DebugMsgPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DebugMsgTable)).BeginInit();
            this.SuspendLayout();
            // 
            // SettingsPanel
            // 
            this.SettingsPanel.Controls.Add(this.RcvControlCB);
            this.SettingsPanel.Controls.Add(this.onlyWriteCB);
            this.SettingsPanel.Controls.Add(this.accMaxValue);
            this.SettingsPanel.Controls.Add(this.asiClrBtn);
            this.SettingsPanel.Controls.Add(this.OnlySTShowCheckBox);
            this.SettingsPanel.Controls.Add(this.minYlbl);
            this.SettingsPanel.Controls.Add(this.maxYLabel);
            this.SettingsPanel.Controls.Add(this.minZlbl);
            this.SettingsPanel.Controls.Add(this.label10);
            this.SettingsPanel.Controls.Add(this.maxZLabel);
            this.SettingsPanel.Controls.Add(this.minXlbl);
            this.SettingsPanel.Controls.Add(this.maxXLabel);
            this.SettingsPanel.Controls.Add(this.minASIlabel);
            this.SettingsPanel.Controls.Add(this.ASI_label);
            this.SettingsPanel.Controls.Add(this.UpdateTableCheckBox);
            this.SettingsPanel.Controls.Add(this.groupBox1);
            this.SettingsPanel.Controls.Add(this.TaskFiltr);
            this.SettingsPanel.Controls.Add(this.ClearButton);
            this.SettingsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SettingsPanel.Location = new System.Drawing.Point(0, 0);
            this.SettingsPanel.Name = "SettingsPanel";
            this.SettingsPanel.Size = new System.Drawing.Size(997, 179);
            this.SettingsPanel.TabIndex = 0;
            // 
            // RcvControlCB
            // 
            this.RcvControlCB.AutoSize = true;
            this.RcvControlCB.Location = new System.Drawing.Point(799, 156);
            this.RcvControlCB.Name = "RcvControlCB";
            this.RcvControlCB.Size = new System.Drawing.Size(74, 17);
            this.RcvControlCB.TabIndex = 30;
            this.RcvControlCB.Text = "Контроль";
            this.RcvControlCB.UseVisualStyleBackColor = true;
            // 
            // onlyWriteCB
            // 
            this.onlyWriteCB.AutoSize = true;
            this.onlyWriteCB.Location = new System.Drawing.Point(426, 156);
            this.onlyWriteCB.Name = "onlyWriteCB";
            this.onlyWriteCB.Size = new System.Drawing.Size(139, 17);
            this.onlyWriteCB.TabIndex = 29;
            this.onlyWriteCB.Text = "Только писать в файл";
            this.onlyWriteCB.UseVisualStyleBackColor = true;
            this.onlyWriteCB.CheckedChanged += new System.EventHandler(this.onlyWriteCB_CheckedChanged);
            // 
            // accMaxValue
            // 
            this.accMaxValue.Location = new System.Drawing.Point(858, 114);
            this.accMaxValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.accMaxValue.Name = "accMaxValue";
            this.accMaxValue.Size = new System.Drawing.Size(68, 20);
            this.accMaxValue.TabIndex = 28;
            this.accMaxValue.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // asiClrBtn
            // 
            this.asiClrBtn.Location = new System.Drawing.Point(952, 112);
            this.asiClrBtn.Name = "asiClrBtn";
            this.asiClrBtn.Size = new System.Drawing.Size(33, 29);
            this.asiClrBtn.TabIndex = 27;
            this.asiClrBtn.Text = "clr";
            this.asiClrBtn.UseVisualStyleBackColor = true;
            this.asiClrBtn.Click += new System.EventHandler(this.asiClrBtn_Click);
            // 
            // OnlySTShowCheckBox
            // 
            this.OnlySTShowCheckBox.AutoSize = true;
            this.OnlySTShowCheckBox.Location = new System.Drawing.Point(224, 155);
            this.OnlySTShowCheckBox.Name = "OnlySTShowCheckBox";
            this.OnlySTShowCheckBox.Size = new System.Drawing.Size(188, 17);
            this.OnlySTShowCheckBox.TabIndex = 21;
            this.OnlySTShowCheckBox.Text = "Выводить только рез-ты тестов";
            this.OnlySTShowCheckBox.UseVisualStyleBackColor = true;
            this.OnlySTShowCheckBox.CheckedChanged += new System.EventHandler(this.UpdateTableCheckBox_CheckedChanged);
            // 
            // minYlbl
            // 
            this.minYlbl.AutoSize = true;
            this.minYlbl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.minYlbl.Location = new System.Drawing.Point(912, 65);
            this.minYlbl.Name = "minYlbl";
            this.minYlbl.Size = new System.Drawing.Size(39, 13);
            this.minYlbl.TabIndex = 22;
            this.minYlbl.Text = "minY - ";
            // 
            // maxYLabel
            // 
            this.maxYLabel.AutoSize = true;
            this.maxYLabel.Location = new System.Drawing.Point(796, 64);
            this.maxYLabel.Name = "maxYLabel";
            this.maxYLabel.Size = new System.Drawing.Size(42, 13);
            this.maxYLabel.TabIndex = 22;
            this.maxYLabel.Text = "maxY - ";
            // 
            // minZlbl
            // 
            this.minZlbl.AutoSize = true;
            this.minZlbl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.minZlbl.Location = new System.Drawing.Point(912, 86);
            this.minZlbl.Name = "minZlbl";
            this.minZlbl.Size = new System.Drawing.Size(39, 13);
            this.minZlbl.TabIndex = 22;
            this.minZlbl.Text = "minZ - ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(796, 117);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "ACC Limit - ";
            // 
            // maxZLabel
            // 
            this.maxZLabel.AutoSize = true;
            this.maxZLabel.Location = new System.Drawing.Point(796, 85);
            this.maxZLabel.Name = "maxZLabel";
            this.maxZLabel.Size = new System.Drawing.Size(42, 13);
            this.maxZLabel.TabIndex = 22;
            this.maxZLabel.Text = "maxZ - ";
            // 
            // minXlbl
            // 
            this.minXlbl.AutoSize = true;
            this.minXlbl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.minXlbl.Location = new System.Drawing.Point(912, 43);
            this.minXlbl.Name = "minXlbl";
            this.minXlbl.Size = new System.Drawing.Size(39, 13);
            this.minXlbl.TabIndex = 22;
            this.minXlbl.Text = "minX - ";
            // 
            // maxXLabel
            // 
            this.maxXLabel.AutoSize = true;
            this.maxXLabel.Location = new System.Drawing.Point(796, 42);
            this.maxXLabel.Name = "maxXLabel";
            this.maxXLabel.Size = new System.Drawing.Size(42, 13);
            this.maxXLabel.TabIndex = 22;
            this.maxXLabel.Text = "maxX - ";
            // 
            // minASIlabel
            // 
            this.minASIlabel.AutoSize = true;
            this.minASIlabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.minASIlabel.Location = new System.Drawing.Point(912, 21);
            this.minASIlabel.Name = "minASIlabel";
            this.minASIlabel.Size = new System.Drawing.Size(49, 13);
            this.minASIlabel.TabIndex = 22;
            this.minASIlabel.Text = "minASI - ";
            // 
            // ASI_label
            // 
            this.ASI_label.AutoSize = true;
            this.ASI_label.Location = new System.Drawing.Point(796, 20);
            this.ASI_label.Name = "ASI_label";
            this.ASI_label.Size = new System.Drawing.Size(52, 13);
            this.ASI_label.TabIndex = 22;
            this.ASI_label.Text = "maxASI - ";
            // 
            // UpdateTableCheckBox
            // 
            this.UpdateTableCheckBox.AutoSize = true;
            this.UpdateTableCheckBox.Checked = true;
            this.UpdateTableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdateTableCheckBox.Location = new System.Drawing.Point(587, 157);
            this.UpdateTableCheckBox.Name = "UpdateTableCheckBox";
            this.UpdateTableCheckBox.Size = new System.Drawing.Size(81, 17);
            this.UpdateTableCheckBox.TabIndex = 21;
            this.UpdateTableCheckBox.Text = "Обновлять";
            this.UpdateTableCheckBox.UseVisualStyleBackColor = true;
            this.UpdateTableCheckBox.CheckedChanged += new System.EventHandler(this.UpdateTableCheckBox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.binOpenProgressLbl);
            this.groupBox1.Controls.Add(this.Acc_Chart_Btn);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.txtOpenButton);
            this.groupBox1.Controls.Add(this.autoconnectCB);
            this.groupBox1.Controls.Add(this.StartTCPcheckBox);
            this.groupBox1.Controls.Add(this.DbgStateRefreshButton);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TCPPort);
            this.groupBox1.Controls.Add(this.ResetButton);
            this.groupBox1.Controls.Add(this.ConfigButton);
            this.groupBox1.Controls.Add(this.ConnectButton);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ComPortSelector);
            this.groupBox1.Controls.Add(this.DebugVerLabel);
            this.groupBox1.Controls.Add(this.UpdatePortList);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DebugTaskList);
            this.groupBox1.Controls.Add(this.TaskList);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DebugIfBox);
            this.groupBox1.Controls.Add(this.AllBytesCountLabel);
            this.groupBox1.Controls.Add(this.BadLengthErrLabel);
            this.groupBox1.Controls.Add(this.DebugLevelList);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.AddTaskButton);
            this.groupBox1.Controls.Add(this.OverflowErrLabel);
            this.groupBox1.Controls.Add(this.SetDebugIfButton);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Serial0_OpenButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Serial1_OpenButton);
            this.groupBox1.Controls.Add(this.AllPacketsCountLabel);
            this.groupBox1.Controls.Add(this.Serial3_OpenButton);
            this.groupBox1.Controls.Add(this.CRCErrCLabel);
            this.groupBox1.Controls.Add(this.Serial2_OpenButton);
            this.groupBox1.Controls.Add(this.ASCII_Input_Button);
            this.groupBox1.Location = new System.Drawing.Point(3, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(787, 150);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // binOpenProgressLbl
            // 
            this.binOpenProgressLbl.AutoSize = true;
            this.binOpenProgressLbl.Location = new System.Drawing.Point(234, 131);
            this.binOpenProgressLbl.Name = "binOpenProgressLbl";
            this.binOpenProgressLbl.Size = new System.Drawing.Size(0, 13);
            this.binOpenProgressLbl.TabIndex = 32;
            // 
            // Acc_Chart_Btn
            // 
            this.Acc_Chart_Btn.Location = new System.Drawing.Point(351, 125);
            this.Acc_Chart_Btn.Name = "Acc_Chart_Btn";
            this.Acc_Chart_Btn.Size = new System.Drawing.Size(45, 23);
            this.Acc_Chart_Btn.TabIndex = 31;
            this.Acc_Chart_Btn.Text = "Chart";
            this.Acc_Chart_Btn.UseVisualStyleBackColor = true;
            this.Acc_Chart_Btn.Click += new System.EventHandler(this.Acc_Chart_Btn_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(142, 121);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 23);
            this.button1.TabIndex = 26;
            this.button1.Text = "Открыть bin";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // txtOpenButton
            // 
            this.txtOpenButton.Location = new System.Drawing.Point(58, 121);
            this.txtOpenButton.Name = "txtOpenButton";
            this.txtOpenButton.Size = new System.Drawing.Size(75, 23);
            this.txtOpenButton.TabIndex = 22;
            this.txtOpenButton.Text = "Открыть";
            this.txtOpenButton.UseVisualStyleBackColor = true;
            this.txtOpenButton.Click += new System.EventHandler(this.txtOpenButton_Click);
            // 
            // autoconnectCB
            // 
            this.autoconnectCB.AutoSize = true;
            this.autoconnectCB.Location = new System.Drawing.Point(470, 48);
            this.autoconnectCB.Name = "autoconnectCB";
            this.autoconnectCB.Size = new System.Drawing.Size(87, 17);
            this.autoconnectCB.TabIndex = 25;
            this.autoconnectCB.Text = "Autoconnect";
            this.autoconnectCB.UseVisualStyleBackColor = true;
            this.autoconnectCB.CheckedChanged += new System.EventHandler(this.autoconnectCB_CheckedChanged);
            // 
            // StartTCPcheckBox
            // 
            this.StartTCPcheckBox.AutoSize = true;
            this.StartTCPcheckBox.Location = new System.Drawing.Point(602, 71);
            this.StartTCPcheckBox.Name = "StartTCPcheckBox";
            this.StartTCPcheckBox.Size = new System.Drawing.Size(182, 17);
            this.StartTCPcheckBox.TabIndex = 24;
            this.StartTCPcheckBox.Text = "Ожидать подключения по сети";
            this.StartTCPcheckBox.UseVisualStyleBackColor = true;
            this.StartTCPcheckBox.CheckedChanged += new System.EventHandler(this.StartTCPcheckBox_CheckedChanged);
            // 
            // DbgStateRefreshButton
            // 
            this.DbgStateRefreshButton.ImageIndex = 8;
            this.DbgStateRefreshButton.ImageList = this.ImageList;
            this.DbgStateRefreshButton.Location = new System.Drawing.Point(245, 12);
            this.DbgStateRefreshButton.Name = "DbgStateRefreshButton";
            this.DbgStateRefreshButton.Size = new System.Drawing.Size(26, 26);
            this.DbgStateRefreshButton.TabIndex = 23;
            this.DbgStateRefreshButton.UseVisualStyleBackColor = true;
            this.DbgStateRefreshButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "view-refresh.png");
            this.ImageList.Images.SetKeyName(1, "connect.png");
            this.ImageList.Images.SetKeyName(2, "disconnect.png");
            this.ImageList.Images.SetKeyName(3, "accept.png");
            this.ImageList.Images.SetKeyName(4, "process-stop.png");
            this.ImageList.Images.SetKeyName(5, "1279627100_eraser.png");
            this.ImageList.Images.SetKeyName(6, "preferences-system.png");
            this.ImageList.Images.SetKeyName(7, "arrow_switch.png");
            this.ImageList.Images.SetKeyName(8, "arrow_refresh.png");
            this.ImageList.Images.SetKeyName(9, "chart_curve.png");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(601, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "TCP-порт:";
            // 
            // TCPPort
            // 
            this.TCPPort.Location = new System.Drawing.Point(663, 91);
            this.TCPPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.TCPPort.Name = "TCPPort";
            this.TCPPort.Size = new System.Drawing.Size(76, 20);
            this.TCPPort.TabIndex = 21;
            // 
            // ResetButton
            // 
            this.ResetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ResetButton.ImageIndex = 6;
            this.ResetButton.Location = new System.Drawing.Point(139, 92);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(65, 23);
            this.ResetButton.TabIndex = 20;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ConfigButton
            // 
            this.ConfigButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ConfigButton.ImageIndex = 6;
            this.ConfigButton.ImageList = this.ImageList;
            this.ConfigButton.Location = new System.Drawing.Point(14, 92);
            this.ConfigButton.Name = "ConfigButton";
            this.ConfigButton.Size = new System.Drawing.Size(119, 23);
            this.ConfigButton.TabIndex = 20;
            this.ConfigButton.Text = "Инструменты";
            this.ConfigButton.UseVisualStyleBackColor = true;
            this.ConfigButton.Click += new System.EventHandler(this.ConfigButton_Click);
            // 
            // ConnectButton
            // 
            this.ConnectButton.ImageIndex = 1;
            this.ConnectButton.ImageList = this.ImageList;
            this.ConnectButton.Location = new System.Drawing.Point(745, 12);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(28, 28);
            this.ConnectButton.TabIndex = 2;
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Интерфейс";
            // 
            // ComPortSelector
            // 
            this.ComPortSelector.FormattingEnabled = true;
            this.ComPortSelector.Location = new System.Drawing.Point(602, 46);
            this.ComPortSelector.Name = "ComPortSelector";
            this.ComPortSelector.Size = new System.Drawing.Size(137, 21);
            this.ComPortSelector.TabIndex = 0;
            // 
            // DebugVerLabel
            // 
            this.DebugVerLabel.AutoSize = true;
            this.DebugVerLabel.Location = new System.Drawing.Point(120, 19);
            this.DebugVerLabel.Name = "DebugVerLabel";
            this.DebugVerLabel.Size = new System.Drawing.Size(13, 13);
            this.DebugVerLabel.TabIndex = 18;
            this.DebugVerLabel.Text = "0";
            // 
            // UpdatePortList
            // 
            this.UpdatePortList.ImageIndex = 0;
            this.UpdatePortList.ImageList = this.ImageList;
            this.UpdatePortList.Location = new System.Drawing.Point(745, 42);
            this.UpdatePortList.Name = "UpdatePortList";
            this.UpdatePortList.Size = new System.Drawing.Size(28, 28);
            this.UpdatePortList.TabIndex = 1;
            this.UpdatePortList.UseVisualStyleBackColor = true;
            this.UpdatePortList.Click += new System.EventHandler(this.UpdatePortList_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Версия протокола - ";
            // 
            // DebugTaskList
            // 
            this.DebugTaskList.FormattingEnabled = true;
            this.DebugTaskList.Location = new System.Drawing.Point(245, 44);
            this.DebugTaskList.Name = "DebugTaskList";
            this.DebugTaskList.Size = new System.Drawing.Size(205, 82);
            this.DebugTaskList.TabIndex = 3;
            // 
            // TaskList
            // 
            this.TaskList.FormattingEnabled = true;
            this.TaskList.Items.AddRange(new object[] {
            "MASTER",
            "GSM",
            "GPS",
            "IO",
            "BB",
            "Serial0",
            "Serial1",
            "Serial2",
            "Serial3",
            "USER"});
            this.TaskList.Location = new System.Drawing.Point(276, 15);
            this.TaskList.Name = "TaskList";
            this.TaskList.Size = new System.Drawing.Size(89, 21);
            this.TaskList.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(462, 130);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Всего байт";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(462, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "BadLength";
            // 
            // DebugIfBox
            // 
            this.DebugIfBox.FormattingEnabled = true;
            this.DebugIfBox.Items.AddRange(new object[] {
            "SERIAL0",
            "SERIAL1",
            "SERIAL2",
            "SERIAL3",
            "GPRS",
            "FLASH",
            "NULL"});
            this.DebugIfBox.Location = new System.Drawing.Point(84, 40);
            this.DebugIfBox.Name = "DebugIfBox";
            this.DebugIfBox.Size = new System.Drawing.Size(100, 21);
            this.DebugIfBox.TabIndex = 4;
            // 
            // AllBytesCountLabel
            // 
            this.AllBytesCountLabel.AutoSize = true;
            this.AllBytesCountLabel.Location = new System.Drawing.Point(552, 130);
            this.AllBytesCountLabel.Name = "AllBytesCountLabel";
            this.AllBytesCountLabel.Size = new System.Drawing.Size(13, 13);
            this.AllBytesCountLabel.TabIndex = 15;
            this.AllBytesCountLabel.Text = "0";
            // 
            // BadLengthErrLabel
            // 
            this.BadLengthErrLabel.AutoSize = true;
            this.BadLengthErrLabel.Location = new System.Drawing.Point(552, 115);
            this.BadLengthErrLabel.Name = "BadLengthErrLabel";
            this.BadLengthErrLabel.Size = new System.Drawing.Size(13, 13);
            this.BadLengthErrLabel.TabIndex = 15;
            this.BadLengthErrLabel.Text = "0";
            // 
            // DebugLevelList
            // 
            this.DebugLevelList.FormattingEnabled = true;
            this.DebugLevelList.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.DebugLevelList.Location = new System.Drawing.Point(371, 15);
            this.DebugLevelList.Name = "DebugLevelList";
            this.DebugLevelList.Size = new System.Drawing.Size(47, 21);
            this.DebugLevelList.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(462, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "OverFlow";
            // 
            // AddTaskButton
            // 
            this.AddTaskButton.ImageIndex = 3;
            this.AddTaskButton.ImageList = this.ImageList;
            this.AddTaskButton.Location = new System.Drawing.Point(424, 12);
            this.AddTaskButton.Name = "AddTaskButton";
            this.AddTaskButton.Size = new System.Drawing.Size(26, 26);
            this.AddTaskButton.TabIndex = 6;
            this.AddTaskButton.UseVisualStyleBackColor = true;
            this.AddTaskButton.Click += new System.EventHandler(this.AddTaskButton_Click);
            // 
            // OverflowErrLabel
            // 
            this.OverflowErrLabel.AutoSize = true;
            this.OverflowErrLabel.Location = new System.Drawing.Point(552, 100);
            this.OverflowErrLabel.Name = "OverflowErrLabel";
            this.OverflowErrLabel.Size = new System.Drawing.Size(13, 13);
            this.OverflowErrLabel.TabIndex = 15;
            this.OverflowErrLabel.Text = "0";
            // 
            // SetDebugIfButton
            // 
            this.SetDebugIfButton.ImageIndex = 3;
            this.SetDebugIfButton.ImageList = this.ImageList;
            this.SetDebugIfButton.Location = new System.Drawing.Point(190, 37);
            this.SetDebugIfButton.Name = "SetDebugIfButton";
            this.SetDebugIfButton.Size = new System.Drawing.Size(26, 26);
            this.SetDebugIfButton.TabIndex = 6;
            this.SetDebugIfButton.UseVisualStyleBackColor = true;
            this.SetDebugIfButton.Click += new System.EventHandler(this.SetDebugIfButton_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(603, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "IMEI:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(462, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Всего пакетов";
            // 
            // Serial0_OpenButton
            // 
            this.Serial0_OpenButton.Location = new System.Drawing.Point(602, 116);
            this.Serial0_OpenButton.Name = "Serial0_OpenButton";
            this.Serial0_OpenButton.Size = new System.Drawing.Size(55, 23);
            this.Serial0_OpenButton.TabIndex = 9;
            this.Serial0_OpenButton.Text = "Serial 0";
            this.Serial0_OpenButton.UseVisualStyleBackColor = true;
            this.Serial0_OpenButton.Click += new System.EventHandler(this.SerialOpenButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(462, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "BadCRC";
            // 
            // Serial1_OpenButton
            // 
            this.Serial1_OpenButton.Location = new System.Drawing.Point(663, 116);
            this.Serial1_OpenButton.Name = "Serial1_OpenButton";
            this.Serial1_OpenButton.Size = new System.Drawing.Size(24, 23);
            this.Serial1_OpenButton.TabIndex = 10;
            this.Serial1_OpenButton.Text = "1";
            this.Serial1_OpenButton.UseVisualStyleBackColor = true;
            this.Serial1_OpenButton.Click += new System.EventHandler(this.Serial1_OpenButton_Click);
            // 
            // AllPacketsCountLabel
            // 
            this.AllPacketsCountLabel.AutoSize = true;
            this.AllPacketsCountLabel.Location = new System.Drawing.Point(552, 69);
            this.AllPacketsCountLabel.Name = "AllPacketsCountLabel";
            this.AllPacketsCountLabel.Size = new System.Drawing.Size(13, 13);
            this.AllPacketsCountLabel.TabIndex = 15;
            this.AllPacketsCountLabel.Text = "0";
            // 
            // Serial3_OpenButton
            // 
            this.Serial3_OpenButton.Location = new System.Drawing.Point(721, 117);
            this.Serial3_OpenButton.Name = "Serial3_OpenButton";
            this.Serial3_OpenButton.Size = new System.Drawing.Size(22, 23);
            this.Serial3_OpenButton.TabIndex = 11;
            this.Serial3_OpenButton.Text = "3";
            this.Serial3_OpenButton.UseVisualStyleBackColor = true;
            this.Serial3_OpenButton.Click += new System.EventHandler(this.Serial3_OpenButton_Click);
            // 
            // CRCErrCLabel
            // 
            this.CRCErrCLabel.AutoSize = true;
            this.CRCErrCLabel.Location = new System.Drawing.Point(552, 84);
            this.CRCErrCLabel.Name = "CRCErrCLabel";
            this.CRCErrCLabel.Size = new System.Drawing.Size(13, 13);
            this.CRCErrCLabel.TabIndex = 15;
            this.CRCErrCLabel.Text = "0";
            // 
            // Serial2_OpenButton
            // 
            this.Serial2_OpenButton.Location = new System.Drawing.Point(693, 116);
            this.Serial2_OpenButton.Name = "Serial2_OpenButton";
            this.Serial2_OpenButton.Size = new System.Drawing.Size(24, 23);
            this.Serial2_OpenButton.TabIndex = 12;
            this.Serial2_OpenButton.Text = "2";
            this.Serial2_OpenButton.UseVisualStyleBackColor = true;
            this.Serial2_OpenButton.Click += new System.EventHandler(this.Serial2_OpenButton_Click);
            // 
            // ASCII_Input_Button
            // 
            this.ASCII_Input_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ASCII_Input_Button.ImageIndex = 7;
            this.ASCII_Input_Button.ImageList = this.ImageList;
            this.ASCII_Input_Button.Location = new System.Drawing.Point(470, 12);
            this.ASCII_Input_Button.Name = "ASCII_Input_Button";
            this.ASCII_Input_Button.Size = new System.Drawing.Size(100, 26);
            this.ASCII_Input_Button.TabIndex = 14;
            this.ASCII_Input_Button.Text = "     Поток байт";
            this.ASCII_Input_Button.UseVisualStyleBackColor = true;
            this.ASCII_Input_Button.Click += new System.EventHandler(this.ASCII_Input_Button_Click);
            // 
            // TaskFiltr
            // 
            this.TaskFiltr.FormattingEnabled = true;
            this.TaskFiltr.Items.AddRange(new object[] {
            "Все",
            "MASTER",
            "GSM",
            "GPS",
            "IO",
            "BB",
            "Serial0",
            "Serial1",
            "Serial2",
            "Serial3",
            "USER"});
            this.TaskFiltr.Location = new System.Drawing.Point(118, 154);
            this.TaskFiltr.Name = "TaskFiltr";
            this.TaskFiltr.Size = new System.Drawing.Size(100, 21);
            this.TaskFiltr.TabIndex = 13;
            this.TaskFiltr.Text = "Все";
            this.TaskFiltr.SelectedIndexChanged += new System.EventHandler(this.TaskFiltr_SelectedIndexChanged);
            // 
            // ClearButton
            // 
            this.ClearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClearButton.ImageIndex = 5;
            this.ClearButton.ImageList = this.ImageList;
            this.ClearButton.Location = new System.Drawing.Point(676, 153);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(89, 23);
            this.ClearButton.TabIndex = 8;
            this.ClearButton.Text = "    Очистить";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // MainSplitter
            // 
            this.MainSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainSplitter.Location = new System.Drawing.Point(0, 179);
            this.MainSplitter.Name = "MainSplitter";
            this.MainSplitter.Size = new System.Drawing.Size(997, 3);
            this.MainSplitter.TabIndex = 1;
            this.MainSplitter.TabStop = false;
            // 
            // DebugMsgPanel
            // 
            this.DebugMsgPanel.Controls.Add(this.DebugMsgTable);
            this.DebugMsgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebugMsgPanel.Location = new System.Drawing.Point(0, 182);
            this.DebugMsgPanel.Name = "DebugMsgPanel";
            this.DebugMsgPanel.Size = new System.Drawing.Size(997, 294);
            this.DebugMsgPanel.TabIndex = 2;
            // 
            // DebugMsgTable
            // 
            this.DebugMsgTable.BorderColor = System.Drawing.Color.Black;
            this.DebugMsgTable.ColumnModel = this.DebugTableColumnModel;
            this.DebugMsgTable.DataMember = null;
            this.DebugMsgTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.DebugMsgTable.Dock = System.Windows.Forms.DockStyle.Fill;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.DebugMsgTable.DragDropRenderer = dragDropRenderer1;
            this.DebugMsgTable.Location = new System.Drawing.Point(0, 0);
            this.DebugMsgTable.Name = "DebugMsgTable";
            this.DebugMsgTable.Size = new System.Drawing.Size(997, 294);
            this.DebugMsgTable.TabIndex = 0;
            this.DebugMsgTable.TableModel = this.DebugTableModel;
            this.DebugMsgTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // DebugTableColumnModel
            // 
            this.DebugTableColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.DTColumn,
            this.TaskNameColumn,
            this.MsgTypeColumn,
            this.MsgTxtColumn});
            // 
            // DTColumn
            // 
            this.DTColumn.Editable = false;
            this.DTColumn.IsTextTrimmed = false;
            this.DTColumn.Text = "Время";
            this.DTColumn.Width = 110;
            // 
            // TaskNameColumn
            // 
            this.TaskNameColumn.Editable = false;
            this.TaskNameColumn.IsTextTrimmed = false;
            this.TaskNameColumn.Text = "Задача";
            this.TaskNameColumn.Width = 100;
            // 
            // MsgTypeColumn
            // 
            this.MsgTypeColumn.IsTextTrimmed = false;
            this.MsgTypeColumn.Text = "Тип / Комментарий";
            this.MsgTypeColumn.Width = 250;
            // 
            // MsgTxtColumn
            // 
            this.MsgTxtColumn.IsTextTrimmed = false;
            this.MsgTxtColumn.Text = "Сообщение";
            this.MsgTxtColumn.Width = 300;
            // 
            // ComPortReadTimer
            // 
            this.ComPortReadTimer.Tick += new System.EventHandler(this.ComPortReadTimer_Tick);
            // 
            // autoConnectTimer
            // 
            this.autoConnectTimer.Interval = 3000;
            this.autoConnectTimer.Tick += new System.EventHandler(this.autoConnectTimer_Tick);
            // 
            // txtOpenFileDialog
            // 
            this.txtOpenFileDialog.Multiselect = true;
            // 
            // controlTimer
            // 
            this.controlTimer.Interval = 10000;
            this.controlTimer.Tick += new System.EventHandler(this.controlTimer_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 476);
            this.Controls.Add(this.DebugMsgPanel);
            this.Controls.Add(this.MainSplitter);
            this.Controls.Add(this.SettingsPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FORT DEBUG";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.SettingsPanel.ResumeLayout(false);
            this.SettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accMaxValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TCPPort)).EndInit();
            this.DebugMsgPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DebugMsgTable)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel SettingsPanel;
        private System.Windows.Forms.Splitter MainSplitter;
        private System.Windows.Forms.Panel DebugMsgPanel;
        private XPTable.Models.Table DebugMsgTable;
        private XPTable.Models.ColumnModel DebugTableColumnModel;
        /// <summary>
        /// Rows of the message table; ProcessDebugRows inserts at index 0 and trims from the end.
        /// </summary>
        private XPTable.Models.TableModel DebugTableModel;
        /// <summary>
        /// Image index 1 or 2 doubles as the disconnected or connected state.
        /// </summary>
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Button UpdatePortList;
        /// <summary>
        /// Holds USB serial suffixes or TCP connection labels, depending on the network checkbox.
        /// </summary>
        private System.Windows.Forms.ComboBox ComPortSelector;
        private System.Windows.Forms.ImageList ImageList;
        /// <summary>
        /// Drains DebugRows into the table; the designer leaves its interval at the default.
        /// </summary>
        private System.Windows.Forms.Timer ComPortReadTimer;
        /// <summary>
        /// The order of these entries matches the task codes 1–10 carried in debug frames.
        /// </summary>
        private System.Windows.Forms.ComboBox TaskList;
        private System.Windows.Forms.ListBox DebugTaskList;
        private System.Windows.Forms.Button AddTaskButton;
        /// <summary>
        /// The position in this list is the level number that is sent.
        /// </summary>
        private System.Windows.Forms.ComboBox DebugLevelList;
        private XPTable.Models.TextColumn MsgTypeColumn;
        private XPTable.Models.TextColumn MsgTxtColumn;
        private XPTable.Models.TextColumn DTColumn;
        private XPTable.Models.TextColumn TaskNameColumn;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button Serial0_OpenButton;
        private System.Windows.Forms.Button Serial2_OpenButton;
        private System.Windows.Forms.Button Serial3_OpenButton;
        private System.Windows.Forms.Button Serial1_OpenButton;
        /// <summary>
        /// "Все" shows every task; any other entry must match the task column exactly.
        /// </summary>
        private System.Windows.Forms.ComboBox TaskFiltr;
        private System.Windows.Forms.Button ASCII_Input_Button;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label BadLengthErrLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label OverflowErrLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label CRCErrCLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label AllPacketsCountLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label DebugVerLabel;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Entry order matches the interface codes 0, 1, 2, 3, 10, 11 and 255.
        /// </summary>
        private System.Windows.Forms.ComboBox DebugIfBox;
        private System.Windows.Forms.Button SetDebugIfButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ConfigButton;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Listening port, saved as udpport in selvomex.cfg.
        /// </summary>
        private System.Windows.Forms.NumericUpDown TCPPort;
        private System.Windows.Forms.Button DbgStateRefreshButton;
        private System.Windows.Forms.CheckBox UpdateTableCheckBox;
        private System.Windows.Forms.Timer ComPortPingTimer;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox StartTCPcheckBox;
        private System.Windows.Forms.CheckBox OnlySTShowCheckBox;
        private System.Windows.Forms.CheckBox autoconnectCB;
        private System.Windows.Forms.Timer autoConnectTimer;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label AllBytesCountLabel;
        private System.Windows.Forms.Button txtOpenButton;
        private System.Windows.Forms.OpenFileDialog txtOpenFileDialog;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label ASI_label;
        private System.Windows.Forms.Button asiClrBtn;
        private System.Windows.Forms.Label minASIlabel;
        private System.Windows.Forms.Label minXlbl;
        private System.Windows.Forms.Label maxXLabel;
        /// <summary>
        /// Full-scale value used to scale the X, Y and Z AXIS readings.
        /// </summary>
        private System.Windows.Forms.NumericUpDown accMaxValue;
        private System.Windows.Forms.Label minYlbl;
        private System.Windows.Forms.Label maxYLabel;
        private System.Windows.Forms.Label minZlbl;
        private System.Windows.Forms.Label maxZLabel;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// When checked, rows go only to the history file and the queue is emptied after each
        /// drain.
        /// </summary>
        private System.Windows.Forms.CheckBox onlyWriteCB;
        private System.Windows.Forms.CheckBox RcvControlCB;
        private System.Windows.Forms.Timer controlTimer;
        private System.Windows.Forms.Button Acc_Chart_Btn;
        private System.Windows.Forms.Label binOpenProgressLbl;
    }
}
