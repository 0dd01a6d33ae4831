// Stand-in for the XPTable table control, written from the program's callers (Main.cs, Config*.cs):
// the column model. Each column wraps the DataGridView column that the Table shows.
using System.Collections.Generic;
using System.Windows.Forms;

namespace XPTable.Models
{
    public class ColumnModel
    {
        internal Table table;

        public ColumnModel()
        {
            Columns = new ColumnCollection(this);
        }

        public ColumnCollection Columns { get; private set; }
    }

    public class ColumnCollection
    {
        private readonly ColumnModel owner;
        private readonly List<Column> list = new List<Column>();

        internal ColumnCollection(ColumnModel owner)
        {
            this.owner = owner;
        }

        public void AddRange(Column[] columns)
        {
            list.AddRange(columns);
            if (owner.table != null)
                owner.table.ColumnsAdded(columns);
        }

        internal Column[] ToArray()
        {
            return list.ToArray();
        }
    }

    public abstract class Column
    {
        internal readonly DataGridViewColumn GridColumn;

        protected Column(DataGridViewColumn gridColumn)
        {
            GridColumn = gridColumn;
            GridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        // The header text.
        public string Text
        {
            get { return GridColumn.HeaderText; }
            set { GridColumn.HeaderText = value; }
        }

        public int Width
        {
            get { return GridColumn.Width; }
            set { GridColumn.Width = value; }
        }

        public bool Editable
        {
            get { return !GridColumn.ReadOnly; }
            set { GridColumn.ReadOnly = !value; }
        }

        // Kept as set; the grid trims long texts itself.
        public bool IsTextTrimmed { get; set; }
    }

    public class TextColumn : Column
    {
        public TextColumn() : base(new DataGridViewTextBoxColumn())
        {
        }
    }

    // A column of buttons, each showing its cell's text; a press reaches the code through Table.CellClick.
    public class ButtonColumn : Column
    {
        public ButtonColumn() : base(new DataGridViewButtonColumn())
        {
        }
    }

    // Assigned by the designer code; nothing of it is used.
    public class DataSourceColumnBinder
    {
    }
}
