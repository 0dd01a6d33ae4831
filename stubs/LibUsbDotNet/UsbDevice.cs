// Stand-in for LibUsbDotNet 2.x, written from the program's callers (Main.cs): only the members it uses.
// The USB device is the terminal. Here a terminal is reached over TCP: the environment variable
// SELVOMEX_USB_TERMINALS lists host:port pairs (comma-separated, e.g. 127.0.0.1:7001). On every
// connection the terminal first sends 16 ASCII bytes, '#' and its 15-digit IMEI; after that the raw
// bytes of the USB endpoints flow both ways unchanged (reader EP01 in, writer EP03 out).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public interface IUsbDevice
    {
        bool SetConfiguration(byte config);
        bool ClaimInterface(int interfaceID);
        bool ReleaseInterface(int interfaceID);
    }

    public class UsbDeviceInfo
    {
        public string SerialString { get; internal set; }
    }

    public class UsbError : EventArgs
    {
        public int Win32ErrorNumber { get; private set; }
        public string Description { get; private set; }

        internal UsbError(int win32ErrorNumber, string description)
        {
            Win32ErrorNumber = win32ErrorNumber;
            Description = description;
        }

        public override string ToString()
        {
            return Description + " (win32 error " + Win32ErrorNumber + ")";
        }
    }

    /// <summary>A terminal behind one host:port of SELVOMEX_USB_TERMINALS. Not an IUsbDevice: it has no
    /// configuration or interface to claim.</summary>
    public class UsbDevice
    {
        const int ERROR_DEVICE_NOT_CONNECTED = 1167;
        const int GreetingLength = 16;

        readonly string host;
        readonly int port;
        internal Socket Socket;

        public static event EventHandler<UsbError> UsbErrorEvent;

        public UsbDeviceInfo Info { get; private set; }
        public bool IsOpen { get; private set; }
        public List<UsbEndpointBase> ActiveEndpoints { get; private set; }

        UsbDevice(string host, int port, string imei)
        {
            this.host = host;
            this.port = port;
            Info = new UsbDeviceInfo { SerialString = "TERMINAL!" + imei };
            ActiveEndpoints = new List<UsbEndpointBase>();
        }

        /// <summary>Every configured terminal that answers with its greeting now, as VID 0x0483 / PID 0xDF11.</summary>
        public static UsbRegDeviceList AllDevices
        {
            get
            {
                UsbRegDeviceList list = new UsbRegDeviceList();
                string setting = Environment.GetEnvironmentVariable("SELVOMEX_USB_TERMINALS") ?? "";
                foreach (string item in setting.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] hp = item.Trim().Split(':');
                    try
                    {
                        int port = int.Parse(hp[1]);
                        string imei;
                        using (Socket s = Dial(hp[0], port, out imei))
                            list.Add(new UsbRegistry(new UsbDevice(hp[0], port, imei), 0x0483, 0xDF11));
                    }
                    catch (Exception)
                    {
                        // not reachable or not a terminal: not listed
                    }
                }
                return list;
            }
        }

        static Socket Dial(string host, int port, out string imei)
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IAsyncResult ar = s.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(1000))
                    throw new TimeoutException();
                s.EndConnect(ar);
                s.ReceiveTimeout = 1000;
                byte[] greeting = new byte[GreetingLength];
                for (int got = 0; got < GreetingLength; )
                {
                    int n = s.Receive(greeting, got, GreetingLength - got, SocketFlags.None);
                    if (n == 0)
                        throw new SocketException((int)SocketError.ConnectionReset);
                    got += n;
                }
                if (greeting[0] != '#')
                    throw new InvalidOperationException("not a terminal");
                imei = Encoding.ASCII.GetString(greeting, 1, GreetingLength - 1);
                s.ReceiveTimeout = 0;
                return s;
            }
            catch
            {
                s.Close();
                throw;
            }
        }

        public bool Open()
        {
            string imei;
            Socket = Dial(host, port, out imei);
            IsOpen = true;
            return true;
        }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID)
        {
            UsbEndpointReader reader = new UsbEndpointReader(this);
            ActiveEndpoints.Add(reader);
            return reader;
        }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID)
        {
            UsbEndpointWriter writer = new UsbEndpointWriter(this);
            ActiveEndpoints.Add(writer);
            return writer;
        }

        public bool Close()
        {
            if (!IsOpen)
                return false;
            IsOpen = false;
            Socket.Close();
            return true;
        }

        /// <summary>Nothing is held between calls, so there is nothing to release.</summary>
        public static void Exit()
        {
        }

        /// <summary>The link broke while open: raises UsbErrorEvent.</summary>
        internal void LinkLost(string description)
        {
            if (!IsOpen)
                return;
            EventHandler<UsbError> handler = UsbErrorEvent;
            if (handler != null)
                handler(this, new UsbError(ERROR_DEVICE_NOT_CONNECTED, description));
        }
    }
}
