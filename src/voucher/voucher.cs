/*
 * Builds a voucher entry form. Its load handler takes four detail grids from
 * voucherlib.voucherlib.ListGridDetails, puts each on its own tab page in the bounds of grpGrid,
 * and wires edit and row handlers to the first three. Most state sits in static members of
 * voucherlib.voucherlib and of this class, so the form, the library and the selection list all
 * read and write the same views, mode and header row. RetrieveItemsFromPR0 runs only in mode 'A'
 * or 'E'. It sets options on ProcessData and calls GetDataFromPrevious; when data comes back, it
 * keeps the list form open, hooks that form's events and calls ImportItem.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FA.Form;
using FA.Form.Control;
using smmenulib;
using FA.Global;
using solib;
using Processlib;

namespace voucher
{
    public partial class voucher : FAForm
    {
        #region User Designed Variables

        /// <summary>
        /// These import tables and views are static, so every instance of this form shares one
        /// copy. RetrieveItemsFromPR0 overwrites dvImp and dvImp1 on each successful call.
        /// </summary>
        public static DataSet dsImp;
        public static DataTable dtImp;
        public static DataTable dtImp1;
        public static DataTable dtListExists;
        public static DataView dvImp;
        public static DataView dvImp1;
        public static DataRowView drvImp;
        /// <summary>
        /// Each instance creates its own pair of grids when it is constructed, unlike the static
        /// lookup grid declared below.
        /// </summary>
        public FAGrid gridImport = new FAGrid();
        public FAGrid gridCharge = new FAGrid();

        public static FAGrid gridLooUp1;
        private LookUpLib luMa_kh2;
        private LookUpLib LuMa_tt;
        /// <summary>
        /// Holds the list form opened by GetDataFromPrevious so later handlers can reach it. Being
        /// static, it refers to whichever list was opened last.
        /// </summary>
        public  static frmList formMain;
        public static DateTime ngay_ct_loc;
        public static DateTime ngay_ct_loc2;
        public static VoucherDefault df;
        private DataView _dvPRItemsRequimentList;
        #endregion

        #region Controls

        /// <summary>
        /// Controls on the form. The design code places and names them, and voucher_Load fills them
        /// and binds them through voucherlib.
        /// </summary>
        private FATabControl tabCt;
        private System.Windows.Forms.TabPage tabPageCt;


        private FAGroupBox grpGrid;
        private System.Windows.Forms.TabPage tabPageCp;

        private FATabControl tabPh;
        private System.Windows.Forms.TabPage tabpagePh_page0;
        private System.Windows.Forms.TabPage tabpagePh_page2;
        private System.Windows.Forms.TabPage tabpagePh_page1;

        public FATextBox txtMa_Kh;
        private FALabel faLabel7;
        private FALabel faLabel8;
        private FALabel faLabel9;
        private FATextBox txtOng_Ba;
        private FATextBox txtDia_chi;
        private FALabel txtTen_Kh0;
        private FATextBoxPadL txtSo_Ct;
        private FALabel faLabel1;
        private FALabel faLabel2;
        private FADateTime txtNgay_Lct;
        private FALabel faLabel3;
        private FADateTime txtNgay_Ct;
        private FALabel faLabel4;
        private FATextBox txtMa_Nt;
        private FANumericTyGia txtTy_Gia;
        private FALabel faLabel5;
        private FACombo txtStatus;
        private FALabel faLabel6;
        private FACombo cboAction;
        private FALabel faLabel27;
        private FADateTime txtNgay_tt_ck;
        private FALabel faLabel26;
        private FANumericHeSo txtPt_tt_ck;
        private FATextBox txtMa_tt;
        private FALabel faLabel23;
        private FATextBox txtMa_So_Thue2;
        private FALabel faLabel22;
        private FATextBox txtMa_kh2;
        private FALabel faLabel10;
        private FATextBox txtOng_ba2;
        private FALabel txtTen_kh20;
        private FALabel faLabel20;
        private FALabel faLabel11;
        private FATextBox txtDia_chi2;
        private FATextBox txtMa_kho;
        private FALabel faLabel33;
        private FALabel faLabel32;
        private FADateTime txtNgay_hua_nh;
        private FATextBox txtMa_htvc;
        private FALabel faLabel31;

        private FATextBox txtOng_ba3;
        private FALabel faLabel29;
        private FALabel faLabel30;
        private FATextBox txtDia_chi3;
        private FADateTimeFormula txtThoi_gian_ch;
        private FALabel faLabel13;
        private FALabel faLabel34;
        private FADateTime txtNgay_de_nghi_nh;
        private FALabel faLabel15;
        private FALabel faLabel17;
        private FALabel txtTen_bp;
        public FATextBox txtMa_bp;
        private FALabel faLabel18;
        private FACheckBox txtVc_yn;

        private FALabel lblTen_loai_vc;
        public FATextBox txtMa_Loai_Vc;
        private FALabel faLabel19;

        private FALabel faLabel21;
        private FATextBox txtDien_thoai;
        private FALabel lblSo_km;
        private FANumericSoLuong txtSo_km;
        private FADateTime txtGio_nh;
        private FALabel faLabel37;
        public FATextBoxPadL txtSo_phieu_yc;
        private FALabel faLabel36;

        private FALabel faLabel41;
        private FANumericSoLuong txtSo_chuyen;
        private FALabel txtTen_gd;
        public FANumeric txtMa_Gd;
        private FALabel faLabel40;
        private System.Windows.Forms.TabPage tabPageCk;


        public FATextBox txtMa_huyen;
        private FALabel faLabel60;
        public FATextBox txtMa_tinh;
        private FALabel faLabel59;

        private FALabel faLabel44;
        private FATextBox txtDien_Giai;
        private FANumericHeSo faNumericHeSo2;
        private FANumericHeSo faNumericHeSo1;
        private FANumericSoLuong txtPt_Ck_Hd;
        private FANumericSoLuong txtPt_Thue_Nk;
        private FANumericSoLuong txtPt_Thue_Gt;
        private FALabel faLabel42;
        private FANumericTien txtT_ck;
        private FANumericTienNt txtT_ck_nt;
        private FANumericTien txtT_thue;
        private FANumericTienNt txtT_thue_nt;
        private FALabel faLabel39;
        private FANumericTien txtT_nk;
        private FANumericTienNt txtT_nk_nt;
        private FALabel faLabel38;

        private FANumericTien txtT_Cp;
        private FANumericTienNt txtT_Cp_Nt;
        private FALabel faLabel16;
        private FALabel faLabel14;
        private FALabel faLabel12;
        private FANumericSoLuong txtT_So_Luong;
        private FANumericTien txtT_Tt;
        private FANumericTienNt txtT_Tt_Nt;
        private FANumericTien txtT_Tien0;
        private FANumericTienNt txtT_Tien_Nt0;
        private FACheckBox txtLoai_gia;
        private FACheckBox txtCach_tinh_thue;
        private FACheckBox txtHide_col_yn;
        private FACombo txtMa_bang_gia;
        private FALabel faLabel35;
        private FANumericTienNt txtT_tien_mua_nt;
        private FANumericTien txtT_tien_mua;
        private FALabel faLabel43;
        public FATextBox txtMa_dvcs;
        public FATextBox txtMa_dvcs_ban;
        private FALabel faLabel45;
        private FACheckBox txtCach_tinh_ck;
        public FALabel txtTen_tt;

        public FADateTime txtNgay_Nh;
        private FALabel faLabel24;
        private FALabel txtTen_nvbh;
        public FATextBox txtMa_nvbh;

        private System.Windows.Forms.TabPage tabPageLGH;
        private FALabel faLabel46;
        private FATextBox txtGhi_chu_duyet;
        private FALabel faLabel25;
        private FADateTime txtNgay_tt;
        private FALabel txtTen_httt;
        private FATextBox txtMa_httt;
        private FALabel faLabel28;
        private FALabel faLabel47;
        private FATextBox txtDk_thuong_mai;
        private FALabel faLabel48;
        private FATextBox txtLy_do_dong;
        private FATextBox txtThoi_han_tt;
        private FALabel faLabel49;
        private System.Windows.Forms.TabPage tabPage1;
        private FATextBox txtGhi_chu;
        private FALabel faLabel72;
        private System.Windows.Forms.TabPage tabPage2;
        private FATextBox txtGhi_chu_ncc;
        private FALabel faLabel50;
        private FATextBox txtDk_tt;
        private FALabel faLabel51;
        private FATextBox txtPartial_shipment;
        private FALabel faLabel54;
        private FATextBox txtTransportation;
        private FALabel faLabel53;
        private System.Windows.Forms.TabPage tabPage3;
        private FATextBox txtGhi_chu3;
        private FALabel faLabel52;
        private FATextBox txtRepresentative;
        private FALabel faLabel62;
        private FATextBox txtAccount_NO;
        private FALabel faLabel61;
        private FATextBox txtBank_information1;
        private FALabel faLabel58;
        private FATextBox txtBank_information;
        private FALabel faLabel57;
        private FATextBox txtPort_of_destination;
        private FALabel faLabel56;
        private FATextBox txtPort_of_loading;
        private FALabel faLabel55;
        private System.Windows.Forms.TabPage tabPage4;
        private FATextBox txtGhi_chu_noi_dia;
        private FALabel faLabel63;
        private FALabel faLabel64;
        private FATextBox txtBen_thu_ba;
        private FALabel faLabel65;
        private FATextBox txtBen_thu_ba_tv;
        private FATextBox txtGhi_chu3_tv;
        private FALabel faLabel66;
        private System.Windows.Forms.TabPage tabPage5;
        private FATextBox txtNg_dai_dien;
        private FALabel faLabel68;
        private FATextBox txtSo_tk;
        private FALabel faLabel69;
        private FATextBox txtTt_ngan_hang1;
        private FALabel faLabel70;
        private FATextBox txtTt_ngan_hang;
        private FALabel faLabel71;
        private FATextBox txtCang_dich;
        private FALabel faLabel73;
        private FATextBox txtCang_xep_hang;
        private FALabel faLabel74;
        private FATextBox txtGiao_hang_tung_phan;
        private FALabel faLabel75;
        private FATextBox txtVan_chuyen;
        private FALabel faLabel76;
        private FATextBox txtPhuong_thuc_thanh_toan;
        private FALabel faLabel77;
        private FALabel faLabel67;
        private FATextBox txtGhi_chu1;
        private FAButton btnLay;
        #endregion Controls


       

        /// <summary>
        /// Initialize forms
        /// </summary>
        public voucher()
        {
            // When MainApp.IsInitComponent is true, the constructor skips InitializeComponent, so
            // the control fields stay null until something else creates them.
            if (!MainApp.IsInitComponent)
                InitializeComponent();
        }

        #region Components

        /// <summary>
        /// Follows the usual designer container pattern and stays null unless the design code
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Main

        /// <summary>
        /// The order of steps matters. Combos, currency and dates are set up first, then the grids
        /// are placed, then bindings are set, then handlers are attached, and only after that is
        /// FinishedLoad set.
        /// </summary>
        private void voucher_Load(object sender, EventArgs e)
        {
            // The voucherlib helpers fill the status combo, the action combo, the currency and
            // rate pair and the two date boxes on this form.
            voucherlib.voucherlib.frmVoucher_Init_Status(txtStatus);

            //Init Action
            voucherlib.voucherlib.frmVoucher_Init_Actions(cboAction);

            // FC
            voucherlib.voucherlib.frmVoucher_InitFC(txtMa_Nt, txtTy_Gia);

           

            // The date boxes are passed as a pair, so the helper can set both from one default.
            voucherlib.voucherlib.frmVoucher_InitDateVoucher(txtNgay_Lct, txtNgay_Ct);
           


            // Setting grdCt:
            voucherlib.voucherlib.ListGridDetails[0].Name = "grdCtDkList";
            // Grid 0 is added to tabPageCt. Adding it to a page's Controls moves it there from any
            // earlier parent, because a control can have only one parent.
            tabPageCt.Controls.Add(voucherlib.voucherlib.ListGridDetails[0]);
            // grpGrid only supplies a position and size. Each grid copies its Top, Left, Height
            // and Width, so all four grids take the same rectangle on their own pages.
            voucherlib.voucherlib.ListGridDetails[0].Top = grpGrid.Top;
            voucherlib.voucherlib.ListGridDetails[0].Left = grpGrid.Left;
            voucherlib.voucherlib.ListGridDetails[0].Height = grpGrid.Height;
            voucherlib.voucherlib.ListGridDetails[0].Width = grpGrid.Width;
            // Anchoring on all four sides makes the grid grow and shrink with its tab page after
            // this first sizing.
            voucherlib.voucherlib.ListGridDetails[0].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // BringToFront puts the grid above grpGrid and any other control on the page that
            // shares the same rectangle.
            voucherlib.voucherlib.ListGridDetails[0].BringToFront();
            // Setting grdCp:
            voucherlib.voucherlib.ListGridDetails[1].Name = "grdCpList";
            // Grid 1 goes on tabPageCp, using the same bounds and anchoring as grid 0.
            tabPageCp.Controls.Add(voucherlib.voucherlib.ListGridDetails[1]);
            voucherlib.voucherlib.ListGridDetails[1].Top = grpGrid.Top;
            voucherlib.voucherlib.ListGridDetails[1].Left = grpGrid.Left;
            voucherlib.voucherlib.ListGridDetails[1].Height = grpGrid.Height;
            voucherlib.voucherlib.ListGridDetails[1].Width = grpGrid.Width;
            voucherlib.voucherlib.ListGridDetails[1].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            voucherlib.voucherlib.ListGridDetails[1].BringToFront();
            // Setting grdCk:
            voucherlib.voucherlib.ListGridDetails[2].Name = "grdCkList";
            // Grid 2 goes on tabPageCk with the same layout.
            tabPageCk.Controls.Add(voucherlib.voucherlib.ListGridDetails[2]);
            voucherlib.voucherlib.ListGridDetails[2].Top = grpGrid.Top;
            voucherlib.voucherlib.ListGridDetails[2].Left = grpGrid.Left;
            voucherlib.voucherlib.ListGridDetails[2].Height = grpGrid.Height;
            voucherlib.voucherlib.ListGridDetails[2].Width = grpGrid.Width;
            voucherlib.voucherlib.ListGridDetails[2].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            voucherlib.voucherlib.ListGridDetails[2].BringToFront();

            // Setting grdNh:
            voucherlib.voucherlib.ListGridDetails[3].Name = "grdNhList";
            // Grid 3 goes on tabPageLGH. Unlike grids 0 to 2, no edit or row event handlers are
            // attached to it below.
            tabPageLGH.Controls.Add(voucherlib.voucherlib.ListGridDetails[3]);
            voucherlib.voucherlib.ListGridDetails[3].Top = grpGrid.Top;
            voucherlib.voucherlib.ListGridDetails[3].Left = grpGrid.Left;
            voucherlib.voucherlib.ListGridDetails[3].Height = grpGrid.Height;
            voucherlib.voucherlib.ListGridDetails[3].Width = grpGrid.Width;
            voucherlib.voucherlib.ListGridDetails[3].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            voucherlib.voucherlib.ListGridDetails[3].BringToFront();

            // Set Databindings
            voucherlib.voucherlib.SetDBindings();
            // Calls the header position handler directly with null sender and args, so the
            // controls show the current header row at once without waiting for a position change.
            // The handler therefore has to accept nulls.
            voucherlib.voucherlib.cmPh_PositionChanged(null, null);

            // wire up grdCt event handlers
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(GridCt_AfterEdit);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(GridCt_AfterAddRow);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).AfterDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(GridCt_AfterDeleteRow);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).BeforeDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(GridCt_BeforeDeleteRow);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(GridCt_BeforeEdit);
            // Double-click on grid 0 goes to GridCt_Click. The edit, add-row and delete-row events
            // are cast to C1FlexGridBase because those events are declared there.
            voucherlib.voucherlib.ListGridDetails[0].DoubleClick += new System.EventHandler(GridCt_Click);

            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[1]).AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(GridCp_AfterEdit);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[1]).AfterDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(GridCp_AfterDeleteRow);
           
            
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[2]).AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(GridCk_AfterEdit);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[2]).AfterDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(GridCk_AfterDeleteRow);

            // Context menu:
            System.Windows.Forms.ContextMenu mnuGrdCp = new System.Windows.Forms.ContextMenu();
            // The captions come from message keys "203" and "204". F3 runs EditAllocatedCharge and
            // F9 runs AllocateCharge, and the shortcuts work while grid 1 has focus.
            System.Windows.Forms.MenuItem menuItem1 = new System.Windows.Forms.MenuItem(FA.Global.Message.Str("203"),
                                                new System.EventHandler(EditAllocatedCharge), Shortcut.F3);
            System.Windows.Forms.MenuItem menuItem2 = new System.Windows.Forms.MenuItem(FA.Global.Message.Str("204"),
                                                new System.EventHandler(AllocateCharge), Shortcut.F9);

            // The "-" item between the two entries is drawn as a separator line, not as a
            // clickable item.
            mnuGrdCp.MenuItems.Add(menuItem1);
            mnuGrdCp.MenuItems.Add(new MenuItem("-"));
            mnuGrdCp.MenuItems.Add(menuItem2);
            // Only grid 1 gets this context menu. The other grids keep whatever menu they already
            // had.
            voucherlib.voucherlib.ListGridDetails[1].ContextMenu = mnuGrdCp;

            // MenuLib is built on voucherlib.voucherlib.frmVoucher, not on this instance, and
            // AddMenuToForm attaches its menu to that form.
            MenuLib mnuTT = new MenuLib(voucherlib.voucherlib.frmVoucher, Public.SysID);
            mnuTT.AddMenuToForm();

            // Selecting each tab page in turn makes WinForms show every page once, so the controls
            // on pages the user has not opened yet are created and their bindings can fill. Index
            // 0 is then selected again so the form opens on the first page.
            foreach (TabPage tabPage in tabCt.TabPages)
            {
                tabCt.SelectedTab = tabPage;
            }
            tabCt.SelectedIndex = 0;
            foreach (TabPage tabPage in tabPh.TabPages)
            {
                tabPh.SelectedTab = tabPage;
            }
            tabPh.SelectedIndex = 0;

            // FinishedLoad is set only after layout, bindings and handlers are in place.
            // Init_cboPoPrice runs after it, so that call sees the flag as already true.
            voucherlib.voucherlib.FinishedLoad = true;
            Init_cboPoPrice(txtMa_bang_gia);
        }

        #endregion Main

        /// <summary>
        /// A static marker that RetrieveItemsFromPR0 sets to 1 before it fetches rows, so code that
        /// runs later can tell where the imported rows came from.
        /// </summary>
        public static int get_data_from;
        /// <summary>
        /// Opens a selection list of earlier vouchers and imports the rows the user picks into this
        /// voucher.
        /// </summary>
        public void RetrieveItemsFromPR0()
        {
            // Returns at once in any mode other than 'A' or 'E'. For example, a view mode leaves
            // ProcessData and the views untouched.
            if (voucherlib.voucherlib.M_MODE != 'A' && voucherlib.voucherlib.M_MODE != 'E') return;

            // This is set before the fetch, so it stays 1 even when the fetch returns nothing.
            get_data_from = 1;
            // These options are assigned through the ProcessData type name, so they are shared
            // static settings. Each call sets all of them again before GetDataFromPrevious, which
            // keeps values left over from other callers from taking effect.
            ProcessData.List2Browse = true;
            ProcessData.SysID = Public.SysID;
            ProcessData.Gridid = "ctycmh";
            ProcessData.MultiSelect = true;
            ProcessData.AutoSelectCt = true;
            ProcessData.Ma_Kh_Visible = false; //Không lấy thông tin khách hàng từ form trước.
            // Both bounds of the default date range come from the current header's ngay_ct. A
            // voucher dated on one day therefore opens the list filtered to that single day, and
            // the user can widen it because FormFilter is true.
            ProcessData.DfDFrom = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
            ProcessData.DfDTo = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
            ProcessData.FormFilter = true;

            // Passes the source and target table names, their status and row conditions, the
            // quantity columns, the link columns written back to the detail rows, the extra column
            // and join, and the field list that is read.
            ProcessData.GetDataFromPrevious(5, "ph91", "ct91", "status NOT IN ('0','1','5')", "app_yn_i = 1", "sl_duyet",
                                            "ph94", "ct94", "status <> '0'", "1=1", "so_luong", "stt_rec_pr0", "ln_pr0",
                                            "so_ct_pr0",
                                                "ten_md", "LEFT JOIN dmmd b ON a.ma_md = b.ma_md",
                                                "b.muc_dich_sd, b.dien_giai, b.dvt1, b.so_luong1,b.so_ct_dhb,b.gia,b.gia_nt,b.dau_tuan,b.po_khsx",
                                                 "LEFT JOIN ct91 b ON a.stt_rec = b.stt_rec AND a.ln = b.ln");
            // A null dsImp means no data was returned, so nothing is hooked and nothing is
            // imported.
            if (ProcessData.dsImp != null)
            {
                // Copies the views returned by ProcessData into this class's static fields, and
                // ImportItem and the list handlers use these copies.
                dvImp = ProcessData.dvImp;
                dvImp1 = ProcessData.dvImp1;
                // The list stays open, with the handlers that tick, show, import and close.
                formMain = frmList.FormList;
                // The grid events go to this form: key-up, mouse click and row or column change on
                // the list grid call grdKeyup, grdMouseClick and cm_PositionChanged.
                formMain.grdLookUp.KeyUp += grdKeyup;
                formMain.grdLookUp.MouseClick += grdMouseClick;
                formMain.grdLookUp.RowColChange += cm_PositionChanged;
                // Every item in the list form's menu gets Main_mnuItems_Click, and toolbar clicks
                // go to Main_tbFile_ButtonClick.
                foreach (MenuItem item in formMain.mnuItems.MenuItems) item.Click += Main_mnuItems_Click;
                formMain.tbFile.ButtonClick += Main_tbFile_ButtonClick;
                // ImportItem runs only after the views are copied and the handlers are attached,
                // so the first import works on the data just returned.
                ImportItem();
            }
        }
            
      
       
    }
}
