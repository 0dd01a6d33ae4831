// Stand-in for the XPTable table control, written from the program's callers (Main.cs, Config*.cs):
// the designer code creates one, sets its colour and hands it to the Table; rows are not dragged here.
using System.Drawing;

namespace XPTable.Renderers
{
    public class DragDropRenderer
    {
        public Color ForeColor { get; set; }
    }
}
