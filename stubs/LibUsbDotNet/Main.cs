// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet.Main), written from the program's callers (Main.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace LibUsbDotNet.Main
{
    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81
    }

    public enum WriteEndpointID : byte
    {
        Ep03 = 0x03
    }

    public class UsbDeviceFinder
    {
        public int Vid { get; private set; }
        public int Pid { get; private set; }

        public UsbDeviceFinder(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }
    }

    public class UsbRegistry
    {
        public UsbDevice Device { get; private set; }
        public int Vid { get; private set; }
        public int Pid { get; private set; }

        internal UsbRegistry(UsbDevice device, int vid, int pid)
        {
            Device = device;
            Vid = vid;
            Pid = pid;
        }
    }

    public class UsbRegDeviceList : IEnumerable<UsbRegistry>
    {
        readonly List<UsbRegistry> items = new List<UsbRegistry>();

        internal void Add(UsbRegistry item)
        {
            items.Add(item);
        }

        public UsbRegDeviceList FindAll(UsbDeviceFinder finder)
        {
            UsbRegDeviceList found = new UsbRegDeviceList();
            foreach (UsbRegistry r in items)
                if (r.Vid == finder.Vid && r.Pid == finder.Pid)
                    found.Add(r);
            return found;
        }

        public IEnumerator<UsbRegistry> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class EndpointDataEventArgs : EventArgs
    {
        public byte[] Buffer { get; private set; }
        public int Count { get; private set; }

        internal EndpointDataEventArgs(byte[] buffer, int count)
        {
            Buffer = buffer;
            Count = count;
        }
    }
}
