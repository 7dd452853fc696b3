// Stand-in for the voucher engine voucherlib.voucherlib of the application framework (not
// available): the state of the open voucher that the form and the data classes share (the loaded
// data set, its tables and views, the current header row, the mode), the detail grids and their
// layouts (system table gridcols), the voucher toolbar and status bar, and the start and browse
// steps the form calls. The engine reaches the form's own methods (AddNew, Edit, Save, Delete,
// Search, Print, SetDBindings, vTextRefresh, vCaptionRefresh, EDFC, vFCRate) by name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FA.Form;
using FA.Form.Control;
using FA.Global;
using Npgsql;
using PELDERIX.Business;

namespace voucherlib
{
    public class voucherlib
    {
        public static voucherlib vlib;
        public static Form frmVoucher;
        public static Control frmVoucherFirstControl;
        public static Form frmSearch;

        public static string Ma_Ct = "";
        public static string Ma_Nt = "";
        public static decimal Ty_Gia;
        public static string curVoucherID = "";

        /// <summary>'A' adding, 'E' editing, 'U' viewing the saved voucher.</summary>
        public static char M_MODE = 'U';
        public static bool FinishedLoad;

        /// <summary>The newest vouchers first, so that First loads the recent ones.</summary>
        public const string PhOrderDefault = "ngay_ct DESC, so_ct DESC, stt_rec DESC";
        public const string CtOrderDefault = "stt_rec, ln";

        public static BusinessTier boVoucher;
        public static DmCt boDmct;
        public static DataSet dsVoucher;
        public static string[] ListTableNames;
        public static DataTable[] ListDataTables;
        public static DataView[] ListDataViews;
        public static FAGrid[] ListGridDetails;
        public static CurrencyManager cmPh;
        public static int posPh = -1;
        public static DataRowView drvPh;
        public static Control txtTy_Gia;

        private static FANumericTyGia tyGiaBox;
        private static StatusBarPanel statusPanel;
        private static ToolBar toolBar;
        // Whether the form has bound its controls and grids to the current views (SetDBindings).
        private static bool bound;
        // The controls that mode U made read-only or disabled, with the state they had before.
        private static readonly Dictionary<Control, bool> locked = new Dictionary<Control, bool>();
        // The voucher shown when New was pressed (Cancel shows it again).
        private static DataRow shownBeforeNew;

        public voucherlib()
        {
        }

        /// <summary>The header filter of the voucher type: the given filter within Ma_Ct.</summary>
        public static string GetPhWhere(string where)
        {
            string own = string.Format("ma_ct = '{0}'", Ma_Ct.Replace("'", "''"));
            return string.IsNullOrEmpty(where) || where.Trim() == "" ? own : own + " AND (" + where + ")";
        }

        /// <summary>
        /// Exposes the tables of dsVoucher named in ListTableNames with a view each (the filter of
        /// view 0 and the sorts of the views carried over from the previous ones), takes the form's
        /// currency manager of view 0 and, on the first call only, creates the four detail grids.
        /// </summary>
        public static void VoucherInit(bool firstInit)
        {
            DataView[] old = ListDataViews;
            ListDataTables = new DataTable[ListTableNames.Length];
            ListDataViews = new DataView[ListTableNames.Length];
            for (int i = 0; i < ListTableNames.Length; i++)
            {
                ListDataTables[i] = dsVoucher.Tables[ListTableNames[i]];
                ListDataViews[i] = new DataView(ListDataTables[i]);
                if (old != null && i < old.Length)
                {
                    ListDataViews[i].Sort = old[i].Sort;
                    if (i == 0) ListDataViews[i].RowFilter = old[i].RowFilter;
                }
            }
            if (firstInit)
            {
                ListGridDetails = new FAGrid[4];
                for (int i = 0; i < ListGridDetails.Length; i++)
                {
                    ListGridDetails[i] = new FAGrid();
                    foreach (string style in new[] { "GIA", "TIEN", "GIA_NT", "TIEN_NT" })
                        GridStyle(ListGridDetails[i], style);
                    ListGridDetails[i].AfterAddRow += grid_AfterAddRow;
                }
            }
            bound = false;
            if (cmPh != null) cmPh.PositionChanged -= cmPh_PositionChanged;
            cmPh = (CurrencyManager)frmVoucher.BindingContext[ListDataViews[0]];
            cmPh.PositionChanged += cmPh_PositionChanged;
            M_MODE = 'U';
            cmPh_PositionChanged(null, null);
        }

        /// <summary>
        /// Gives the form the voucher toolbar (New, Edit, Save, Cancel, Delete, Search, Print and
        /// first/previous/next/last) above its controls and the status bar that SetNotify writes.
        /// </summary>
        public void frmVoucher_Init(Form frm)
        {
            Size client = frm.ClientSize;
            Panel body = new Panel { Name = "pnlVoucher", Location = Point.Empty, Size = client };
            frm.SuspendLayout();
            Control[] own = new Control[frm.Controls.Count];
            frm.Controls.CopyTo(own, 0);
            foreach (Control c in own) body.Controls.Add(c);
            frm.Controls.Add(body);
            toolBar = new ToolBar { Dock = DockStyle.Top, Appearance = ToolBarAppearance.Flat, TextAlign = ToolBarTextAlign.Right, Wrappable = false };
            bool en = Public.M_LAN == "E";
            AddButton("New", en ? "New" : "Mới");
            AddButton("Edit", en ? "Edit" : "Sửa");
            AddButton("Save", en ? "Save" : "Lưu");
            AddButton("Cancel", en ? "Cancel" : "Hủy");
            AddButton("Delete", en ? "Delete" : "Xóa");
            AddButton("Search", en ? "Search" : "Tìm");
            AddButton("Print", en ? "Print" : "In");
            toolBar.Buttons.Add(new ToolBarButton { Style = ToolBarButtonStyle.Separator });
            AddButton("First", "|<");
            AddButton("Previous", "<");
            AddButton("Next", ">");
            AddButton("Last", ">|");
            toolBar.ButtonClick += toolBar_ButtonClick;
            frm.Controls.Add(toolBar);
            statusPanel = Public.AddStb(frm);
            body.Dock = DockStyle.Fill;
            body.BringToFront();
            frm.ResumeLayout(true);
            frm.ClientSize = new Size(client.Width, client.Height + client.Height - body.Height);
            UpdateToolBar();
        }

        /// <summary>Fills the status combo with the statuses of the voucher type (system table dmttct).</summary>
        public static void frmVoucher_Init_Status(FACombo txtStatus)
        {
            FillCombo(txtStatus, "SELECT status AS id, " + (Public.M_LAN == "E" ? "statusname2" : "statusname")
                + " AS name FROM dmttct WHERE ma_ct = @p0 ORDER BY status");
        }

        /// <summary>
        /// Fills the action combo with the actions of the voucher type (system table dmhdct): the
        /// form reads the index (0 none, 1 unapprove all lines, 2 approve all lines).
        /// </summary>
        public static void frmVoucher_Init_Actions(FACombo cboAction)
        {
            FillCombo(cboAction, "SELECT action AS id, " + (Public.M_LAN == "E" ? "actionname2" : "actionname")
                + " AS name FROM dmhdct WHERE ma_ct = @p0 ORDER BY action");
        }

        /// <summary>
        /// Ties the currency code and rate boxes together: a new currency is looked up (list dmnt)
        /// and brings its rate on the voucher date; a new rate reprices the lines (the form's vFCRate).
        /// </summary>
        public static void frmVoucher_InitFC(FATextBox txtMa_Nt, FANumericTyGia txtTy_Gia)
        {
            voucherlib.txtTy_Gia = tyGiaBox = txtTy_Gia;
            txtMa_Nt.Validated += delegate
            {
                if (M_MODE == 'U' || drvPh == null) return;
                string ma_nt = Public.Get_String(txtMa_Nt.Value).Trim();
                if (ma_nt == Public.Get_String(txtMa_Nt.OldValue).Trim()) return;
                LookUpLib lookup = new LookUpLib(ma_nt, false, true, "dmnt");
                if (lookup.drvReturn == null)
                {
                    txtMa_Nt.Value = txtMa_Nt.OldValue;
                    return;
                }
                drvPh["ma_nt"] = txtMa_Nt.Value = txtMa_Nt.OldValue = Ma_Nt = Public.Get_String(lookup.drvReturn["ma_nt"]).Trim();
                decimal rate = new DmTgNt().GetFCRate(Ma_Nt, Public.Get_DateTime(drvPh["ngay_ct"]));
                if (rate != 0) SetRate(rate);
                CallForm("EDFC");
            };
            txtTy_Gia.Validated += delegate
            {
                if (M_MODE == 'U' || drvPh == null) return;
                SetRate(Public.Get_Decimal(txtTy_Gia.Value));
            };
        }

        /// <summary>
        /// When the voucher type does not let the posting date be entered (dmct.m_ngay_ct is not
        /// 1), the posting date follows the document date.
        /// </summary>
        public static void frmVoucher_InitDateVoucher(FADateTime txtNgay_Lct, FADateTime txtNgay_Ct)
        {
            txtNgay_Lct.Validated += delegate
            {
                if (M_MODE == 'U' || drvPh == null || boDmct.M_Ngay_Ct == 1) return;
                drvPh["ngay_ct"] = txtNgay_Ct.Value = txtNgay_Lct.Value;
            };
        }

        /// <summary>Binds the form's controls and grids to the current views (the form's own SetDBindings).</summary>
        public static void SetDBindings()
        {
            CallForm("SetDBindings");
            bound = true;
        }

        /// <summary>
        /// Takes the current header row of cmPh (posPh, drvPh, curVoucherID, Ma_Nt, Ty_Gia), filters
        /// views 1-4 to its lines and, once the form is bound, refreshes the form for it.
        /// </summary>
        public static void cmPh_PositionChanged(object sender, EventArgs e)
        {
            posPh = cmPh.Count > 0 ? cmPh.Position : -1;
            drvPh = posPh >= 0 ? (DataRowView)cmPh.Current : null;
            curVoucherID = drvPh == null ? "" : Public.Get_String(drvPh["stt_rec"]);
            Ma_Nt = drvPh == null ? "" : Public.Get_String(drvPh["ma_nt"]).Trim();
            Ty_Gia = drvPh == null ? 0 : Public.Get_Decimal(drvPh["ty_gia"]);
            string filter = string.Format("stt_rec = '{0}'", curVoucherID.Replace("'", "''"));
            for (int i = 1; i < ListDataViews.Length; i++)
                ListDataViews[i].RowFilter = filter;
            if (!bound) return;
            CallForm("vTextRefresh");
            if (tyGiaBox != null) tyGiaBox.OldValue = tyGiaBox.Value;
            ApplyMode();
        }

        /// <summary>
        /// Lays a grid's columns out from the system table gridcols for the voucher type and grid
        /// id: in the order stt, with caption (by language), width, visibility, editability and
        /// format (the grid style of that name, FORMAT_&lt;format&gt; of the options); the other
        /// columns are hidden. A grid id without definition keeps its columns.
        /// </summary>
        public static void SetGridDefine(string ma_ct, string id, FAGrid grid)
        {
            DataTable def = Query(Public.syscn, "SELECT * FROM gridcols WHERE ma_ct = @p0 AND grid_id = @p1 ORDER BY stt", ma_ct, id);
            if (def.Rows.Count == 0) return;
            int first = 0;
            while (first < grid.Cols.Count && string.IsNullOrEmpty(grid.Cols[first].Name)) first++;
            int next = first;
            HashSet<string> defined = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow dr in def.Rows)
            {
                string name = Public.Get_String(dr["col_name"]).Trim();
                int index = ColumnIndex(grid, name);
                if (index < 0) continue;
                defined.Add(name);
                if (index != next) grid.Cols.Move(index, next);
                Column col = grid.Cols[next++];
                col.Caption = Public.Get_String(dr[Public.M_LAN == "E" ? "caption_e" : "caption_v"]);
                if (Public.Get_Int(dr["width"]) > 0) col.Width = Public.Get_Int(dr["width"]);
                col.Visible = Public.Get_Int(dr["visible"]) == 1;
                col.AllowEditing = Public.Get_Int(dr["allow_edit"]) == 1;
                string format = Public.Get_String(dr["format"]).Trim();
                if (format != "") col.Style = GridStyle(grid, format);
            }
            for (int i = first; i < grid.Cols.Count; i++)
                if (!defined.Contains(grid.Cols[i].Name ?? "")) grid.Cols[i].Visible = false;
        }

        /// <summary>Shows a text in the status bar; "" clears it.</summary>
        public static void SetNotify(string text)
        {
            if (statusPanel == null) return;
            statusPanel.Text = text;
            if (statusPanel.Parent != null) statusPanel.Parent.Update();
        }

        /// <summary>The current user's right on the voucher's system id (FA.Global.Security.CheckRights).</summary>
        public static bool CheckRights(string right)
        {
            return Security.CheckRights(right);
        }

        /// <summary>
        /// Before a save: the fields that the voucher type requires (system table reqcols) are
        /// filled, on the current header (table ListTableNames[0]) and on each of its lines (the
        /// other tables). The first empty one is named in message SYS 035 and gives false.
        /// </summary>
        public static bool CheckRowColEmpty()
        {
            DataTable req = Query(Public.syscn, "SELECT * FROM reqcols WHERE ma_ct = @p0 ORDER BY stt", Ma_Ct);
            foreach (DataRow dr in req.Rows)
            {
                int i = Array.FindIndex(ListTableNames, t => string.Equals(t, Public.Get_String(dr["table_name"]).Trim(), StringComparison.OrdinalIgnoreCase));
                string column = Public.Get_String(dr["col_name"]).Trim();
                if (i < 0 || !ListDataTables[i].Columns.Contains(column)) continue;
                List<DataRowView> rows = new List<DataRowView>();
                if (i == 0) rows.Add(drvPh);
                else foreach (DataRowView line in ListDataViews[i]) rows.Add(line);
                foreach (DataRowView row in rows)
                {
                    if (Public.Get_String(row[column]).Trim() != "") continue;
                    Msg.Alert(string.Format(SysMessage.Str("035"), Public.Get_String(dr[Public.M_LAN == "E" ? "caption_e" : "caption_v"])));
                    return false;
                }
            }
            return true;
        }

        /// <summary>Lists the loaded vouchers (view 0, grid id = the header table); the one chosen becomes current.</summary>
        public static void View()
        {
            using (frmList list = new frmList(ListDataViews[0], frmVoucher.Text))
            {
                SetGridDefine(Ma_Ct, boDmct.M_Ph, list.grdLookUp);
                if (list.ShowDialog(frmVoucher) == DialogResult.OK && frmList.drv != null)
                    cmPh.Position = IndexOf(frmList.drv.Row);
            }
            cmPh_PositionChanged(null, null);
        }

        /// <summary>Reads the loaded vouchers again (boVoucher) and shows the current one again.</summary>
        public static void Refresh()
        {
            string id = curVoucherID;
            DataSet ds = boVoucher.ReadData();
            if (boVoucher.Exception != null) throw boVoucher.Exception;
            dsVoucher = ds;
            VoucherInit(false);
            SetDBindings();
            DataRow row = ListDataTables[0].Rows.Find(id);
            if (row != null && IndexOf(row) >= 0) cmPh.Position = IndexOf(row);
            cmPh_PositionChanged(null, null);
        }

        // In mode U the bound controls (those named txt...) and the grids are read-only; in modes
        // A and E they are as the form's vCaptionRefresh sets them from the rights.
        private static void ApplyMode()
        {
            if (M_MODE != 'U')
            {
                foreach (KeyValuePair<Control, bool> kv in locked)
                    SetLocked(kv.Key, kv.Value);
                locked.Clear();
            }
            CallForm("vCaptionRefresh");
            if (M_MODE == 'U')
            {
                Lock(frmVoucher);
                foreach (FAGrid grid in ListGridDetails)
                    grid.AllowAddNew = grid.AllowEditing = grid.AllowDelete = false;
            }
            UpdateToolBar();
        }

        private static void Lock(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name.StartsWith("txt", StringComparison.OrdinalIgnoreCase) && c.GetType().Name.IndexOf("Label", StringComparison.Ordinal) < 0)
                {
                    if (!locked.ContainsKey(c)) locked[c] = IsLocked(c);
                    SetLocked(c, true);
                }
                if (c.HasChildren) Lock(c);
            }
        }

        // A control with a ReadOnly property is locked by it, any other one by Enabled.
        private static bool IsLocked(Control c)
        {
            PropertyInfo p = ReadOnlyProperty(c);
            return p != null ? (bool)p.GetValue(c, null) : !c.Enabled;
        }

        private static void SetLocked(Control c, bool value)
        {
            PropertyInfo p = ReadOnlyProperty(c);
            if (p != null) p.SetValue(c, value, null);
            else c.Enabled = !value;
        }

        // The most derived writable bool ReadOnly of the control's class, or null.
        private static PropertyInfo ReadOnlyProperty(Control c)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty("ReadOnly", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p.PropertyType == typeof(bool) && p.CanWrite ? p : null;
            }
            return null;
        }

        private static void AddButton(string action, string caption)
        {
            toolBar.Buttons.Add(new ToolBarButton { Text = caption, Tag = action, ToolTipText = action });
        }

        private static void UpdateToolBar()
        {
            if (toolBar == null) return;
            bool view = M_MODE == 'U', any = drvPh != null, edit = CheckRights("edit");
            foreach (ToolBarButton b in toolBar.Buttons)
            {
                switch (b.Tag as string)
                {
                    case "New": b.Enabled = view && edit; break;
                    case "Edit": case "Delete": b.Enabled = view && any && edit; break;
                    case "Save": case "Cancel": b.Enabled = !view; break;
                    case "Print": b.Enabled = view && any; break;
                    case "Search": case "First": case "Previous": case "Next": case "Last": b.Enabled = view; break;
                }
            }
        }

        private static void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                Run(e.Button.Tag as string);
            }
            catch (Exception ex)
            {
                Public.PrintError(ex);
            }
        }

        // The toolbar's commands. Each one that changes the mode shows the voucher again for it.
        private static void Run(string action)
        {
            switch (action)
            {
                case "New":
                    if (M_MODE != 'U') return;
                    shownBeforeNew = drvPh == null ? null : drvPh.Row;
                    NewVoucher();
                    M_MODE = 'A';
                    CallForm("AddNew");
                    CallForm("vTextRefresh");
                    ApplyMode();
                    if (frmVoucherFirstControl != null) frmVoucherFirstControl.Focus();
                    break;
                case "Edit":
                    if (M_MODE != 'U' || drvPh == null || !(bool)CallForm("Edit")) return;
                    M_MODE = 'E';
                    CallForm("vTextRefresh");
                    ApplyMode();
                    if (frmVoucherFirstControl != null) frmVoucherFirstControl.Focus();
                    break;
                case "Save":
                    if (M_MODE == 'U') return;
                    // The current edit of the header ends: every bound box writes its value to the row
                    // (boxes filled by code, like the bank block, have not been validated).
                    foreach (Binding b in cmPh.Bindings) b.WriteValue();
                    if (drvPh != null) drvPh.EndEdit();
                    bool saved = (bool)CallForm("Save");
                    // The form's Save does not look at a failed write of the data classes.
                    if (saved && boVoucher.Exception != null) throw boVoucher.Exception;
                    if (saved && !dsVoucher.HasChanges()) M_MODE = 'U';
                    cmPh_PositionChanged(null, null);
                    break;
                case "Cancel":
                    if (M_MODE == 'U') return;
                    if (drvPh != null) drvPh.CancelEdit();
                    dsVoucher.RejectChanges();
                    // The form's Edit released the order's posting on the server (updatestatus
                    // 'DEL'): the order as it is saved is posted again.
                    if (M_MODE == 'E') PELDERIX.Data.PostPO.Post();
                    // A dropped new voucher gives way to the one shown before it.
                    if (M_MODE == 'A' && shownBeforeNew != null && IndexOf(shownBeforeNew) >= 0) cmPh.Position = IndexOf(shownBeforeNew);
                    // The boxes show the values as they were again.
                    if (cmPh.Count > 0) foreach (Binding b in cmPh.Bindings) b.ReadValue();
                    M_MODE = 'U';
                    cmPh_PositionChanged(null, null);
                    break;
                case "Delete":
                    if (M_MODE != 'U' || drvPh == null) return;
                    CallForm("Delete");
                    cmPh_PositionChanged(null, null);
                    break;
                case "Search":
                    if (M_MODE == 'U') CallForm("Search");
                    break;
                case "Print":
                    if (M_MODE == 'U' && drvPh != null) CallForm("Print");
                    break;
                case "First":
                case "Previous":
                case "Next":
                case "Last":
                    if (M_MODE != 'U' || cmPh.Count == 0) return;
                    int pos = action == "First" ? 0 : action == "Last" ? cmPh.Count - 1 : cmPh.Position + (action == "Next" ? 1 : -1);
                    cmPh.Position = System.Math.Max(0, System.Math.Min(cmPh.Count - 1, pos));
                    break;
            }
        }

        // A new header row with what the form's AddNew reads (unit, next number) and the
        // voucher's starting values, made the current row.
        private static void NewVoucher()
        {
            DataRow row = ListDataTables[0].NewRow();
            SetColumn(row, "stt_rec", Ma_Ct + Public.Get_Decimal(Query(Public.cn, "SELECT COALESCE(max(substr(stt_rec, 4)::bigint), 0) + 1 FROM ph94 WHERE stt_rec ~ ('^' || @p0 || '[0-9]+$')", Ma_Ct).Rows[0][0]).ToString("000000000"));
            SetColumn(row, "ma_ct", Ma_Ct);
            SetColumn(row, "ma_dvcs", Session.DfUnit);
            SetColumn(row, "so_ct", NextNumber(boDmct.So_Ct));
            SetColumn(row, "ngay_ct", DateTime.Today);
            SetColumn(row, "ngay_lct", DateTime.Today);
            SetColumn(row, "ma_nt", Options.Str("M_MA_NT0"));
            SetColumn(row, "ty_gia", 1m);
            SetColumn(row, "status", "0");
            SetColumn(row, "user_id0", Session.CurrUserId);
            ListDataTables[0].Rows.Add(row);
            int index = IndexOf(row);
            if (index >= 0) cmPh.Position = index;
            if (drvPh == null || drvPh.Row != row) cmPh_PositionChanged(null, null);
        }

        // A line the user adds to a detail grid belongs to the current voucher: its stt_rec, the
        // line number after the voucher's last one and the voucher code (before the form's own
        // AfterAddRow handlers run, which the form subscribes later).
        private static void grid_AfterAddRow(object sender, RowColEventArgs e)
        {
            DataRowView line = ((FAGrid)sender).Rows[e.Row].DataSource as DataRowView;
            if (line == null || drvPh == null) return;
            line["stt_rec"] = curVoucherID;
            if (line.Row.Table.Columns.Contains("ln"))
            {
                // Deleted lines keep their number until the voucher is saved.
                int last = 0;
                foreach (DataRow row in line.Row.Table.Rows)
                {
                    DataRowVersion v = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    if (Public.Get_String(row["stt_rec", v]) == curVoucherID) last = System.Math.Max(last, Public.Get_Int(row["ln", v]));
                }
                line["ln"] = last + 1;
            }
            SetColumn(line.Row, "ma_ct", Ma_Ct);
        }

        private static void SetColumn(DataRow row, string column, object value)
        {
            if (row.Table.Columns.Contains(column)) row[column] = value;
        }

        // The number after the last one: its trailing digits plus one, the width kept ("PO0009"
        // gives "PO0010"); "1" when there is none.
        internal static string NextNumber(string last)
        {
            last = (last ?? "").Trim();
            int end = last.Length;
            while (end > 0 && char.IsDigit(last[end - 1])) end--;
            string digits = last.Substring(end);
            if (digits == "") return last + "1";
            string next = (decimal.Parse(digits) + 1).ToString();
            return last.Substring(0, end) + next.PadLeft(digits.Length, '0');
        }

        private static int IndexOf(DataRow row)
        {
            for (int i = 0; i < ListDataViews[0].Count; i++)
                if (ListDataViews[0][i].Row == row) return i;
            return -1;
        }

        private static void SetRate(decimal rate)
        {
            drvPh["ty_gia"] = tyGiaBox.Value = Ty_Gia = rate;
            CallForm("vFCRate");
            tyGiaBox.OldValue = tyGiaBox.Value;
        }

        private static void FillCombo(FACombo combo, string sql)
        {
            DataTable dt = Query(Public.syscn, sql, Ma_Ct);
            combo.DisplayMember = "name";
            combo.ValueMember = "id";
            combo.DataSource = dt;
        }

        // The grid style of a format name (TIEN, GIA, ...), created with FORMAT_<name> of the options.
        private static CellStyle GridStyle(FAGrid grid, string name)
        {
            CellStyle style = grid.Styles[name];
            if (style == null)
            {
                style = grid.Styles.Add(name);
                style.Format = Options.Str("FORMAT_" + name);
            }
            return style;
        }

        private static int ColumnIndex(FAGrid grid, string name)
        {
            for (int i = 0; i < grid.Cols.Count; i++)
                if (string.Equals(grid.Cols[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        private static DataTable Query(NpgsqlConnection cn, string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, cn))
            {
                for (int i = 0; i < args.Length; i++)
                    da.SelectCommand.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                da.Fill(dt);
            }
            return dt;
        }

        // Calls a public parameterless method of the form by name; its exception is thrown as it is.
        private static object CallForm(string method)
        {
            MethodInfo m = frmVoucher.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (m == null) throw new MissingMethodException(frmVoucher.GetType().Name, method);
            try
            {
                return m.Invoke(frmVoucher, null);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
