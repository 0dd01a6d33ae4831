// Stand-in for the XPTable table control, written from the program's callers (Main.cs, Config*.cs):
// only the members they use. The Table shows its TableModel through a DataGridView in virtual mode,
// so the rows live only in the model and the grid asks for what it paints.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Renderers;

namespace XPTable.Models
{
    public class Table : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private ColumnModel columnModel;
        private TableModel tableModel;
        private Cell editCell;

        public event CellMouseEventHandler CellClick;

        public Table()
        {
            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellMouseClick += Grid_CellMouseClick;
            Controls.Add(grid);
        }

        /// <summary>
        /// BorderColor and UnfocusedBorderColor are only stored in this stub and nothing draws with
        /// them, unlike XPTable, which paints the table's border in one colour or the other
        /// depending on focus.
        /// </summary>
        public Color BorderColor { get; set; }
        public Color UnfocusedBorderColor { get; set; }
        /// <summary>
        /// DataMember, DataSourceColumnBinder and DragDropRenderer are also kept without being read
        /// here, whereas XPTable uses them for binding to a data source and for drawing row
        /// drag-and-drop.
        /// </summary>
        public string DataMember { get; set; }
        public DataSourceColumnBinder DataSourceColumnBinder { get; set; }
        public DragDropRenderer DragDropRenderer { get; set; }

        public ColumnModel ColumnModel
        {
            get { return columnModel; }
            set
            {
                if (columnModel != null)
                    columnModel.table = null;
                columnModel = value;
                grid.Columns.Clear();
                if (value != null)
                {
                    value.table = this;
                    ColumnsAdded(value.Columns.ToArray());
                }
            }
        }

        public TableModel TableModel
        {
            get { return tableModel; }
            set
            {
                if (tableModel != null)
                    tableModel.table = null;
                tableModel = value;
                if (value != null)
                    value.table = this;
                RowsChanged();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void ColumnsAdded(Column[] columns)
        {
            foreach (Column c in columns)
                grid.Columns.Add(c.GridColumn);
            RowsChanged();
        }

        // Called on every change of the model: keeps the grid's row count and repaints.
        internal void RowsChanged()
        {
            int count = (tableModel == null || grid.ColumnCount == 0) ? 0 : tableModel.Rows.Count;
            if (grid.RowCount != count)
                grid.RowCount = count;
            grid.Invalidate();
        }

        internal void SelectCell(int row, int column)
        {
            grid.ClearSelection();
            grid.Rows[row].Cells[column].Selected = true;
        }

        // Makes the cell the grid's current cell, which the grid scrolls into view.
        public void EnsureVisible(int row, int column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
        }

        private Cell CellAt(int row, int column)
        {
            if (tableModel == null || row < 0 || column < 0)
                return null;
            Row r = tableModel.Rows[row];
            return r == null ? null : r.Cells[column];
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            Cell c = CellAt(e.RowIndex, e.ColumnIndex);
            e.Value = c == null ? null : c.Text;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Row r = tableModel == null || e.RowIndex < 0 ? null : tableModel.Rows[e.RowIndex];
            if (r != null && !r.BackColor.IsEmpty)
                e.CellStyle.BackColor = r.BackColor;
        }

        // The cell being edited is kept, so rows inserted above it meanwhile do not redirect the edit.
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editCell = CellAt(e.RowIndex, e.ColumnIndex);
            if (editCell == null)
                e.Cancel = true;
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            Cell c = editCell ?? CellAt(e.RowIndex, e.ColumnIndex);
            editCell = null;
            if (c != null)
                c.Text = Convert.ToString(e.Value);
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Cell c = CellAt(e.RowIndex, e.ColumnIndex);
            if (c != null && CellClick != null)
                CellClick(this, new CellMouseEventArgs(c, e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }
    }
}
