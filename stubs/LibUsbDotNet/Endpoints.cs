// Stand-in for LibUsbDotNet 2.x endpoints, written from the program's callers (Main.cs): the reader (EP01)
// raises DataReceived with the bytes the terminal stand-in sends; the writer (EP03) sends bytes to it.
using System;
using System.Net.Sockets;
using System.Threading;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public abstract class UsbEndpointBase : IDisposable
    {
        protected readonly UsbDevice Device;
        protected volatile bool Aborted;

        internal UsbEndpointBase(UsbDevice device)
        {
            Device = device;
        }

        public void Abort()
        {
            Aborted = true;
        }

        public void Dispose()
        {
            Abort();
            Device.ActiveEndpoints.Remove(this);
        }
    }

    public class UsbEndpointReader : UsbEndpointBase
    {
        Thread thread;
        volatile bool enabled;

        public event EventHandler<EndpointDataEventArgs> DataReceived;

        internal UsbEndpointReader(UsbDevice device) : base(device)
        {
        }

        /// <summary>While true, a worker thread raises DataReceived for every chunk the terminal sends.</summary>
        public bool DataReceivedEnabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (value && thread == null)
                {
                    thread = new Thread(ReadLoop) { IsBackground = true, Name = "UsbEndpointReader" };
                    thread.Start();
                }
            }
        }

        void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            while (!Aborted)
            {
                int count;
                string error = "terminal closed the link";
                try
                {
                    count = Device.Socket.Receive(buffer);
                }
                catch (Exception ex)
                {
                    count = 0;
                    error = ex.Message;
                }
                if (Aborted)
                    return;
                if (count == 0)
                {
                    Device.LinkLost(error);
                    return;
                }
                EventHandler<EndpointDataEventArgs> handler = DataReceived;
                if (enabled && handler != null)
                    handler(this, new EndpointDataEventArgs(buffer, count));
            }
        }
    }

    public class UsbEndpointWriter : UsbEndpointBase
    {
        internal UsbEndpointWriter(UsbDevice device) : base(device)
        {
        }

        /// <summary>Sends buffer to the terminal; false and UsbErrorEvent when the link is broken.</summary>
        public bool Write(byte[] buffer, int timeout, out int transferLength)
        {
            transferLength = 0;
            try
            {
                Device.Socket.SendTimeout = timeout;
                transferLength = Device.Socket.Send(buffer);
                return true;
            }
            catch (Exception ex)
            {
                Device.LinkLost(ex.Message);
                return false;
            }
        }
    }
}
