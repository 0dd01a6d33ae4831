/*
 * Logs messages in a list window: AddString can run on any thread, moves itself onto the UI
 * thread, and adds one prefixed line per CRLF-separated piece; the menu item clears the list.
 */
using System;
using System.Windows.Forms;

namespace SELVOMEX
{
    public partial class Serial : Form
    {
        public Serial(string name)
        {
            InitializeComponent();
            this.Text = name;
        }
        public void AddString(string direction, string msg)
        {
            if(this.InvokeRequired)
            {
                // Invoke waits until the UI thread has run the call.
                this.Invoke(new add_msg(AddString), new object[]{direction,msg});
            }
            else
            {
            String[] sa = msg.Split(new string[] {"\r\n"}, StringSplitOptions.None);
            foreach (String s in sa) 
            { 
                listBox1.Items.Add(direction+ s); 
                // Follows the newest line unless the list has focus.
                if(!listBox1.Focused) listBox1.SelectedIndex = listBox1.Items.Count - 1;
            }
            }
        }
        private delegate void add_msg(string direction, string msg);
        private void Serial_Load(object sender, EventArgs e)
        {

        }

        private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }
    }
}
