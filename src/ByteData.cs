using System;
using System.Windows.Forms;

namespace SELVOMEX
{
    // Окно "Поток байт": every byte read from the USB terminal, as it arrives (Main.OnRxEndPointData).
    public partial class ByteData : Form
    {
        // true: each byte as two hex digits and a space; false: as a character.
        bool hex;

        public ByteData(bool hex)
        {
            InitializeComponent();
            this.hex = hex;
        }
        public void AddString(byte b)
        {
            // Calls come from the USB reader thread, so they are re-sent to the form's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new add_byte(AddString), new object[] { b });
            }
            else
            {
                textBox1.AppendText(hex ? b.ToString("x2") + " " : ((char)b).ToString());
            }
        }
        private delegate void add_byte(byte b);
    }
}
