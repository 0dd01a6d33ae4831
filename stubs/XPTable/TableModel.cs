// Stand-in for the XPTable table control, written from the program's callers (Main.cs, Config*.cs):
// the rows and cells. Every change tells the Table that shows them.
using System.Collections.Generic;
using System.Drawing;

namespace XPTable.Models
{
    public class TableModel
    {
        internal Table table;

        public TableModel()
        {
            Rows = new RowCollection(this);
            Selections = new Selection(this);
        }

        public RowCollection Rows { get; private set; }

        public Selection Selections { get; private set; }

        internal void Changed()
        {
            if (table != null)
                table.RowsChanged();
        }
    }

    public class Selection
    {
        private readonly TableModel owner;

        internal Selection(TableModel owner)
        {
            this.owner = owner;
        }

        public void SelectCell(int row, int column)
        {
            if (owner.table != null)
                owner.table.SelectCell(row, column);
        }
    }

    public class RowCollection
    {
        private readonly TableModel owner;
        private readonly List<Row> list = new List<Row>();

        internal RowCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        // Null when the index is out of range.
        public Row this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }

        public void Add(Row row)
        {
            Insert(list.Count, row);
        }

        public void Insert(int index, Row row)
        {
            row.model = owner;
            list.Insert(index, row);
            owner.Changed();
        }

        public void RemoveAt(int index)
        {
            list[index].model = null;
            list.RemoveAt(index);
            owner.Changed();
        }

        public void Clear()
        {
            foreach (Row r in list)
                r.model = null;
            list.Clear();
            owner.Changed();
        }

        internal int IndexOf(Row row)
        {
            return list.IndexOf(row);
        }
    }

    public class Row
    {
        internal TableModel model;
        private Color backColor;

        public Row()
        {
            Cells = new CellCollection(this);
        }

        public CellCollection Cells { get; private set; }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                Changed();
            }
        }

        // -1 while the row is in no model.
        public int Index
        {
            get { return model == null ? -1 : model.Rows.IndexOf(this); }
        }

        internal void Changed()
        {
            if (model != null)
                model.Changed();
        }
    }

    public class CellCollection
    {
        private readonly Row owner;
        private readonly List<Cell> list = new List<Cell>();

        internal CellCollection(Row owner)
        {
            this.owner = owner;
        }

        // Null when the index is out of range.
        public Cell this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }

        public void Add(Cell cell)
        {
            cell.Row = owner;
            list.Add(cell);
            owner.Changed();
        }

        internal int IndexOf(Cell cell)
        {
            return list.IndexOf(cell);
        }
    }

    public class Cell
    {
        private string text;

        public Cell(string text)
        {
            this.text = text;
        }

        public Row Row { get; internal set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (Row != null)
                    Row.Changed();
            }
        }

        // The column index; -1 while the cell is in no row.
        public int Index
        {
            get { return Row == null ? -1 : Row.Cells.IndexOf(this); }
        }
    }
}
