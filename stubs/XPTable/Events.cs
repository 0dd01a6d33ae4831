// Stand-in for the XPTable table control, written from the program's callers (Main.cs, Config*.cs):
// the cell click event.
using System.Windows.Forms;
using XPTable.Models;

namespace XPTable.Events
{
    public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);

    public class CellMouseEventArgs : MouseEventArgs
    {
        public CellMouseEventArgs(Cell cell, MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            Cell = cell;
        }

        public Cell Cell { get; private set; }
    }
}
