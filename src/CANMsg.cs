using System;
using System.Globalization;

namespace SELVOMEX
{
    /// <summary>
    /// One CAN row of the debug log: Main.DebugLineAdd makes one from every row whose type
    /// contains "CANDBG" and hands over the row's message text. The terminal sends a CAN frame as
    /// a byte row (debug packet 0x12 or 0x13), whose text is lower-case hex, "xx xx ... ": the
    /// 4-byte identifier, little-endian, then 0 to 8 data bytes.
    /// </summary>
    public class CANMsg
    {
        string msg;

        public CANMsg(string msg, out bool show)
        {
            this.msg = msg;
            // Every row with some text goes to the CAN list.
            show = msg.Trim() != "";
        }

        // The frame as "ID 18FEF100 [2] 01 02", or null when the text is not a frame.
        public string parseCANMsg()
        {
            string[] t = msg.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (t.Length < 4 || t.Length > 12)
                return null;
            byte[] b = new byte[t.Length];
            for (int i = 0; i < t.Length; i++)
                if (t[i].Length != 2 || !byte.TryParse(t[i], NumberStyles.HexNumber, null, out b[i]))
                    return null;
            uint id = (uint)(b[0] | b[1] << 8 | b[2] << 16 | b[3] << 24);
            string s = "ID " + id.ToString("X8") + " [" + (t.Length - 4) + "]";
            for (int i = 4; i < t.Length; i++)
                s += " " + t[i];
            return s;
        }

        // The row's text as received.
        public override string ToString()
        {
            return msg;
        }
    }
}
