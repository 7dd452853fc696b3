/*
 * A dialog for viewing and editing the Cttdhd rows of one voucher, customer and so_hd. The caller
 * sets the static fields before the dialog opens. The Load handler then copies them into the
 * header controls, adds an FAGrid to grpGrid and binds it to a filtered view. AfterAddRow stamps
 * the same keys and an ln value onto each new row, and AfterEdit fills the lookup and amount
 * columns. OK saves the whole dataset, writes the two dates to ph94 for the current voucher and
 * pushes ngay_ve back into the open voucher form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
using FA.Global;
using C1.Win.C1Input;
using C1.Win.C1List;
using FA.Form;
using FA.Form.Control;
using PELDERIX.Business;
using System.ComponentModel;

namespace voucher
{
    public class frmTiendohd : FAForm
    {
        public DataSet dsCttdhd;
        public DataView dvCttdhd;
        public FAGrid gridCttdhd = new FAGrid();

        /// <summary>
        /// These static fields are shared by every instance of the dialog and must be set before it
        /// loads, because Load and SetDBindings read them directly.
        /// </summary>
        public static string Stt_rec;
        public static string Ma_kh;
        public static string Ten_kh;
        public static string Ma_vv;
        public static string Ten_vv;
        public static DateTime Ngay_ship;
        public static DateTime Ngay_ve;

        private System.ComponentModel.IContainer components = null;

        private FATabControl tabCt;
        private System.Windows.Forms.TabPage tabPageCt;
        private FAGroupBox grpGrid;
        private FALabel lblTen_kh;
        private FALabel lblTen_hd;
        private FATextBox txtMa_kh;
        private FALabel label1;
        private FATextBox txtSo_hd;
        private FALabel label2;
        private FAButton btnCancel;
        private FAButton btnOk;
        private FACombo txtphanhe;
        private FADateTime txtngay_ship;
        private FALabel faLabel1;
        private FALabel faLabel2;
        private FADateTime txtngay_ve;
        public frmTiendohd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters here. SetDBindings must run before the row-count check and
        /// before the tinh_trang column gets its DataMap, since the bound view and SetGridDefine
        /// supply the grid's rows and columns. The edit handlers are attached only at the end.
        /// </summary>
        private void frmTiendohd_Load(object sender, EventArgs e)
        {
            binding_combobox();
            this.txtMa_kh.Value = Ma_kh;
            this.txtSo_hd.Value = Ma_vv;
            this.lblTen_hd.Value = Ten_vv;
            this.lblTen_kh.Value = Ten_kh;
            this.txtngay_ship.Value = Ngay_ship;
            this.txtngay_ve.Value = Ngay_ve;
            //Setup grid
            gridCttdhd.Top = grpGrid.Top;
            gridCttdhd.Left = grpGrid.Left;
            gridCttdhd.Height = grpGrid.Height;
            gridCttdhd.Width = grpGrid.Width;
            gridCttdhd.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridCttdhd.Dock = DockStyle.Fill;
            gridCttdhd.AllowDelete = true;
            grpGrid.Controls.Add(gridCttdhd);
            gridCttdhd.BringToFront();
            DataSet dsinfo = new DataSet("sysrpoptions");
            // The form_id and form_name pairs loaded here become the display map for the
            // tinh_trang column further down.
            Sql.SQLRetrieve(FA.Global.Public.syscn, "SELECT form_id, form_name FROM sysrpoptions WHERE form = 'Cttdhd'", "sysrpoptions", ref dsinfo);
            DataTable rptInfo = dsinfo.Tables["sysrpoptions"];
            SetDBindings();
            // Rows.Count includes the header row, so txtphanhe is locked only when the grid holds
            // at least two more rows.
            if (gridCttdhd.Rows.Count > 2)
                txtphanhe.Enabled = false;

            // The grid keeps form_id values in the tinh_trang column but shows the matching
            // form_name.
            MultiColumnDictionary mcdic = new MultiColumnDictionary(rptInfo, "form_id", new string[] { "form_name" }, 0);
            gridCttdhd.Cols["tinh_trang"].DataMap = mcdic;
            this.gridCttdhd.AfterAddRow += new RowColEventHandler(gridCttdhd_AfterAddRow);
            this.gridCttdhd.AfterEdit += new RowColEventHandler(this.gridCttdhd_AfterEdit);
        }

        /// <summary>
        /// This replaces the designer's list in txtphanhe with a table of two fixed choices, ids
        /// "0" and "1", showing the ten text.
        /// </summary>
        private void binding_combobox()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(String));
            dt.Columns.Add("ten", typeof(String));
            string[] id = new string[] { "0", "1" };
            string[] ten = new string[] { "Bán hàng", "Mua hàng" };
            for (int i = 0; i < id.Length; i++)
                dt.Rows.Add(id[i], ten[i]);
            txtphanhe.DisplayMember = "ten";
            txtphanhe.ValueMember = "id";
            txtphanhe.DataSource = dt;
        }

        public void SetDBindings()
        {
            Cttdhd cttdhd = new Cttdhd();
            dsCttdhd = cttdhd.ReadData();
            dvCttdhd = dsCttdhd.Tables["Cttdhd"].DefaultView;
            // Only rows that match all three keys appear. AfterAddRow writes the same three values
            // into new rows so they stay visible under this filter.
            dvCttdhd.RowFilter = "stt_rec = '" + Stt_rec + "' AND so_hd = '" + Ma_vv + "' AND ma_kh = '" + Ma_kh + "'";

            gridCttdhd.SetDataBinding(dvCttdhd, null, false);
            // This applies the column layout stored under "cttdhd" for the current Ma_Ct.
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "cttdhd", gridCttdhd);
        }

        private void gridCttdhd_AfterAddRow(object sender, RowColEventArgs e)
        {
            FAGrid grid = sender as FAGrid;
            (grid.Rows[e.Row].DataSource as DataRowView)["stt_rec"] = Stt_rec;
            (grid.Rows[e.Row].DataSource as DataRowView)["ma_kh"] = Ma_kh;
            (grid.Rows[e.Row].DataSource as DataRowView)["so_hd"] = Ma_vv;
            // The first data row of a FlexGrid is row 1 because row 0 is the header, so the first
            // added stage gets ln = -32768 and each later row adds 4 to the ln of the row above
            // it, leaving gaps between line numbers.
            if (e.Row == 1)
            {
                (grid.Rows[e.Row].DataSource as DataRowView)["ln"] = -32768;
            }
            else
            {
                (grid.Rows[e.Row].DataSource as DataRowView)["ln"] = Public.Get_Int((grid.Rows[e.Row - 1].DataSource as DataRowView)["ln"]) + 4;
            }
        }

        /// <summary>
        /// The row's ma_dot_tt, tien_tt_nt and tl_tt are read before the switch, and the edited
        /// column is matched by its lower-cased name.
        /// </summary>
        private void gridCttdhd_AfterEdit(object sender, RowColEventArgs e)
        {
            FAGrid grid = sender as FAGrid;
            DataRowView r = (grid.Rows[e.Row].DataSource as DataRowView);
            string ma_dot_tt = Public.Get_String(r["ma_dot_tt"]);
            decimal tien_tt_nt = Public.Get_Decimal(r["tien_tt_nt"]);
            decimal tl_tt = Public.Get_Decimal(r["tl_tt"]);
            switch (grid.Cols[e.Col].Name.ToLower())
            {
                case "ma_dot_tt":
                    try
                    {
                        // When the code equals the value held in grid.Tag, the lookup is skipped.
                        // Otherwise the dmdottt lookup runs, and only a non-null result overwrites
                        // ma_dot_tt and ten_dot_tt.
                        if (ma_dot_tt == Public.Get_String(grid.Tag)) return;
                        LookUpLib lookup = new LookUpLib(ma_dot_tt, true, true, "dmdottt");
                        if (lookup.drvReturn != null)
                        {
                            r["ma_dot_tt"] = lookup.drvReturn["ma_dot_tt"];
                            r["ten_dot_tt"] = lookup.drvReturn["ten_dot_tt"];
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;
                case "tl_tt":
                    try
                    {
                        // The amount is the voucher's foreign-currency total times the percentage
                        // over 100; a total of 50,000,000 at tl_tt 30 gives 15,000,000 in tien_tt_nt,
                        // and tien_tt is that amount at the voucher's rate.
                        r["tien_tt_nt"] = tien_tt_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt"]) * tl_tt / 100;
                        // This rounds to the number of digits in M_ROUND_TIEN. For example,
                        // tien_tt_nt 1,000.50 at Ty_Gia 23,000 gives 23,011,500 before rounding.
                        r["tien_tt"] = FA.Global.Math.Round(tien_tt_nt * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;
            }
        }        

        /// <summary>
        /// The dataset is saved before ph94 is updated, and both ngay_ve and ngay_nh take the
        /// txtngay_ve value. In the voucher id, quotes are doubled and a null becomes an empty
        /// string.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Cttdhd cttdhd = new Cttdhd();
            cttdhd.SaveData(dsCttdhd);
            string strSql = "UPDATE ph94 SET ngay_ship = '" + Public.Convert_to_en_US(txtngay_ship.Value) 
                + "', ngay_ve = '" + Public.Convert_to_en_US(txtngay_ve.Value) + "', ngay_nh = '" + Public.Convert_to_en_US(txtngay_ve.Value) + "' WHERE stt_rec = '" 
                + (voucherlib.voucherlib.curVoucherID ?? "").Replace("'", "''") + "'";
            FA.Global.Sql.SQLExecuteNonQuery(FA.Global.Public.cn, strSql);
            // In this chained assignment, the txtngay_ve value goes to txtNgay_Nh on the voucher
            // form first and then to ngay_nh in drvPh, so both match the saved row.
            voucherlib.voucherlib.drvPh["ngay_nh"] = (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Nh.Value = txtngay_ve.Value; 
            this.Close();
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, not when the
            // finalizer calls this.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTiendohd));
            FAList faList1 = new FAList();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            FAList faList2 = new FAList();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.tabCt = new FA.Form.Control.FATabControl();
            this.tabPageCt = new System.Windows.Forms.TabPage();
            this.grpGrid = new FA.Form.Control.FAGroupBox();
            this.lblTen_kh = new FA.Form.Control.FALabel();
            this.lblTen_hd = new FA.Form.Control.FALabel();
            this.txtMa_kh = new FA.Form.Control.FATextBox();
            this.label1 = new FA.Form.Control.FALabel();
            this.txtSo_hd = new FA.Form.Control.FATextBox();
            this.label2 = new FA.Form.Control.FALabel();
            this.btnCancel = new FA.Form.Control.FAButton();
            this.btnOk = new FA.Form.Control.FAButton();
            this.txtphanhe = new FA.Form.Control.FACombo();
            this.txtngay_ship = new FA.Form.Control.FADateTime();
            this.faLabel1 = new FA.Form.Control.FALabel();
            this.faLabel2 = new FA.Form.Control.FALabel();
            this.txtngay_ve = new FA.Form.Control.FADateTime();
            this.tabCt.SuspendLayout();
            this.tabPageCt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_hd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_hd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphanhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtngay_ship)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtngay_ve)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCt
            // 
            this.tabCt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCt.Controls.Add(this.tabPageCt);
            this.tabCt.Location = new System.Drawing.Point(12, 132);
            this.tabCt.Name = "tabCt";
            this.tabCt.SelectedIndex = 0;
            this.tabCt.Size = new System.Drawing.Size(646, 237);
            this.tabCt.TabIndex = 6;
            // 
            // tabPageCt
            // 
            this.tabPageCt.Controls.Add(this.grpGrid);
            this.tabPageCt.Location = new System.Drawing.Point(4, 22);
            this.tabPageCt.Name = "tabPageCt";
            this.tabPageCt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCt.Size = new System.Drawing.Size(638, 211);
            this.tabPageCt.TabIndex = 0;
            this.tabPageCt.Tag = "#L=126#";
            this.tabPageCt.Text = "Tien do thuc hien va thanh toan";
            this.tabPageCt.UseVisualStyleBackColor = true;
            // 
            // grpGrid
            // 
            this.grpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGrid.Location = new System.Drawing.Point(3, 3);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Size = new System.Drawing.Size(632, 205);
            this.grpGrid.TabIndex = 0;
            this.grpGrid.TabStop = false;
            this.grpGrid.Tag = "";
            // 
            // lblTen_kh
            // 
            this.lblTen_kh.AutoSize = true;
            this.lblTen_kh.Location = new System.Drawing.Point(215, 39);
            this.lblTen_kh.Name = "lblTen_kh";
            this.lblTen_kh.Size = new System.Drawing.Size(54, 13);
            this.lblTen_kh.TabIndex = 192;
            this.lblTen_kh.Tag = null;
            this.lblTen_kh.Value = "Tên khách hàng";
            // 
            // lblTen_hd
            // 
            this.lblTen_hd.AutoSize = true;
            this.lblTen_hd.Location = new System.Drawing.Point(215, 16);
            this.lblTen_hd.Name = "lblTen_hd";
            this.lblTen_hd.Size = new System.Drawing.Size(54, 13);
            this.lblTen_hd.TabIndex = 191;
            this.lblTen_hd.Tag = null;
            this.lblTen_hd.Value = "Số hợp đồng";
            // 
            // txtMa_kh
            // 
            this.txtMa_kh.AttachInGrid = false;
            this.txtMa_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_kh.Enabled = false;
            this.txtMa_kh.Items = null;
            this.txtMa_kh.Location = new System.Drawing.Point(101, 35);
            this.txtMa_kh.MaxLength = 0;
            this.txtMa_kh.Name = "txtMa_kh";
            this.txtMa_kh.OldValue = null;
            this.txtMa_kh.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum._True;
            this.txtMa_kh.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(((C1.Win.C1Input.PreValidationInheritFlags.DataType | C1.Win.C1Input.PreValidationInheritFlags.EmptyAllowed)
                        | C1.Win.C1Input.PreValidationInheritFlags.Required)));
            this.txtMa_kh.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum._True;
            this.txtMa_kh.Size = new System.Drawing.Size(110, 20);
            this.txtMa_kh.TabIndex = 1;
            this.txtMa_kh.Tag = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 190;
            this.label1.Tag = "#L=003#";
            this.label1.Value = "Ma KH";
            // 
            // txtSo_hd
            // 
            this.txtSo_hd.AttachInGrid = false;
            this.txtSo_hd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSo_hd.Enabled = false;
            this.txtSo_hd.Items = null;
            this.txtSo_hd.Location = new System.Drawing.Point(101, 12);
            this.txtSo_hd.MaxLength = 0;
            this.txtSo_hd.Name = "txtSo_hd";
            this.txtSo_hd.OldValue = null;
            this.txtSo_hd.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum._True;
            this.txtSo_hd.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(((C1.Win.C1Input.PreValidationInheritFlags.DataType | C1.Win.C1Input.PreValidationInheritFlags.EmptyAllowed)
                        | C1.Win.C1Input.PreValidationInheritFlags.Required)));
            this.txtSo_hd.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum._True;
            this.txtSo_hd.Size = new System.Drawing.Size(110, 20);
            this.txtSo_hd.TabIndex = 0;
            this.txtSo_hd.Tag = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 188;
            this.label2.Tag = "#L=071#";
            this.label2.Value = "So HD";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(108, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Tag = "#L=206#";
            this.btnCancel.Text = "&Huy";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Location = new System.Drawing.Point(12, 386);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 7;
            this.btnOk.Tag = "#L=205#";
            this.btnOk.Text = "&Nhan";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtphanhe
            // 
            this.txtphanhe.AddItemSeparator = ';';
            this.txtphanhe.Caption = "";
            this.txtphanhe.CaptionHeight = 17;
            this.txtphanhe.CaptionStyle = style1;
            this.txtphanhe.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtphanhe.ColumnCaptionHeight = 17;
            this.txtphanhe.ColumnFooterHeight = 17;
            this.txtphanhe.ContentHeight = 15;
            this.txtphanhe.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.txtphanhe.EditorBackColor = System.Drawing.SystemColors.Window;
            this.txtphanhe.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtphanhe.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.txtphanhe.EditorHeight = 15;
            this.txtphanhe.EvenRowStyle = style2;
            this.txtphanhe.FooterStyle = style3;
            this.txtphanhe.HeadingStyle = style4;
            this.txtphanhe.HighLightRowStyle = style5;
            this.txtphanhe.Images.Add(((System.Drawing.Image)(resources.GetObject("txtphanhe.Images"))));
            this.txtphanhe.ItemHeight = 15;
            this.txtphanhe.ItemsString = null;
            faList1.Display = "Su dung";
            faList1.Value = "1";
            this.txtphanhe.List = new FAList[] {
                        faList1};
            this.txtphanhe.Location = new System.Drawing.Point(101, 58);
            this.txtphanhe.MatchEntryTimeout = ((long)(2000));
            this.txtphanhe.MaxDropDownItems = ((short)(5));
            this.txtphanhe.MaxLength = 32767;
            this.txtphanhe.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.txtphanhe.Name = "txtphanhe";
            this.txtphanhe.OddRowStyle = style6;
            this.txtphanhe.OldValue = null;
            this.txtphanhe.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.txtphanhe.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.txtphanhe.RowSubDividerColor = System.Drawing.Color.DarkGray;
            faList2.Display = "Su dung";
            faList2.Value = "1";
            this.txtphanhe.select = faList2;
            this.txtphanhe.SelectedStyle = style7;
            this.txtphanhe.Size = new System.Drawing.Size(110, 21);
            this.txtphanhe.Style = style8;
            this.txtphanhe.TabIndex = 2;
            this.txtphanhe.Text = "faCombo1";
            this.txtphanhe.PropBag = resources.GetString("txtphanhe.PropBag");
            // 
            // txtngay_ship
            // 
            this.txtngay_ship.AttachInGrid = false;
            this.txtngay_ship.EmptyAsNull = true;
            this.txtngay_ship.FormatType = C1.Win.C1Input.FormatTypeEnum.DayMonthYear;
            this.txtngay_ship.Location = new System.Drawing.Point(101, 82);
            this.txtngay_ship.Name = "txtngay_ship";
            this.txtngay_ship.OldValue = null;
            this.txtngay_ship.Size = new System.Drawing.Size(110, 20);
            this.txtngay_ship.TabIndex = 4;
            this.txtngay_ship.Tag = null;
            this.txtngay_ship.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // faLabel1
            // 
            this.faLabel1.AutoSize = true;
            this.faLabel1.Location = new System.Drawing.Point(15, 85);
            this.faLabel1.Name = "faLabel1";
            this.faLabel1.Size = new System.Drawing.Size(48, 13);
            this.faLabel1.TabIndex = 190;
            this.faLabel1.Tag = null;
            this.faLabel1.Value = "Ngày ship hàng";
            // 
            // faLabel2
            // 
            this.faLabel2.AutoSize = true;
            this.faLabel2.Location = new System.Drawing.Point(15, 108);
            this.faLabel2.Name = "faLabel2";
            this.faLabel2.Size = new System.Drawing.Size(48, 13);
            this.faLabel2.TabIndex = 190;
            this.faLabel2.Tag = null;
            this.faLabel2.Value = "Ngày hàng về";
            // 
            // txtngay_ve
            // 
            this.txtngay_ve.AttachInGrid = false;
            this.txtngay_ve.EmptyAsNull = true;
            this.txtngay_ve.FormatType = C1.Win.C1Input.FormatTypeEnum.DayMonthYear;
            this.txtngay_ve.Location = new System.Drawing.Point(101, 105);
            this.txtngay_ve.Name = "txtngay_ve";
            this.txtngay_ve.OldValue = null;
            this.txtngay_ve.Size = new System.Drawing.Size(110, 20);
            this.txtngay_ve.TabIndex = 5;
            this.txtngay_ve.Tag = null;
            this.txtngay_ve.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // frmTiendohd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 428);
            this.Controls.Add(this.txtngay_ve);
            this.Controls.Add(this.txtngay_ship);
            this.Controls.Add(this.txtphanhe);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblTen_kh);
            this.Controls.Add(this.lblTen_hd);
            this.Controls.Add(this.faLabel2);
            this.Controls.Add(this.txtMa_kh);
            this.Controls.Add(this.faLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSo_hd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabCt);
            this.Name = "frmTiendohd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "insd10";
            this.Load += new System.EventHandler(this.frmTiendohd_Load);
            this.tabCt.ResumeLayout(false);
            this.tabPageCt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_hd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_hd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphanhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtngay_ship)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtngay_ve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
