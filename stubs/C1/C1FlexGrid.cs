// Stand-in for ComponentOne's C1.Win.C1FlexGrid (not available): a grid control holding a Windows
// Forms DataGridView (in virtual mode) that shows and edits the rows of a DataView. It keeps the
// flex grid's numbering: row 0 is the fixed header row and data row i is the view's row i - 1;
// column 0 is the fixed row-header column and the bound fields follow. With AllowAddNew (and
// AllowEditing) the last row is the new-row placeholder. Only the user's edits raise the edit
// events: BeforeEdit (cancelable) when a cell editor opens, AfterEdit once the value is in the
// bound row (each edited value is committed to its row at once), AfterAddRow when a value typed
// in the placeholder adds a row, BeforeDeleteRow (cancelable) and AfterDeleteRow around the
// Delete key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum KeyActionEnum { None, MoveDown, MoveAcross }

    public enum SelectionModeEnum { Default, Row }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>A named cell style; its Format is the .NET format the cells are shown in.</summary>
    public class CellStyle
    {
        internal CellStyle(string name) { Name = name; }

        public string Name { get; private set; }
        public string Format { get; set; }
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle style;
                return styles.TryGetValue(name, out style) ? style : null;
            }
        }

        /// <summary>Adds a style (or returns the one of that name).</summary>
        public CellStyle Add(string name)
        {
            CellStyle style = this[name];
            if (style == null) styles[name] = style = new CellStyle(name);
            return style;
        }
    }

    public abstract class RowCol
    {
        public abstract bool Visible { get; set; }
        public abstract bool AllowEditing { get; set; }
        public abstract CellStyle Style { get; set; }
    }

    public class Column : RowCol
    {
        private readonly C1FlexGridBase grid;
        private CellStyle style;
        private IDictionary dataMap;

        internal Column(C1FlexGridBase grid, DataGridViewColumn column)
        {
            this.grid = grid;
            GridColumn = column;
            AllowEditing = true;
        }

        /// <summary>The cells' column; null for the fixed row-header column.</summary>
        internal DataGridViewColumn GridColumn { get; private set; }

        public int Index { get { return grid.Cols.IndexOf(this); } }

        /// <summary>The bound field's name ("" for the fixed column).</summary>
        public string Name { get { return GridColumn == null ? "" : GridColumn.DataPropertyName; } }

        public string Caption
        {
            get { return GridColumn == null ? Convert.ToString(grid.View.TopLeftHeaderCell.Value) : GridColumn.HeaderText; }
            set
            {
                if (GridColumn == null) grid.View.TopLeftHeaderCell.Value = value;
                else GridColumn.HeaderText = value;
            }
        }

        public override bool Visible
        {
            get { return GridColumn == null ? grid.View.RowHeadersVisible : GridColumn.Visible; }
            set
            {
                if (GridColumn == null) grid.View.RowHeadersVisible = value;
                else GridColumn.Visible = value;
            }
        }

        public override bool AllowEditing { get; set; }

        public int Width
        {
            get { return GridColumn == null ? grid.View.RowHeadersWidth : GridColumn.Width; }
            set
            {
                if (GridColumn == null) grid.View.RowHeadersWidth = Math.Max(value, 4);
                else GridColumn.Width = Math.Max(value, GridColumn.MinimumWidth);
            }
        }

        /// <summary>The .NET format the cells are shown in.</summary>
        public string Format
        {
            get { return GridColumn == null ? "" : GridColumn.DefaultCellStyle.Format; }
            set
            {
                if (GridColumn == null) return;
                GridColumn.DefaultCellStyle.Format = value ?? "";
                if (!string.IsNullOrEmpty(value) && IsNumber(GridColumn.ValueType))
                    GridColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>Shows the cells in the style's format.</summary>
        public override CellStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                if (value != null && value.Format != null) Format = value.Format;
            }
        }

        /// <summary>Values shown (and typed) as their display texts: value -> text.</summary>
        public IDictionary DataMap
        {
            get { return dataMap; }
            set
            {
                dataMap = value;
                grid.View.Invalidate();
            }
        }

        internal static bool IsNumber(Type t)
        {
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int)
                || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }
    }

    public class Row : RowCol
    {
        private readonly C1FlexGridBase grid;
        private readonly int index;

        internal Row(C1FlexGridBase grid, int index)
        {
            this.grid = grid;
            this.index = index;
        }

        private DataGridViewRow GridRow
        {
            get
            {
                int i = index - grid.Rows.Fixed;
                return i >= 0 && i < grid.View.RowCount ? grid.View.Rows[i] : null;
            }
        }

        /// <summary>The bound row (a DataRowView); null for the header and the new-row placeholder.</summary>
        public object DataSource
        {
            get
            {
                int i = index - grid.Rows.Fixed;
                DataView view = grid.DataView;
                return view != null && i >= 0 && i < view.Count ? view[i] : null;
            }
        }

        /// <summary>A cell: the bound row's value of the column, or the caption on the header row.</summary>
        public object this[string colName]
        {
            get
            {
                if (index < grid.Rows.Fixed) return grid.Cols[colName].Caption;
                DataRowView drv = DataSource as DataRowView;
                return drv == null ? null : drv[colName];
            }
            set
            {
                if (index < grid.Rows.Fixed)
                {
                    grid.Cols[colName].Caption = Convert.ToString(value);
                    return;
                }
                DataRowView drv = (DataRowView)DataSource;
                bool editing = drv.IsEdit || drv.IsNew;
                drv[colName] = value ?? DBNull.Value;
                if (!editing && drv.IsEdit) drv.EndEdit();
            }
        }

        public object this[int col]
        {
            get { return this[grid.Cols[col].Name]; }
            set { this[grid.Cols[col].Name] = value; }
        }

        public override bool Visible
        {
            get { DataGridViewRow r = GridRow; return r == null || r.Visible; }
            set { DataGridViewRow r = GridRow; if (r != null) r.Visible = value; }
        }

        public override bool AllowEditing
        {
            get { DataGridViewRow r = GridRow; return r == null || !r.ReadOnly; }
            set { DataGridViewRow r = GridRow; if (r != null) r.ReadOnly = !value; }
        }

        public override CellStyle Style
        {
            get { return null; }
            set
            {
                DataGridViewRow r = GridRow;
                if (r != null && value != null) r.DefaultCellStyle.Format = value.Format;
            }
        }
    }

    public class ColumnCollection
    {
        private readonly List<Column> list = new List<Column>();

        internal ColumnCollection(C1FlexGridBase grid)
        {
            list.Add(new Column(grid, null));
        }

        public int Count { get { return list.Count; } }

        /// <summary>The fixed columns: column 0, the row headers.</summary>
        public int Fixed { get { return 1; } }

        public Column this[int index] { get { return list[index]; } }

        /// <summary>The column bound to that field, or null.</summary>
        public Column this[string name]
        {
            get
            {
                foreach (Column c in list)
                    if (c.GridColumn != null && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        internal int IndexOf(Column c) { return list.IndexOf(c); }

        internal Column Find(DataGridViewColumn column)
        {
            foreach (Column c in list)
                if (c.GridColumn == column) return c;
            return null;
        }

        internal void Add(Column c) { list.Add(c); }

        internal void Remove(Column c) { list.Remove(c); }

        /// <summary>Moves a column to another position; the cells show the columns in the new order.</summary>
        public void Move(int from, int to)
        {
            Column c = list[from];
            list.RemoveAt(from);
            list.Insert(to, c);
            for (int i = Fixed; i < list.Count; i++) list[i].GridColumn.DisplayIndex = i - Fixed;
        }
    }

    public class RowCollection
    {
        private readonly C1FlexGridBase grid;

        internal RowCollection(C1FlexGridBase grid) { this.grid = grid; }

        /// <summary>The fixed rows: row 0, the column headers.</summary>
        public int Fixed { get { return 1; } }

        /// <summary>The header, the bound rows and, with AllowAddNew, the new-row placeholder.</summary>
        public int Count
        {
            get
            {
                DataView view = grid.DataView;
                int count = Fixed + (view == null ? 0 : view.Count);
                return grid.ShowsNewRow ? count + 1 : count;
            }
        }

        public Row this[int index]
        {
            get
            {
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
                return new Row(grid, index);
            }
        }
    }

    /// <summary>A value -> display text map from a table, for Column.DataMap.</summary>
    public class MultiColumnDictionary : Hashtable
    {
        public MultiColumnDictionary(DataTable table, string keyColumn, string[] columnNames, int displayColumn)
        {
            foreach (DataRow row in table.Rows)
                if (row[keyColumn] != DBNull.Value) this[row[keyColumn]] = Convert.ToString(row[columnNames[displayColumn]]);
        }
    }

    // A UserControl: under Mono a DataGridView inside a plain Control fails to move its cursor
    // between rows.
    public class C1FlexGridBase : UserControl
    {
        private object dataSource;
        private DataView dataView;
        private bool allowAddNew, allowEditing;
        private SelectionModeEnum selectionMode;
        private int editRow = -1, editCol = -1;
        private bool pushing;   // a user's value is being written to the rows

        public C1FlexGridBase()
        {
            // The cells are in virtual mode: the grid reads and writes the bound rows itself and
            // keeps the new-row placeholder as its own last row.
            View = new GridView(this);
            View.Dock = DockStyle.Fill;
            View.VirtualMode = true;
            View.AllowUserToAddRows = false;
            View.AllowUserToDeleteRows = false;
            View.AllowUserToResizeRows = false;
            View.MultiSelect = false;
            View.RowHeadersWidth = 24;
            View.BackgroundColor = SystemColors.Window;
            View.CellValueNeeded += View_CellValueNeeded;
            View.CellValuePushed += View_CellValuePushed;
            View.CellBeginEdit += View_CellBeginEdit;
            View.CellEndEdit += View_CellEndEdit;
            View.CurrentCellChanged += delegate { OnRowColChange(EventArgs.Empty); };
            View.CellFormatting += View_CellFormatting;
            View.CellParsing += View_CellParsing;
            View.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            View.DoubleClick += delegate (object sender, EventArgs e) { OnDoubleClick(e); };
            View.Click += delegate (object sender, EventArgs e) { OnClick(e); };
            View.MouseClick += delegate (object sender, MouseEventArgs e) { OnMouseClick(e); };
            View.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
            View.KeyUp += delegate (object sender, KeyEventArgs e) { OnKeyUp(e); };
            Controls.Add(View);
            Cols = new ColumnCollection(this);
            Rows = new RowCollection(this);
            Styles = new CellStyleCollection();
            AllowEditing = true;
            KeyActionEnter = KeyActionEnum.MoveDown;
        }

        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler AfterEdit;
        public event RowColEventHandler AfterAddRow;
        public event RowColEventHandler BeforeDeleteRow;
        public event RowColEventHandler AfterDeleteRow;
        public event EventHandler RowColChange;

        /// <summary>The cells (inside this control).</summary>
        internal GridView View { get; private set; }

        /// <summary>The bound rows.</summary>
        internal DataView DataView { get { return dataView; } }

        internal bool ShowsNewRow { get { return allowAddNew && allowEditing && dataView != null && dataView.AllowNew; } }

        public ColumnCollection Cols { get; private set; }
        public RowCollection Rows { get; private set; }
        public CellStyleCollection Styles { get; private set; }

        public bool AllowDelete { get; set; }
        public bool AutoResize { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }

        public bool AllowEditing
        {
            get { return allowEditing; }
            set
            {
                allowEditing = value;
                SyncRows();
            }
        }

        /// <summary>Shows the new-row placeholder under the rows (when editing is allowed); typing in it adds a row.</summary>
        public bool AllowAddNew
        {
            get { return allowAddNew; }
            set
            {
                allowAddNew = value;
                SyncRows();
            }
        }

        public SelectionModeEnum SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                View.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>The cursor's row (-1 when none).</summary>
        public int Row { get { return View.CurrentCell == null ? -1 : View.CurrentCell.RowIndex + Rows.Fixed; } }

        /// <summary>The cursor's column (-1 when none).</summary>
        public int Col
        {
            get
            {
                if (View.CurrentCell == null) return -1;
                Column c = Cols.Find(View.Columns[View.CurrentCell.ColumnIndex]);
                return c == null ? -1 : c.Index;
            }
        }

        /// <summary>The selection's end row: the cursor's row (the selection is one row or cell).</summary>
        public int RowSel { get { return Row; } }

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, null); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            SetDataBinding(dataSource, dataMember, false);
        }

        /// <summary>
        /// Binds the grid to a DataView, DataTable or DataSet table; a column per field. With hold
        /// the columns already laid out stay as they are.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember, bool hold)
        {
            View.CancelEdit();
            View.RowCount = 0;
            if (dataView != null) dataView.ListChanged -= DataView_ListChanged;
            this.dataSource = dataSource;
            dataView = ToDataView(dataSource, dataMember);
            if (!hold)
                for (int i = Cols.Count - 1; i >= Cols.Fixed; i--) RemoveColumn(Cols[i]);
            SyncColumns();
            if (dataView != null) dataView.ListChanged += DataView_ListChanged;
            SyncRows();
        }

        private static DataView ToDataView(object source, string member)
        {
            if (source is DataSet) source = string.IsNullOrEmpty(member) ? ((DataSet)source).Tables[0] : ((DataSet)source).Tables[member];
            if (source is DataTable) return ((DataTable)source).DefaultView;
            return source as DataView;
        }

        /// <summary>Adds a column for each new field of the bound rows and drops those of gone fields.</summary>
        private void SyncColumns()
        {
            if (dataView == null) return;
            PropertyDescriptorCollection fields = ((ITypedList)dataView).GetItemProperties(null);
            for (int i = Cols.Count - 1; i >= Cols.Fixed; i--)
                if (fields.Find(Cols[i].Name, false) == null) RemoveColumn(Cols[i]);
            foreach (PropertyDescriptor field in fields)
            {
                if (Cols[field.Name] != null) continue;
                DataGridViewColumn column = field.PropertyType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                column.Name = column.DataPropertyName = column.HeaderText = field.Name;
                column.ValueType = field.PropertyType;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (Column.IsNumber(field.PropertyType)) column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                View.Columns.Add(column);
                Cols.Add(new Column(this, column));
            }
        }

        private void RemoveColumn(Column c)
        {
            Cols.Remove(c);
            View.Columns.Remove(c.GridColumn);
        }

        /// <summary>Gives the cells a row per bound row (and the placeholder) and shows them again.</summary>
        private void SyncRows()
        {
            int count = Rows.Count - Rows.Fixed;
            if (View.RowCount != count)
            {
                if (count == 0) View.CancelEdit();
                View.RowCount = count;
            }
            View.Invalidate();
        }

        private void DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                SyncColumns();
            if (pushing) return;
            // Other rows: the grid's rows are made anew, without the locks of the old ones.
            if (e.ListChangedType == ListChangedType.Reset)
                foreach (DataGridViewRow r in View.Rows) r.ReadOnly = false;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < View.RowCount)
                View.InvalidateRow(e.NewIndex);
            else
                SyncRows();
        }

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (dataView == null || e.RowIndex >= dataView.Count) return;
            e.Value = dataView[e.RowIndex][View.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Writes a user's value to its row; typed in the placeholder, it first adds a row to the
        /// bound rows (AfterAddRow), which then takes the value.
        /// </summary>
        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (dataView == null) return;
            pushing = true;
            try
            {
                DataRowView drv;
                if (e.RowIndex >= dataView.Count)
                {
                    drv = dataView.AddNew();
                    OnAfterAddRow(new RowColEventArgs(dataView.Count - 1 + Rows.Fixed, Cols.Find(View.Columns[e.ColumnIndex]).Index));
                }
                else drv = dataView[e.RowIndex];
                drv[View.Columns[e.ColumnIndex].DataPropertyName] = e.Value ?? DBNull.Value;
                drv.EndEdit();
            }
            finally { pushing = false; }
        }

        /// <summary>Ends an edit in progress (the value goes to its row) and puts the cursor on a cell.</summary>
        public void Select(int row, int col)
        {
            View.EndEdit();
            int r = row - Rows.Fixed;
            if (r < 0 || r >= View.Rows.Count || col < Cols.Fixed || col >= Cols.Count) return;
            DataGridViewColumn column = Cols[col].GridColumn;
            if (!column.Visible)
            {
                List<DataGridViewColumn> shown = View.ShownColumns();
                column = shown.Count > 0 ? shown[0] : null;
            }
            if (column != null) View.CurrentCell = View.Rows[r].Cells[column.Index];
        }

        protected virtual void OnBeforeEdit(RowColEventArgs e) { if (BeforeEdit != null) BeforeEdit(this, e); }

        protected virtual void OnAfterEdit(RowColEventArgs e) { if (AfterEdit != null) AfterEdit(this, e); }

        protected virtual void OnAfterAddRow(RowColEventArgs e) { if (AfterAddRow != null) AfterAddRow(this, e); }

        protected virtual void OnBeforeDeleteRow(RowColEventArgs e) { if (BeforeDeleteRow != null) BeforeDeleteRow(this, e); }

        protected virtual void OnAfterDeleteRow(RowColEventArgs e) { if (AfterDeleteRow != null) AfterDeleteRow(this, e); }

        protected virtual void OnRowColChange(EventArgs e) { if (RowColChange != null) RowColChange(this, e); }

        private bool CanEdit(int row, Column c)
        {
            return AllowEditing && c != null && c.AllowEditing && Rows[row].AllowEditing;
        }

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int row = e.RowIndex + Rows.Fixed;
            Column c = Cols.Find(View.Columns[e.ColumnIndex]);
            if (!CanEdit(row, c))
            {
                e.Cancel = true;
                return;
            }
            RowColEventArgs args = new RowColEventArgs(row, c.Index);
            OnBeforeEdit(args);
            // The handlers may have locked the row or the column.
            if (args.Cancel || !CanEdit(row, c))
            {
                e.Cancel = true;
                return;
            }
            editRow = row;
            editCol = c.Index;
        }

        private void View_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SyncRows();
            if (editRow != e.RowIndex + Rows.Fixed) return;
            int row = editRow, col = editCol;
            editRow = editCol = -1;
            OnAfterEdit(new RowColEventArgs(row, col));
        }

        /// <summary>Deletes the cursor's row from the bound rows (Delete key).</summary>
        private void DeleteRow()
        {
            int row = Row, col = Col;
            DataRowView drv = row < Rows.Fixed ? null : Rows[row].DataSource as DataRowView;
            if (drv == null) return;
            RowColEventArgs args = new RowColEventArgs(row, col);
            OnBeforeDeleteRow(args);
            if (args.Cancel) return;
            drv.Delete();
            OnAfterDeleteRow(new RowColEventArgs(row, col));
        }

        /// <summary>Moves the cursor for Enter and Tab as KeyActionEnter/KeyActionTab say.</summary>
        private bool MoveCursor(KeyActionEnum action)
        {
            DataGridViewCell cell = View.CurrentCell;
            if (action == KeyActionEnum.None || cell == null) return false;
            View.EndEdit();
            int r = cell.RowIndex;
            DataGridViewColumn column = View.Columns[cell.ColumnIndex];
            if (action == KeyActionEnum.MoveDown)
            {
                r++;
            }
            else
            {
                List<DataGridViewColumn> shown = View.ShownColumns();
                int next = shown.IndexOf(column) + 1;
                if (next >= shown.Count)
                {
                    next = 0;
                    r++;
                }
                column = shown.Count > 0 ? shown[next] : null;
            }
            if (r < View.Rows.Count && column != null) View.CurrentCell = View.Rows[r].Cells[column.Index];
            return true;
        }

        internal bool ProcessGridKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter: return MoveCursor(KeyActionEnter);
                case Keys.Tab: return MoveCursor(KeyActionTab);
                case Keys.Delete:
                    if (View.IsCurrentCellInEditMode || !AllowDelete) return false;
                    DeleteRow();
                    return true;
                default: return false;
            }
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Column c = Cols.Find(View.Columns[e.ColumnIndex]);
            if (c == null || c.DataMap == null || e.Value == null || e.Value == DBNull.Value) return;
            object text = MapValue(c.DataMap, e.Value);
            if (text != null)
            {
                e.Value = text;
                e.FormattingApplied = true;
            }
        }

        private void View_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            Column c = Cols.Find(View.Columns[e.ColumnIndex]);
            if (c == null || c.DataMap == null || e.Value == null) return;
            foreach (DictionaryEntry entry in c.DataMap)
                if (string.Equals(Convert.ToString(entry.Value), Convert.ToString(e.Value), StringComparison.OrdinalIgnoreCase))
                {
                    e.Value = entry.Key;
                    e.ParsingApplied = true;
                    return;
                }
        }

        private static object MapValue(IDictionary map, object value)
        {
            if (map.Contains(value)) return map[value];
            foreach (DictionaryEntry entry in map)
                if (Convert.ToString(entry.Key) == Convert.ToString(value)) return entry.Value;
            return null;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            View.Focus();
        }

        protected override void OnContextMenuChanged(EventArgs e)
        {
            View.ContextMenu = ContextMenu;
            base.OnContextMenuChanged(e);
        }

        /// <summary>The cells: Enter, Tab and Delete go to the grid first.</summary>
        internal class GridView : DataGridView
        {
            private readonly C1FlexGridBase grid;

            public GridView(C1FlexGridBase grid) { this.grid = grid; }

            /// <summary>The visible columns, left to right.</summary>
            public List<DataGridViewColumn> ShownColumns()
            {
                List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn column in Columns)
                    if (column.Visible) shown.Add(column);
                shown.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                return shown;
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                return grid.ProcessGridKey(keyData) || base.ProcessDialogKey(keyData);
            }

            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                return grid.ProcessGridKey(e.KeyData) || base.ProcessDataGridViewKey(e);
            }
        }
    }

    public class C1FlexGrid : C1FlexGridBase
    {
    }
}
