using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using ZedGraph;
using FM_Scrutiny;
using System.Timers;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using XF;
using System.Security.Cryptography;
using System.Security;
using SELVOMEX;

namespace SELVOMEX
{
    public partial class Config : Form
    {
        /// <summary>
        /// Counters for five event kinds, each starting at zero; the Serializable attribute lets
        /// instances go through .NET serialization.
        /// </summary>
        [Serializable]
        public class LogStat
        {
            public int SLOW_ROLLOVER = 0;
            public int FAST_ROLLOVER = 0;
            public int SLOW_PRE_ROLLOVER = 0;
            public int FAST_PRE_ROLLOVER = 0;
            public int RESET = 0;

            /// <summary>
            /// Builds a new list on each call with one "NAME - value" line per counter, in field
            /// order; for example, RESET equal to 3 gives "RESET - 3".
            /// </summary>
            public List<string> print()
            {
                List<string> l = new List<string>();

                l.Add("SLOW_ROLLOVER - " + SLOW_ROLLOVER.ToString());
                l.Add("FAST_ROLLOVER - " + FAST_ROLLOVER.ToString());
                l.Add("SLOW_PRE_ROLLOVER - " + SLOW_PRE_ROLLOVER.ToString());
                l.Add("FAST_PRE_ROLLOVER - " + FAST_PRE_ROLLOVER.ToString());
                l.Add("RESET - " + RESET.ToString());

                return l;
            }
        }

        /// <summary>
        /// Holds two integer identifiers and a payload; with no constructor, data stays null until
        /// assigned.
        /// </summary>
        public class BBPacket
        {
            public int id;
            public int block_id;
            public byte[] data;
        }

        /// <summary>
        /// Pairs an id and a length with a name and a type string, all set by the constructor and
        /// still writable afterwards.
        /// </summary>
        private class ConfVar
        {
            public ConfVar(int id, string name, string type, int len)
            {
                this.id = id;
                this.name = name;
                this.type = type;
                this.len = len;
            }
            public int id;
            public string name;
            public string type;
            public int len;
        }

        /// <summary>
        /// Signature for handlers that receive one packet as a byte list and return nothing.
        /// </summary>
        private delegate void UserDataProcessCallback(List<byte> packet);
    }
}
