/*
 * Builds a search filter from the form's controls and reloads the shared voucher data in
 * voucherlib with it. On load, the form sets defaults: the user's unit, a date range for the
 * current month, the lookups, the user-filter rights, and the status and transaction combos in the
 * session language. On OK, header conditions are appended to one filter string, each formatted
 * from a template stored in its control's Tag. Detail-line conditions go into a separate where_ct,
 * which the filter then checks through an EXISTS subquery. The shared boVoucher filter settings
 * are saved and replaced before ReadData, and put back only when nothing is found.
 */
namespace voucher {
    using System;
    
    using FA;
    using PELDERIX.Data;
    using FA.Form.Control;
    using FA.Global;
    using FA.Form;
    
    
    /// <summary>
    ///Màn hình tìm kiếm
    ///</summary>
    public class search : FA.Form.Control.FAForm {
        
        /// <summary>
        ///tabSearch
        ///</summary>
        private FA.Form.Control.FATabControl tabSearch;
        
        /// <summary>
        ///pageDk
        ///</summary>
        private System.Windows.Forms.TabPage pageDk;

        /// <summary>
        ///cmdOk
        ///</summary>
        private FA.Form.Control.FAButton cmdOk;
        
        /// <summary>
        ///cmd
        ///</summary>
        private FA.Form.Control.FAButton cmdCancel;
        
        /// <summary>
        ///faGroupBox3
        ///</summary>
        private FA.Form.Control.FAGroupBox faGroupBox3;
        
        /// <summary>
        ///faGroupBox2
        ///</summary>
        private FA.Form.Control.FAGroupBox faGroupBox2;
        
        /// <summary>
        ///faGroupBox1
        ///</summary>
        private FA.Form.Control.FAGroupBox faGroupBox1;
        
        /// <summary>
        ///txtMa_Vt
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_Vt;
        
        /// <summary>
        ///txtMa_Kho
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_Kho;
        
        /// <summary>
        ///faLabel6
        ///</summary>
        private FA.Form.Control.FALabel faLabel6;
        
        /// <summary>
        ///faLabel13
        ///</summary>
        private FA.Form.Control.FALabel faLabel13;
        
        /// <summary>
        ///faLabel10
        ///</summary>
        private FA.Form.Control.FALabel faLabel10;
        
        /// <summary>
        ///txtLoc_NSD
        ///</summary>
        private FA.Form.Control.FATextBox txtLoc_NSD;
        
        /// <summary>
        ///faLabel9
        ///</summary>
        private FA.Form.Control.FALabel faLabel9;

        /// <summary>
        ///txtStatus
        ///</summary>
        private FA.Form.Control.FACombo txtStatus;

        /// <summary>
        ///txtMa_dvcs
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_dvcs;
        
        /// <summary>
        ///faLabel15
        ///</summary>
        private FA.Form.Control.FALabel faLabel15;
        
        /// <summary>
        ///lblTen_dvcs
        ///</summary>
        private FA.Form.Control.FALabel lblTen_dvcs;
        
        /// <summary>
        ///txtMa_Kh
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_Kh;
        
        /// <summary>
        ///faLabel12
        ///</summary>
        private FA.Form.Control.FALabel faLabel12;
        
        /// <summary>
        ///txtMa_Nt
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_Nt;
        
        /// <summary>
        ///faLabel4
        ///</summary>
        private FA.Form.Control.FALabel faLabel4;
        
        /// <summary>
        ///txtT_Tt2
        ///</summary>
        private FA.Form.Control.FANumericTien txtT_Tt2;
        
        /// <summary>
        ///txtT_Tt1
        ///</summary>
        private FA.Form.Control.FANumericTien txtT_Tt1;
        
        /// <summary>
        ///faLabel3
        ///</summary>
        private FA.Form.Control.FALabel faLabel3;
        
        /// <summary>
        ///faLabel2
        ///</summary>
        private FA.Form.Control.FALabel faLabel2;
        
        /// <summary>
        ///faLabel1
        ///</summary>
        private FA.Form.Control.FALabel faLabel1;
        
        /// <summary>
        ///faLabel5
        ///</summary>
        private FA.Form.Control.FALabel faLabel5;
        
        /// <summary>
        ///txtNgay_Lct2
        ///</summary>
        private FA.Form.Control.FADateTime txtNgay_Lct2;
        
        /// <summary>
        ///txtNgay_Lct1
        ///</summary>
        private FA.Form.Control.FADateTime txtNgay_Lct1;
        
        /// <summary>
        ///txtSo_Ct2
        ///</summary>
        private FA.Form.Control.FATextBox txtSo_Ct2;
        
        /// <summary>
        ///txtSo_Ct1
        ///</summary>
        private FA.Form.Control.FATextBox txtSo_Ct1;
        
        /// <summary>
        ///txtMa_nvbh
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_nvbh;
        
        /// <summary>
        ///txtMa_bp
        ///</summary>
        private FA.Form.Control.FATextBox txtMa_bp;
        
        /// <summary>
        ///faLabel7
        ///</summary>
        private FA.Form.Control.FALabel faLabel7;
        
        /// <summary>
        ///txtSo_ct_pr0
        ///</summary>
        private FA.Form.Control.FATextBox txtSo_ct_pr0;
        
        /// <summary>
        ///faLabel8
        ///</summary>
        private FA.Form.Control.FALabel faLabel8;
        
        /// <summary>
        ///lblTen_nvbh
        ///</summary>
        private FA.Form.Control.FALabel lblTen_nvbh;
        
        /// <summary>
        ///txtSo_ct
        ///</summary>
        private FA.Form.Control.FATextBox txtSo_ct;
        
        /// <summary>
        ///faLabel11
        ///</summary>
        private FA.Form.Control.FALabel faLabel11;
        
        /// <summary>
        ///txtMa_gd
        ///</summary>
        private FA.Form.Control.FACombo txtMa_gd;
        
        /// <summary>
        ///faLabel14
        ///</summary>
        private FA.Form.Control.FALabel faLabel14;
        
        /// <summary>
        ///Designer Infrastructure
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        ///Init
        ///</summary>
        public search() {
            // Creates and lays out every control; defaults and lookups are applied later, in
            // search_Load.
            this.InitializeComponent();
        }

        /// <summary>
        ///SqlText
        ///</summary>
        private static string SqlText(object value) {
            // Doubles each single quote so a typed value fits inside the '...' literals of the Tag
            // templates, e.g. O'Hara becomes O''Hara; if Get_String returns null, the result is an
            // empty string.
            string text = Public.Get_String(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        ///cmdOk_Click
        ///</summary>
        private void cmdOk_Click(object sender, System.EventArgs e) {
            // Quyền xem chứng từ theo đơn vị
            string BrRights = SmRightsLib.VoucherRights.GetBranchRights();
            
            // Corporation filter expression
            string filter = string.Format("status <> '*'   AND ma_ct = '{0}'", voucherlib.voucherlib.Ma_Ct);
            // The branch-rights string from GetBranchRights limits results to the units the user
            // may view, whatever the unit box holds.
            filter = filter + string.Format(" AND inlist(ma_dvcs,'{0}')", BrRights);

            // Detail conditions start with " AND", so seeding "1=1" lets them be appended
            // directly; the same text later tells whether any detail condition was added.
            string where_ct = "1=1";
            
            // Each header condition is formatted from the second '#'-separated part of the
            // control's Tag, e.g. unit A1 with " AND ma_dvcs LIKE '%{0}%'" adds a partial match on
            // A1.
            if  (Public.Get_String(txtMa_dvcs.Value) != "") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_dvcs.Tag), 2, '#') , SqlText(txtMa_dvcs.Value)); 
            }
            
            // Loc_NSD holds "0" or "1"; "1" restricts results to vouchers whose user_id0 is the
            // current session user.
            if (Public.Get_String(txtLoc_NSD.Value) == "1") {
                filter = filter + string.Format(" AND user_id0 = {0}", FA.Global.Session.CurrUserId);
            }

            // The "*" selection means any status; any other id is matched exactly through the "
            // AND status = '{0}'" template.
            if (Public.Get_String(txtStatus.SelectedValue) != "*") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtStatus.Tag), 2, '#'), SqlText(txtStatus.SelectedValue));
            }
            // The so_ct column length is read once per search and becomes {0} in both
            // voucher-number range templates.
            int So_ct_length = Public.Get_Int(FA.Global.Sql.GetValue(FA.Global.Public.cn, "columns", "length", "trim(column_name) = 'so_ct'"));

            // A range is used only when the end number is filled; otherwise the start number
            // becomes a prefix match.
            if (Public.Get_String(txtSo_Ct2.Value) != "")
            {
                if (Public.Get_String(txtSo_Ct1.Value) != "")
                {
                    // Both sides are left-padded to the column length so numbers compare
                    // right-aligned, e.g. with length 5, "9" becomes "    9" and sorts before "
                    // 10", where plain text would put "10" first.
                    filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtSo_Ct1.Tag), 2, '#'), So_ct_length, SqlText(txtSo_Ct1.Value));
                }                
                    // The upper bound applies even without a lower bound, giving an "up to" range.
                    filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtSo_Ct2.Tag), 2, '#'), So_ct_length, SqlText(txtSo_Ct2.Value));
             
                
            }
            else
            {
                // With no end number, the start number acts as a prefix: "PX" gives so_ct like
                // 'PX%'. An empty start gives like '%', which matches any non-null so_ct.
                filter = filter + " AND so_ct like'" + SqlText(txtSo_Ct1.Value) + "%'";
            }
            // A date bound is added only when the box differs from Public.GetEmptyDate();
            // Convert_to_en_US formats the value for the quoted ngay_lct template.
            if (Public.Get_DateTime(txtNgay_Lct1.Value) != Public.GetEmptyDate()) {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtNgay_Lct1.Tag), 2, '#'), Public.Convert_to_en_US(txtNgay_Lct1.Value));
            }
            if (Public.Get_DateTime(txtNgay_Lct2.Value) != Public.GetEmptyDate()) {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtNgay_Lct2.Tag), 2, '#'), Public.Convert_to_en_US(txtNgay_Lct2.Value));
            }
            // A zero amount counts as no bound, so a limit of exactly 0 cannot be searched for.
            if (Public.Get_Decimal(txtT_Tt1.Value) != 0) {
                // The amount is inserted as text without quotes, matching the bare {0} in the "
                // AND t_tt>={0}" template.
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtT_Tt1.Tag), 2, '#'), Public.Get_String(txtT_Tt1.Value));
            }
            if (Public.Get_Decimal(txtT_Tt2.Value) != 0) {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtT_Tt2.Tag), 2, '#'), Public.Get_String(txtT_Tt2.Value));
            }
            // Currency, customer, department, salesperson and voucher-number boxes all use LIKE
            // '%{0}%' templates, so each one matches anywhere inside the stored code.
            if (Public.Get_String(txtMa_Nt.Value) != "") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_Nt.Tag), 2, '#'), SqlText(txtMa_Nt.Value));
            }
            if (Public.Get_String(txtMa_Kh.Value) != "") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_Kh.Tag), 2, '#'), SqlText(txtMa_Kh.Value));
            }
            if (Public.Get_String(txtMa_bp.Value) != "") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_bp.Tag), 2, '#'), SqlText(txtMa_bp.Value));
            }
            if (Public.Get_String(txtMa_nvbh.Value) != "") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_nvbh.Tag), 2, '#'), SqlText(txtMa_nvbh.Value));
            }
            if (Public.Get_String(txtSo_ct.Value) != "") {
                filter = filter + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtSo_ct.Tag), 2, '#'), SqlText(txtSo_ct.Value));
            }
            
            // The ids are built as ma_gd cast to text in search_Load. When Get_Int returns 0 for
            // the selection, no transaction condition is added.
            if (Public.Get_Int(txtMa_gd.SelectedValue) != 0) {
                // The column name is written here rather than taken from the combo's Tag, so
                // editing that Tag has no effect on this condition.
                filter += string.Format(" AND ma_gd = {0}", Public.Get_Int(txtMa_gd.SelectedValue));
            }
            
            ///////TIM O DETAIL
            if (Public.Get_String(txtMa_Vt.Value) != "") {
                // Item, warehouse and so_ct_pr0 conditions apply to detail lines, so they collect
                // in where_ct instead of filter.
                where_ct = where_ct + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_Vt.Tag), 2, '#'), SqlText(txtMa_Vt.Value));
            }
            if (Public.Get_String(txtMa_Kho.Value) != "") {
                where_ct = where_ct + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtMa_Kho.Tag), 2, '#'), SqlText(txtMa_Kho.Value));
            }
            if (Public.Get_String(txtSo_ct_pr0.Value) != "") {
                where_ct = where_ct + string.Format(FA.Global.Strings.GetWordNum(Public.Get_String(txtSo_ct_pr0.Tag), 2, '#'), SqlText(txtSo_ct_pr0.Value));
            }

            // Example: item A1 gives "1=1 AND ma_vt LIKE '%A1%'". A header then matches only if
            // some row of boDmct.M_Ct with the same stt_rec satisfies those conditions.
            if (where_ct.Trim() != "1=1") {
                filter = filter + string.Format(" AND exists (select 1 from {0} where stt_rec = {1}.stt_rec and {2})", voucherlib.voucherlib.boDmct.M_Ct, voucherlib.voucherlib.boDmct.M_Ph, where_ct);
            }
            // Backup to restore
            string PhWhere_old;
            int First_old;
            string CtWhere_old;
            
            // boVoucher is shared with the voucher screen, so its previous filter settings are
            // kept to put back if the search finds nothing.
            PhWhere_old = voucherlib.voucherlib.boVoucher.PhWhere;
            First_old = voucherlib.voucherlib.boVoucher.First;
            CtWhere_old = voucherlib.voucherlib.boVoucher.CtWhere;


            // Open database
            voucherlib.voucherlib.boVoucher.PhWhere = voucherlib.voucherlib.GetPhWhere(filter);
            // First is changed for this read along with the two filters, and is restored together
            // with them on an empty result.
            voucherlib.voucherlib.boVoucher.First = -1;
            // The detail filter also goes to CtWhere, so the detail rows that are read meet the
            // same conditions; with no detail input it stays "1=1".
            voucherlib.voucherlib.boVoucher.CtWhere = where_ct;
            
            System.Data.DataSet ds;
            // ReadData uses the PhWhere, First and CtWhere set just above, so those assignments
            // must come first.
            ds = voucherlib.voucherlib.boVoucher.ReadData();

            // Restore
            if (voucherlib.voucherlib.boVoucher.AffectedRecords >= 1)
            {
                // Only a non-empty result replaces the shared data set and rebinds the screen; the
                // new filter settings stay in place for later reads.
                voucherlib.voucherlib.dsVoucher = ds;
                voucherlib.voucherlib.VoucherInit(false);                
                voucherlib.voucherlib.SetDBindings();
                // With more than one header row, the list view opens. With exactly one row, the
                // position-changed handler runs directly on that record.
                if (voucherlib.voucherlib.ListDataViews[0].Count > 1)
                {                    
                    voucherlib.voucherlib.View();
                }
                else
                {                    
                    voucherlib.voucherlib.cmPh_PositionChanged(null, null);
                }
            }
            else
            {
                // An empty result shows a system message and puts back all three saved settings,
                // so the screen keeps its previous selection.
                FA.Global.Msg.Alert(FA.Global.SysMessage.Str("017"), this.Text);                
                voucherlib.voucherlib.boVoucher.PhWhere = PhWhere_old;
                voucherlib.voucherlib.boVoucher.First = First_old;
                voucherlib.voucherlib.boVoucher.CtWhere = CtWhere_old;
            }
            // The dialog closes whether or not anything was found.
            this.Close();
        }

        /// <summary>
        ///search_Load
        ///</summary>
        private void search_Load(object sender, System.EventArgs e) {
            // Init txt
            txtMa_dvcs.Value = FA.Global.Session.DfUnit;

            // Quyền xem chứng từ theo đơn vị
            string BrRights = SmRightsLib.VoucherRights.GetBranchRights();
            
            // Corporation filter expression
            string filter = string.Format("inlist(ma_dvcs,'{0}')", BrRights);
                        
            // The default date range covers the month of the current date, as returned by
            // FirstDayOfMonth and LastDayOfMonth.
            System.DateTime NgayLct1 = FA.Global.Public.FirstDayOfMonth(System.DateTime.Now); 
            System.DateTime NgayLct2 = FA.Global.Public.LastDayOfMonth(System.DateTime.Now);
            
            txtNgay_Lct1.Value = NgayLct1;             
            txtNgay_Lct2.Value = NgayLct2;
           

            ///Lookup
            LookUpLib lkMa_dvcs = new LookUpLib(txtMa_dvcs, lblTen_dvcs, false, true, filter, "dmdvcs");
            // The unit lookup uses the same branch-rights filter as the search, and fills
            // lblTen_dvcs with the name.
            LookUpLib lkMa_Nt = new LookUpLib(txtMa_Nt, null, false, true, "dmnt");
            // Customer and salesperson both look up dmkh, told apart by the cc_yn = 1 and nv_yn =
            // 1 conditions.
            LookUpLib lkMa_Kh = new LookUpLib(txtMa_Kh, null, false, true, "cc_yn = 1", "dmkh");
            
            LookUpLib lkMa_Vt = new LookUpLib(txtMa_Vt, null, false, true, "dmvt");
            LookUpLib lkMa_Kho = new LookUpLib(txtMa_Kho, null, false, true, "dmkho2");            
            LookUpLib lkMa_bp = new LookUpLib(txtMa_bp, null, false, true, "dmbp");
            LookUpLib lkMa_nvbh = new LookUpLib(txtMa_nvbh, lblTen_nvbh, false, true, "nv_yn = 1", "dmkh");
            // Users with the read right, or admins, may clear the own-vouchers filter.
            if (FA.Global.Security.CheckRights("read") || FA.Global.Session.Is_Admin) {
                // User Read Full 
                txtLoc_NSD.Enabled = true;
            }
            else {
                // All other users are locked to "1", so cmdOk always limits them to their own
                // vouchers.
                txtLoc_NSD.Value = "1";
                txtLoc_NSD.Enabled = false;
            }

            ///Combobox
            switch (FA.Global.Public.M_LAN) 
            {
                // M_LAN picks the name column: "V" uses statusname and ten_gd, "E" uses the ...2
                // columns. Any other value leaves both combos with their designer items.
                case "V": 
                    SoreportLib.Control.Init_Combobox(txtStatus, FA.Global.Public.syscn, "dmttct", "select status as id, statusname as name from dmttct where ma_ct = '" + voucherlib.voucherlib.Ma_Ct + "' ORDER BY status", "*");
                    // ma_gd is cast to a one-character string for the id column; cmdOk turns it
                    // back into an int with Get_Int.
                    SoreportLib.Control.Init_Combobox(txtMa_gd, FA.Global.Public.syscn, "dmmagd", "select ma_gd::character varying(1) as id, ten_gd as name from dmmagd where ma_ct = '" + voucherlib.voucherlib.Ma_Ct + "' AND status = '1' ORDER BY ma_gd", "*");
                    break;
                case "E": 
                    SoreportLib.Control.Init_Combobox(txtStatus, FA.Global.Public.syscn, "dmttct", "select status as id, statusname2 as name from dmttct where ma_ct = '" + voucherlib.voucherlib.Ma_Ct + "' ORDER BY status", "*");
                    SoreportLib.Control.Init_Combobox(txtMa_gd, FA.Global.Public.syscn, "dmmagd", "select ma_gd::character varying(1) as id, ten_gd2 as name from dmmagd where ma_ct = '" + voucherlib.voucherlib.Ma_Ct + "' AND status = '1' ORDER BY ma_gd", "*");
                    break;
            }
        }
        
        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose( bool disposing ) {
            // Only the designer container is disposed here; the base class then handles the
            // controls.
            if( disposing ) {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Each input's Tag holds a marker and a '#'-delimited condition template that cmdOk_Click
        /// formats, so editing a Tag changes the generated filter. The "Master"/"Detail" marker is
        /// not read there; the click handler's code decides which list each control feeds.
        /// </summary>
        private void InitializeComponent() {
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(search));
            FA.Form.Control.FAList faList1 = new FA.Form.Control.FAList();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            FA.Form.Control.FAList faList5 = new FA.Form.Control.FAList();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            FA.Form.Control.FAList faList6 = new FA.Form.Control.FAList();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            FA.Form.Control.FAList faList7 = new FA.Form.Control.FAList();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            this.tabSearch = new FA.Form.Control.FATabControl();
            this.pageDk = new System.Windows.Forms.TabPage();
            this.txtMa_dvcs = new FA.Form.Control.FATextBox();
            this.faLabel15 = new FA.Form.Control.FALabel();
            this.lblTen_dvcs = new FA.Form.Control.FALabel();
            this.txtMa_Kh = new FA.Form.Control.FATextBox();
            this.faLabel12 = new FA.Form.Control.FALabel();
            this.txtMa_Nt = new FA.Form.Control.FATextBox();
            this.faLabel4 = new FA.Form.Control.FALabel();
            this.txtT_Tt2 = new FA.Form.Control.FANumericTien();
            this.txtT_Tt1 = new FA.Form.Control.FANumericTien();
            this.faLabel3 = new FA.Form.Control.FALabel();
            this.faLabel2 = new FA.Form.Control.FALabel();
            this.faLabel1 = new FA.Form.Control.FALabel();
            this.faLabel5 = new FA.Form.Control.FALabel();
            this.txtNgay_Lct2 = new FA.Form.Control.FADateTime();
            this.txtNgay_Lct1 = new FA.Form.Control.FADateTime();
            this.txtSo_Ct2 = new FA.Form.Control.FATextBox();
            this.txtSo_Ct1 = new FA.Form.Control.FATextBox();
            this.txtMa_nvbh = new FA.Form.Control.FATextBox();
            this.txtMa_bp = new FA.Form.Control.FATextBox();
            this.faLabel7 = new FA.Form.Control.FALabel();
            this.txtMa_Kho = new FA.Form.Control.FATextBox();
            this.faLabel6 = new FA.Form.Control.FALabel();
            this.txtStatus = new FA.Form.Control.FACombo();
            this.txtMa_Vt = new FA.Form.Control.FATextBox();
            this.faLabel13 = new FA.Form.Control.FALabel();
            this.faLabel10 = new FA.Form.Control.FALabel();
            this.txtLoc_NSD = new FA.Form.Control.FATextBox();
            this.faLabel9 = new FA.Form.Control.FALabel();
            this.faGroupBox1 = new FA.Form.Control.FAGroupBox();
            this.txtMa_gd = new FA.Form.Control.FACombo();
            this.faLabel14 = new FA.Form.Control.FALabel();
            this.txtSo_ct = new FA.Form.Control.FATextBox();
            this.faLabel11 = new FA.Form.Control.FALabel();
            this.lblTen_nvbh = new FA.Form.Control.FALabel();
            this.faGroupBox2 = new FA.Form.Control.FAGroupBox();
            this.txtSo_ct_pr0 = new FA.Form.Control.FATextBox();
            this.faLabel8 = new FA.Form.Control.FALabel();
            this.faGroupBox3 = new FA.Form.Control.FAGroupBox();
            this.cmdOk = new FA.Form.Control.FAButton();
            this.cmdCancel = new FA.Form.Control.FAButton();
            this.tabSearch.SuspendLayout();
            this.pageDk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Lct2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Lct1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_Ct2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_Ct1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_nvbh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Kho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Vt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoc_NSD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel9)).BeginInit();
            this.faGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_gd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_nvbh)).BeginInit();
            this.faGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_ct_pr0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel8)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSearch
            // 
            this.tabSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSearch.Controls.Add(this.pageDk);
            this.tabSearch.Location = new System.Drawing.Point(0, 0);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectedIndex = 0;
            this.tabSearch.Size = new System.Drawing.Size(472, 448);
            this.tabSearch.TabIndex = 0;
            // 
            // pageDk
            // 
            this.pageDk.Controls.Add(this.txtMa_dvcs);
            this.pageDk.Controls.Add(this.faLabel15);
            this.pageDk.Controls.Add(this.lblTen_dvcs);
            this.pageDk.Controls.Add(this.txtMa_Kh);
            this.pageDk.Controls.Add(this.faLabel12);
            this.pageDk.Controls.Add(this.txtMa_Nt);
            this.pageDk.Controls.Add(this.faLabel4);
            this.pageDk.Controls.Add(this.txtT_Tt2);
            this.pageDk.Controls.Add(this.txtT_Tt1);
            this.pageDk.Controls.Add(this.faLabel3);
            this.pageDk.Controls.Add(this.faLabel2);
            this.pageDk.Controls.Add(this.faLabel1);
            this.pageDk.Controls.Add(this.faLabel5);
            this.pageDk.Controls.Add(this.txtNgay_Lct2);
            this.pageDk.Controls.Add(this.txtNgay_Lct1);
            this.pageDk.Controls.Add(this.txtSo_Ct2);
            this.pageDk.Controls.Add(this.txtSo_Ct1);
            this.pageDk.Controls.Add(this.txtMa_nvbh);
            this.pageDk.Controls.Add(this.txtMa_bp);
            this.pageDk.Controls.Add(this.faLabel7);
            this.pageDk.Controls.Add(this.txtMa_Kho);
            this.pageDk.Controls.Add(this.faLabel6);
            this.pageDk.Controls.Add(this.txtStatus);
            this.pageDk.Controls.Add(this.txtMa_Vt);
            this.pageDk.Controls.Add(this.faLabel13);
            this.pageDk.Controls.Add(this.faLabel10);
            this.pageDk.Controls.Add(this.txtLoc_NSD);
            this.pageDk.Controls.Add(this.faLabel9);
            this.pageDk.Controls.Add(this.faGroupBox1);
            this.pageDk.Controls.Add(this.faGroupBox2);
            this.pageDk.Controls.Add(this.faGroupBox3);
            this.pageDk.Location = new System.Drawing.Point(4, 22);
            this.pageDk.Name = "pageDk";
            this.pageDk.Padding = new System.Windows.Forms.Padding(3);
            this.pageDk.Size = new System.Drawing.Size(464, 422);
            this.pageDk.TabIndex = 0;
            this.pageDk.Tag = "#L=122#";
            this.pageDk.Text = "Dieu kien loc";
            this.pageDk.UseVisualStyleBackColor = true;
            // 
            // txtMa_dvcs
            // 
            this.txtMa_dvcs.AttachInGrid = false;
            this.txtMa_dvcs.BackColor = System.Drawing.Color.White;
            this.txtMa_dvcs.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_dvcs.Items = null;
            this.txtMa_dvcs.Location = new System.Drawing.Point(126, 23);
            this.txtMa_dvcs.MaxLength = 0;
            this.txtMa_dvcs.Name = "txtMa_dvcs";
            this.txtMa_dvcs.OldValue = null;
            // 
            // 
            // 
            this.txtMa_dvcs.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_dvcs.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_dvcs.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_dvcs.Size = new System.Drawing.Size(89, 20);
            this.txtMa_dvcs.TabIndex = 0;
            this.txtMa_dvcs.Tag = "Master# AND ma_dvcs LIKE \'%{0}%\'#";
            // 
            // faLabel15
            // 
            this.faLabel15.AutoSize = true;
            this.faLabel15.Location = new System.Drawing.Point(12, 28);
            this.faLabel15.Name = "faLabel15";
            this.faLabel15.Size = new System.Drawing.Size(62, 15);
            this.faLabel15.TabIndex = 189;
            this.faLabel15.Tag = "#L=917#";
            this.faLabel15.Value = "Mã đvcs";
            // 
            // lblTen_dvcs
            // 
            this.lblTen_dvcs.AutoSize = true;
            this.lblTen_dvcs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTen_dvcs.Location = new System.Drawing.Point(221, 26);
            this.lblTen_dvcs.Name = "lblTen_dvcs";
            this.lblTen_dvcs.Size = new System.Drawing.Size(72, 15);
            this.lblTen_dvcs.TabIndex = 188;
            this.lblTen_dvcs.Tag = null;
            this.lblTen_dvcs.Value = "faLabel11";
            // 
            // txtMa_Kh
            // 
            this.txtMa_Kh.AttachInGrid = false;
            this.txtMa_Kh.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_Kh.Items = null;
            this.txtMa_Kh.Location = new System.Drawing.Point(126, 164);
            this.txtMa_Kh.MaxLength = 0;
            this.txtMa_Kh.Name = "txtMa_Kh";
            this.txtMa_Kh.OldValue = null;
            // 
            // 
            // 
            this.txtMa_Kh.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_Kh.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_Kh.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_Kh.Size = new System.Drawing.Size(90, 20);
            this.txtMa_Kh.TabIndex = 8;
            this.txtMa_Kh.Tag = "Master# AND ma_kh LIKE \'%{0}%\'#";
            // 
            // faLabel12
            // 
            this.faLabel12.AutoSize = true;
            this.faLabel12.Location = new System.Drawing.Point(12, 168);
            this.faLabel12.Name = "faLabel12";
            this.faLabel12.Size = new System.Drawing.Size(62, 15);
            this.faLabel12.TabIndex = 187;
            this.faLabel12.Tag = "#L=003#";
            this.faLabel12.Value = "Ma khach hang";
            // 
            // txtMa_Nt
            // 
            this.txtMa_Nt.AttachInGrid = false;
            this.txtMa_Nt.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_Nt.Items = null;
            this.txtMa_Nt.Location = new System.Drawing.Point(126, 140);
            this.txtMa_Nt.MaxLength = 0;
            this.txtMa_Nt.Name = "txtMa_Nt";
            this.txtMa_Nt.OldValue = null;
            // 
            // 
            // 
            this.txtMa_Nt.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_Nt.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_Nt.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_Nt.Size = new System.Drawing.Size(90, 20);
            this.txtMa_Nt.TabIndex = 7;
            this.txtMa_Nt.Tag = "Master# AND ma_nt LIKE \'%{0}%\'#";
            // 
            // faLabel4
            // 
            this.faLabel4.AutoSize = true;
            this.faLabel4.Location = new System.Drawing.Point(12, 144);
            this.faLabel4.Name = "faLabel4";
            this.faLabel4.Size = new System.Drawing.Size(55, 15);
            this.faLabel4.TabIndex = 186;
            this.faLabel4.Tag = "#L=118#";
            this.faLabel4.Value = "Ma ngoai te";
            // 
            // txtT_Tt2
            // 
            this.txtT_Tt2.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtT_Tt2.Location = new System.Drawing.Point(221, 116);
            this.txtT_Tt2.Name = "txtT_Tt2";
            ((FA.Form.Control.FANumeric)(this.txtT_Tt2)).OldValue = null;
            this.txtT_Tt2.Size = new System.Drawing.Size(90, 20);
            this.txtT_Tt2.TabIndex = 6;
            this.txtT_Tt2.Tag = "Master# AND t_tt<={0}#";
            this.txtT_Tt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // 
            // 
            this.txtT_Tt2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtT_Tt1
            // 
            this.txtT_Tt1.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtT_Tt1.Location = new System.Drawing.Point(126, 116);
            this.txtT_Tt1.Name = "txtT_Tt1";
            ((FA.Form.Control.FANumeric)(this.txtT_Tt1)).OldValue = null;
            this.txtT_Tt1.Size = new System.Drawing.Size(90, 20);
            this.txtT_Tt1.TabIndex = 5;
            this.txtT_Tt1.Tag = "Master# AND t_tt>={0}#";
            this.txtT_Tt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // 
            // 
            this.txtT_Tt1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // faLabel3
            // 
            this.faLabel3.AutoSize = true;
            this.faLabel3.Location = new System.Drawing.Point(12, 120);
            this.faLabel3.Name = "faLabel3";
            this.faLabel3.Size = new System.Drawing.Size(55, 15);
            this.faLabel3.TabIndex = 185;
            this.faLabel3.Tag = "#L=103#";
            this.faLabel3.Value = "So tien tu/den";
            // 
            // faLabel2
            // 
            this.faLabel2.AutoSize = true;
            this.faLabel2.Location = new System.Drawing.Point(12, 96);
            this.faLabel2.Name = "faLabel2";
            this.faLabel2.Size = new System.Drawing.Size(55, 15);
            this.faLabel2.TabIndex = 184;
            this.faLabel2.Tag = "#L=102#";
            this.faLabel2.Value = "Ngay chung tu/den";
            // 
            // faLabel1
            // 
            this.faLabel1.AutoSize = true;
            this.faLabel1.Location = new System.Drawing.Point(12, 72);
            this.faLabel1.Name = "faLabel1";
            this.faLabel1.Size = new System.Drawing.Size(55, 15);
            this.faLabel1.TabIndex = 183;
            this.faLabel1.Tag = "#L=101#";
            this.faLabel1.Value = "So chung tu/den";
            // 
            // faLabel5
            // 
            this.faLabel5.AutoSize = true;
            this.faLabel5.Location = new System.Drawing.Point(12, 217);
            this.faLabel5.Name = "faLabel5";
            this.faLabel5.Size = new System.Drawing.Size(55, 15);
            this.faLabel5.TabIndex = 193;
            this.faLabel5.Tag = "#L=040#";
            this.faLabel5.Value = "Ma khach hang";
            // 
            // txtNgay_Lct2
            // 
            this.txtNgay_Lct2.AttachInGrid = false;
            this.txtNgay_Lct2.EmptyAsNull = true;
            this.txtNgay_Lct2.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.txtNgay_Lct2.Location = new System.Drawing.Point(221, 92);
            this.txtNgay_Lct2.Name = "txtNgay_Lct2";
            this.txtNgay_Lct2.OldValue = null;
            this.txtNgay_Lct2.Size = new System.Drawing.Size(90, 20);
            this.txtNgay_Lct2.TabIndex = 4;
            this.txtNgay_Lct2.Tag = "Master# AND ngay_lct<=\'{0}\'#";
            this.txtNgay_Lct2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtNgay_Lct1
            // 
            this.txtNgay_Lct1.AttachInGrid = false;
            this.txtNgay_Lct1.EmptyAsNull = true;
            this.txtNgay_Lct1.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.txtNgay_Lct1.Location = new System.Drawing.Point(126, 92);
            this.txtNgay_Lct1.Name = "txtNgay_Lct1";
            this.txtNgay_Lct1.OldValue = null;
            this.txtNgay_Lct1.Size = new System.Drawing.Size(90, 20);
            this.txtNgay_Lct1.TabIndex = 3;
            this.txtNgay_Lct1.Tag = "Master# AND ngay_lct>=\'{0}\'#";
            this.txtNgay_Lct1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtSo_Ct2
            // 
            this.txtSo_Ct2.AttachInGrid = false;
            this.txtSo_Ct2.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_Ct2.Items = null;
            this.txtSo_Ct2.Location = new System.Drawing.Point(221, 68);
            this.txtSo_Ct2.MaxLength = 0;
            this.txtSo_Ct2.Name = "txtSo_Ct2";
            this.txtSo_Ct2.OldValue = null;
            // 
            // 
            // 
            this.txtSo_Ct2.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtSo_Ct2.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtSo_Ct2.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtSo_Ct2.Size = new System.Drawing.Size(90, 20);
            this.txtSo_Ct2.TabIndex = 2;
            this.txtSo_Ct2.Tag = "Master# AND lpad(so_ct, {0}, \' \')<=lpad(\'{1}\', {0}, \' \')#";
            // 
            // txtSo_Ct1
            // 
            this.txtSo_Ct1.AttachInGrid = false;
            this.txtSo_Ct1.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_Ct1.Items = null;
            this.txtSo_Ct1.Location = new System.Drawing.Point(126, 68);
            this.txtSo_Ct1.MaxLength = 0;
            this.txtSo_Ct1.Name = "txtSo_Ct1";
            this.txtSo_Ct1.OldValue = null;
            // 
            // 
            // 
            this.txtSo_Ct1.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtSo_Ct1.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtSo_Ct1.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtSo_Ct1.Size = new System.Drawing.Size(90, 20);
            this.txtSo_Ct1.TabIndex = 1;
            this.txtSo_Ct1.Tag = "Master# AND lpad(so_ct, {0}, \' \')>=lpad(\'{1}\', {0}, \' \')#";
            // 
            // txtMa_nvbh
            // 
            this.txtMa_nvbh.AttachInGrid = false;
            this.txtMa_nvbh.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_nvbh.Items = null;
            this.txtMa_nvbh.Location = new System.Drawing.Point(126, 213);
            this.txtMa_nvbh.MaxLength = 0;
            this.txtMa_nvbh.Name = "txtMa_nvbh";
            this.txtMa_nvbh.OldValue = null;
            // 
            // 
            // 
            this.txtMa_nvbh.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_nvbh.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_nvbh.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_nvbh.Size = new System.Drawing.Size(90, 20);
            this.txtMa_nvbh.TabIndex = 10;
            this.txtMa_nvbh.Tag = "Master# AND ma_nvbh LIKE \'%{0}%\'#";
            // 
            // txtMa_bp
            // 
            this.txtMa_bp.AttachInGrid = false;
            this.txtMa_bp.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_bp.Items = null;
            this.txtMa_bp.Location = new System.Drawing.Point(126, 189);
            this.txtMa_bp.MaxLength = 0;
            this.txtMa_bp.Name = "txtMa_bp";
            this.txtMa_bp.OldValue = null;
            // 
            // 
            // 
            this.txtMa_bp.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_bp.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_bp.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_bp.Size = new System.Drawing.Size(90, 20);
            this.txtMa_bp.TabIndex = 9;
            this.txtMa_bp.Tag = "Master# AND ma_bp LIKE \'%{0}%\'#";
            // 
            // faLabel7
            // 
            this.faLabel7.AutoSize = true;
            this.faLabel7.Location = new System.Drawing.Point(12, 193);
            this.faLabel7.Name = "faLabel7";
            this.faLabel7.Size = new System.Drawing.Size(55, 15);
            this.faLabel7.TabIndex = 192;
            this.faLabel7.Tag = "#L=068#";
            this.faLabel7.Value = "Ma ngoai te";
            // 
            // txtMa_Kho
            // 
            this.txtMa_Kho.AttachInGrid = false;
            this.txtMa_Kho.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_Kho.Items = null;
            this.txtMa_Kho.Location = new System.Drawing.Point(126, 319);
            this.txtMa_Kho.MaxLength = 0;
            this.txtMa_Kho.Name = "txtMa_Kho";
            this.txtMa_Kho.OldValue = null;
            // 
            // 
            // 
            this.txtMa_Kho.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_Kho.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_Kho.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_Kho.Size = new System.Drawing.Size(90, 20);
            this.txtMa_Kho.TabIndex = 12;
            this.txtMa_Kho.Tag = "Detail# AND ma_kho LIKE \'%{0}%\'#";
            // 
            // faLabel6
            // 
            this.faLabel6.AutoSize = true;
            this.faLabel6.Location = new System.Drawing.Point(12, 323);
            this.faLabel6.Name = "faLabel6";
            this.faLabel6.Size = new System.Drawing.Size(55, 15);
            this.faLabel6.TabIndex = 36;
            this.faLabel6.Tag = "#L=123#";
            this.faLabel6.Value = "Ma kho";
            // 
            // txtStatus
            // 
            this.txtStatus.AddItemSeparator = ';';
            this.txtStatus.Caption = "";
            this.txtStatus.CaptionHeight = 17;
            this.txtStatus.CaptionStyle = style1;
            this.txtStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStatus.ColumnCaptionHeight = 17;
            this.txtStatus.ColumnFooterHeight = 17;
            this.txtStatus.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.txtStatus.ContentHeight = 18;
            this.txtStatus.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.txtStatus.EditorBackColor = System.Drawing.SystemColors.Window;
            this.txtStatus.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.txtStatus.EditorHeight = 18;
            this.txtStatus.EvenRowStyle = style2;
            this.txtStatus.FooterStyle = style3;
            this.txtStatus.HeadingStyle = style4;
            this.txtStatus.HighLightRowStyle = style5;
            this.txtStatus.Images.Add(((System.Drawing.Image)(resources.GetObject("txtStatus.Images"))));
            this.txtStatus.ItemHeight = 15;
            this.txtStatus.ItemsString = null;
            faList1.Display = "Sử dụng";
            faList1.Value = "1";
            this.txtStatus.List = new FA.Form.Control.FAList[] {
                faList1};
            this.txtStatus.Location = new System.Drawing.Point(287, 385);
            this.txtStatus.MatchEntryTimeout = ((long)(2000));
            this.txtStatus.MaxDropDownItems = ((short)(5));
            this.txtStatus.MaxLength = 32767;
            this.txtStatus.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.OddRowStyle = style6;
            this.txtStatus.OldValue = null;
            this.txtStatus.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.txtStatus.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.txtStatus.RowSubDividerColor = System.Drawing.Color.DarkGray;
            faList5.Display = "Sử dụng";
            faList5.Value = "1";
            this.txtStatus.select = faList5;
            this.txtStatus.SelectedStyle = style7;
            this.txtStatus.Size = new System.Drawing.Size(138, 24);
            this.txtStatus.Style = style8;
            this.txtStatus.TabIndex = 14;
            this.txtStatus.Tag = "Master# AND status = \'{0}\'#";
            this.txtStatus.Text = "faCombo1";
            this.txtStatus.PropBag = resources.GetString("txtStatus.PropBag");
            // 
            // txtMa_Vt
            // 
            this.txtMa_Vt.AttachInGrid = false;
            this.txtMa_Vt.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_Vt.Items = null;
            this.txtMa_Vt.Location = new System.Drawing.Point(126, 293);
            this.txtMa_Vt.MaxLength = 0;
            this.txtMa_Vt.Name = "txtMa_Vt";
            this.txtMa_Vt.OldValue = null;
            // 
            // 
            // 
            this.txtMa_Vt.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtMa_Vt.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtMa_Vt.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtMa_Vt.Size = new System.Drawing.Size(90, 20);
            this.txtMa_Vt.TabIndex = 11;
            this.txtMa_Vt.Tag = "Detail# AND ma_vt LIKE \'%{0}%\'#";
            // 
            // faLabel13
            // 
            this.faLabel13.AutoSize = true;
            this.faLabel13.Location = new System.Drawing.Point(12, 297);
            this.faLabel13.Name = "faLabel13";
            this.faLabel13.Size = new System.Drawing.Size(62, 15);
            this.faLabel13.TabIndex = 39;
            this.faLabel13.Tag = "#L=125#";
            this.faLabel13.Value = "Ma vat tu";
            // 
            // faLabel10
            // 
            this.faLabel10.AutoSize = true;
            this.faLabel10.Location = new System.Drawing.Point(186, 389);
            this.faLabel10.Name = "faLabel10";
            this.faLabel10.Size = new System.Drawing.Size(62, 15);
            this.faLabel10.TabIndex = 32;
            this.faLabel10.Tag = "#L=115#";
            this.faLabel10.Value = "Trang thai";
            // 
            // txtLoc_NSD
            // 
            this.txtLoc_NSD.AttachInGrid = false;
            this.txtLoc_NSD.BorderColor = System.Drawing.Color.Gray;
            this.txtLoc_NSD.Items = "0|1";
            this.txtLoc_NSD.Location = new System.Drawing.Point(126, 385);
            this.txtLoc_NSD.MaxLength = 1;
            this.txtLoc_NSD.Name = "txtLoc_NSD";
            this.txtLoc_NSD.OldValue = null;
            // 
            // 
            // 
            this.txtLoc_NSD.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtLoc_NSD.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtLoc_NSD.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtLoc_NSD.Size = new System.Drawing.Size(36, 20);
            this.txtLoc_NSD.TabIndex = 13;
            this.txtLoc_NSD.TabStop = false;
            this.txtLoc_NSD.Tag = null;
            this.txtLoc_NSD.Value = "0";
            // 
            // faLabel9
            // 
            this.faLabel9.AutoSize = true;
            this.faLabel9.Location = new System.Drawing.Point(18, 389);
            this.faLabel9.Name = "faLabel9";
            this.faLabel9.Size = new System.Drawing.Size(55, 15);
            this.faLabel9.TabIndex = 31;
            this.faLabel9.Tag = "#L=114#";
            this.faLabel9.Value = "Lọc theo NSD (0/1)";
            // 
            // faGroupBox1
            // 
            this.faGroupBox1.Controls.Add(this.txtMa_gd);
            this.faGroupBox1.Controls.Add(this.faLabel14);
            this.faGroupBox1.Controls.Add(this.txtSo_ct);
            this.faGroupBox1.Controls.Add(this.faLabel11);
            this.faGroupBox1.Controls.Add(this.lblTen_nvbh);
            this.faGroupBox1.Location = new System.Drawing.Point(6, -1);
            this.faGroupBox1.Name = "faGroupBox1";
            this.faGroupBox1.Size = new System.Drawing.Size(451, 275);
            this.faGroupBox1.TabIndex = 0;
            this.faGroupBox1.TabStop = false;
            // 
            // txtMa_gd
            // 
            this.txtMa_gd.AddItemSeparator = ';';
            this.txtMa_gd.Caption = "";
            this.txtMa_gd.CaptionHeight = 17;
            this.txtMa_gd.CaptionStyle = style9;
            this.txtMa_gd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMa_gd.ColumnCaptionHeight = 17;
            this.txtMa_gd.ColumnFooterHeight = 17;
            this.txtMa_gd.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.txtMa_gd.ContentHeight = 18;
            this.txtMa_gd.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.txtMa_gd.EditorBackColor = System.Drawing.SystemColors.Window;
            this.txtMa_gd.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMa_gd.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMa_gd.EditorHeight = 18;
            this.txtMa_gd.EvenRowStyle = style10;
            this.txtMa_gd.FooterStyle = style11;
            this.txtMa_gd.HeadingStyle = style12;
            this.txtMa_gd.HighLightRowStyle = style13;
            this.txtMa_gd.Images.Add(((System.Drawing.Image)(resources.GetObject("txtMa_gd.Images"))));
            this.txtMa_gd.ItemHeight = 15;
            this.txtMa_gd.ItemsString = null;
            faList6.Display = "Sử dụng";
            faList6.Value = "1";
            this.txtMa_gd.List = new FA.Form.Control.FAList[] {
                faList6};
            this.txtMa_gd.Location = new System.Drawing.Point(120, 238);
            this.txtMa_gd.MatchEntryTimeout = ((long)(2000));
            this.txtMa_gd.MaxDropDownItems = ((short)(5));
            this.txtMa_gd.MaxLength = 32767;
            this.txtMa_gd.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.txtMa_gd.Name = "txtMa_gd";
            this.txtMa_gd.OddRowStyle = style14;
            this.txtMa_gd.OldValue = null;
            this.txtMa_gd.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.txtMa_gd.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.txtMa_gd.RowSubDividerColor = System.Drawing.Color.DarkGray;
            faList7.Display = "Sử dụng";
            faList7.Value = "1";
            this.txtMa_gd.select = faList7;
            this.txtMa_gd.SelectedStyle = style15;
            this.txtMa_gd.Size = new System.Drawing.Size(187, 24);
            this.txtMa_gd.Style = style16;
            this.txtMa_gd.TabIndex = 198;
            this.txtMa_gd.Tag = "Master# AND status = \'{0}\'#";
            this.txtMa_gd.Text = "faCombo1";
            this.txtMa_gd.PropBag = resources.GetString("txtMa_gd.PropBag");
            // 
            // faLabel14
            // 
            this.faLabel14.AutoSize = true;
            this.faLabel14.Location = new System.Drawing.Point(6, 243);
            this.faLabel14.Name = "faLabel14";
            this.faLabel14.Size = new System.Drawing.Size(62, 15);
            this.faLabel14.TabIndex = 197;
            this.faLabel14.Tag = "#L=005#";
            this.faLabel14.Value = "Ma khach hang";
            // 
            // txtSo_ct
            // 
            this.txtSo_ct.AttachInGrid = false;
            this.txtSo_ct.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_ct.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSo_ct.Items = null;
            this.txtSo_ct.Location = new System.Drawing.Point(119, 46);
            this.txtSo_ct.MaxLength = 0;
            this.txtSo_ct.Name = "txtSo_ct";
            this.txtSo_ct.OldValue = null;
            // 
            // 
            // 
            this.txtSo_ct.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtSo_ct.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtSo_ct.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtSo_ct.Size = new System.Drawing.Size(90, 20);
            this.txtSo_ct.TabIndex = 0;
            this.txtSo_ct.Tag = "Master# AND so_ct LIKE \'%{0}%\'#";
            // 
            // faLabel11
            // 
            this.faLabel11.AutoSize = true;
            this.faLabel11.Location = new System.Drawing.Point(6, 49);
            this.faLabel11.Name = "faLabel11";
            this.faLabel11.Size = new System.Drawing.Size(62, 15);
            this.faLabel11.TabIndex = 196;
            this.faLabel11.Tag = "#L=006#";
            this.faLabel11.Value = "Tổ sản xuất";
            // 
            // lblTen_nvbh
            // 
            this.lblTen_nvbh.AutoSize = true;
            this.lblTen_nvbh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTen_nvbh.Location = new System.Drawing.Point(216, 217);
            this.lblTen_nvbh.Name = "lblTen_nvbh";
            this.lblTen_nvbh.Size = new System.Drawing.Size(74, 15);
            this.lblTen_nvbh.TabIndex = 194;
            this.lblTen_nvbh.Tag = null;
            this.lblTen_nvbh.Value = "faLabel11";
            // 
            // faGroupBox2
            // 
            this.faGroupBox2.Controls.Add(this.txtSo_ct_pr0);
            this.faGroupBox2.Controls.Add(this.faLabel8);
            this.faGroupBox2.Location = new System.Drawing.Point(6, 280);
            this.faGroupBox2.Name = "faGroupBox2";
            this.faGroupBox2.Size = new System.Drawing.Size(451, 96);
            this.faGroupBox2.TabIndex = 22;
            this.faGroupBox2.TabStop = false;
            // 
            // txtSo_ct_pr0
            // 
            this.txtSo_ct_pr0.AttachInGrid = false;
            this.txtSo_ct_pr0.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_ct_pr0.Items = null;
            this.txtSo_ct_pr0.Location = new System.Drawing.Point(120, 65);
            this.txtSo_ct_pr0.MaxLength = 0;
            this.txtSo_ct_pr0.Name = "txtSo_ct_pr0";
            this.txtSo_ct_pr0.OldValue = null;
            // 
            // 
            // 
            this.txtSo_ct_pr0.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            // 
            // 
            // 
            this.txtSo_ct_pr0.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.BeepOnError | C1.Win.C1Input.PreValidationInheritFlags.SelectOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.ClearOnError) 
            | C1.Win.C1Input.PreValidationInheritFlags.AutoNextCtrlOnError)));
            this.txtSo_ct_pr0.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.WildcardPattern;
            this.txtSo_ct_pr0.Size = new System.Drawing.Size(90, 20);
            this.txtSo_ct_pr0.TabIndex = 0;
            this.txtSo_ct_pr0.Tag = "Detail# AND so_ct_pr0 LIKE \'%{0}%\'#";
            // 
            // faLabel8
            // 
            this.faLabel8.AutoSize = true;
            this.faLabel8.Location = new System.Drawing.Point(6, 69);
            this.faLabel8.Name = "faLabel8";
            this.faLabel8.Size = new System.Drawing.Size(55, 15);
            this.faLabel8.TabIndex = 195;
            this.faLabel8.Tag = "#L=920#";
            this.faLabel8.Value = "Ma kho";
            // 
            // faGroupBox3
            // 
            this.faGroupBox3.Location = new System.Drawing.Point(6, 373);
            this.faGroupBox3.Name = "faGroupBox3";
            this.faGroupBox3.Size = new System.Drawing.Size(451, 42);
            this.faGroupBox3.TabIndex = 23;
            this.faGroupBox3.TabStop = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(16, 454);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(78, 24);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Tag = "#L=116#";
            this.cmdOk.Text = "&Nhan";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(100, 454);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 24);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Tag = "#L=117#";
            this.cmdCancel.Text = "&Huy";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(474, 488);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tabSearch);
            this.Name = "search";
            this.Text = "Tim kiem";
            this.Load += new System.EventHandler(this.search_Load);
            this.tabSearch.ResumeLayout(false);
            this.pageDk.ResumeLayout(false);
            this.pageDk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_dvcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Lct2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Lct1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_Ct2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_Ct1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_nvbh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Kho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Vt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoc_NSD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel9)).EndInit();
            this.faGroupBox1.ResumeLayout(false);
            this.faGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_gd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_nvbh)).EndInit();
            this.faGroupBox2.ResumeLayout(false);
            this.faGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_ct_pr0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel8)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
