namespace voucher
{
    public partial class voucher : FA.Form.Control.FAForm
    {

        private void InitializeComponent()
        {



            this.tabCt = new FA.Form.Control.FATabControl();
            this.tabPageCt = new System.Windows.Forms.TabPage();
            this.grpGrid = new FA.Form.Control.FAGroupBox();
            this.tabPageCp = new System.Windows.Forms.TabPage();
            this.tabPageCk = new System.Windows.Forms.TabPage();
            this.tabPageLGH = new System.Windows.Forms.TabPage();


            this.txtMa_kh2 = new FA.Form.Control.FATextBox();
            this.txtDia_chi2 = new FA.Form.Control.FATextBox();
            this.faLabel11 = new FA.Form.Control.FALabel();
            this.faLabel20 = new FA.Form.Control.FALabel();
            this.txtTen_kh20 = new FA.Form.Control.FALabel();
            this.txtOng_ba2 = new FA.Form.Control.FATextBox();
            this.faLabel10 = new FA.Form.Control.FALabel();
            this.faLabel22 = new FA.Form.Control.FALabel();
            this.txtMa_So_Thue2 = new FA.Form.Control.FATextBox();
            this.tabPh = new FA.Form.Control.FATabControl();
            this.tabpagePh_page0 = new System.Windows.Forms.TabPage();
            this.faLabel48 = new FA.Form.Control.FALabel();
            this.txtLy_do_dong = new FA.Form.Control.FATextBox();
            this.faLabel46 = new FA.Form.Control.FALabel();
            this.txtGhi_chu_duyet = new FA.Form.Control.FATextBox();
            this.txtMa_dvcs_ban = new FA.Form.Control.FATextBox();
            this.faLabel45 = new FA.Form.Control.FALabel();
            this.faLabel43 = new FA.Form.Control.FALabel();
            this.txtMa_dvcs = new FA.Form.Control.FATextBox();
            this.faLabel44 = new FA.Form.Control.FALabel();
            this.txtDien_Giai = new FA.Form.Control.FATextBox();
            this.txtTen_gd = new FA.Form.Control.FALabel();
            this.txtMa_Gd = new FA.Form.Control.FANumeric();
            this.faLabel40 = new FA.Form.Control.FALabel();
            this.faLabel21 = new FA.Form.Control.FALabel();
            this.txtDien_thoai = new FA.Form.Control.FATextBox();
            this.faLabel17 = new FA.Form.Control.FALabel();
            this.txtTen_bp = new FA.Form.Control.FALabel();
            this.txtMa_bp = new FA.Form.Control.FATextBox();
            this.txtMa_Kh = new FA.Form.Control.FATextBox();
            this.faLabel24 = new FA.Form.Control.FALabel();
            this.faLabel7 = new FA.Form.Control.FALabel();
            this.txtTen_nvbh = new FA.Form.Control.FALabel();
            this.faLabel8 = new FA.Form.Control.FALabel();
            this.txtMa_nvbh = new FA.Form.Control.FATextBox();
            this.faLabel9 = new FA.Form.Control.FALabel();
            this.txtOng_Ba = new FA.Form.Control.FATextBox();
            this.txtDia_chi = new FA.Form.Control.FATextBox();
            this.txtTen_Kh0 = new FA.Form.Control.FALabel();
            this.txtSo_Ct = new FA.Form.Control.FATextBoxPadL();
            this.faLabel1 = new FA.Form.Control.FALabel();
            this.faLabel2 = new FA.Form.Control.FALabel();
            this.txtNgay_Lct = new FA.Form.Control.FADateTime();
            this.faLabel3 = new FA.Form.Control.FALabel();
            this.txtNgay_Ct = new FA.Form.Control.FADateTime();
            this.faLabel4 = new FA.Form.Control.FALabel();
            this.txtMa_Nt = new FA.Form.Control.FATextBox();
            this.txtTy_Gia = new FA.Form.Control.FANumericTyGia();
            this.faLabel5 = new FA.Form.Control.FALabel();
            this.txtStatus = new FA.Form.Control.FACombo();
            this.faLabel6 = new FA.Form.Control.FALabel();
            this.cboAction = new FA.Form.Control.FACombo();
            this.tabpagePh_page1 = new System.Windows.Forms.TabPage();
            this.txtTen_tt = new FA.Form.Control.FALabel();
            this.faLabel27 = new FA.Form.Control.FALabel();
            this.txtNgay_tt_ck = new FA.Form.Control.FADateTime();
            this.faLabel26 = new FA.Form.Control.FALabel();
            this.txtPt_tt_ck = new FA.Form.Control.FANumericHeSo();
            this.txtMa_tt = new FA.Form.Control.FATextBox();
            this.faLabel23 = new FA.Form.Control.FALabel();
            this.tabpagePh_page2 = new System.Windows.Forms.TabPage();
            this.btnLay = new FA.Form.Control.FAButton();
            this.txtRepresentative = new FA.Form.Control.FATextBox();
            this.faLabel62 = new FA.Form.Control.FALabel();
            this.txtAccount_NO = new FA.Form.Control.FATextBox();
            this.faLabel61 = new FA.Form.Control.FALabel();
            this.txtBank_information1 = new FA.Form.Control.FATextBox();
            this.faLabel58 = new FA.Form.Control.FALabel();
            this.txtBank_information = new FA.Form.Control.FATextBox();
            this.faLabel57 = new FA.Form.Control.FALabel();
            this.txtPort_of_destination = new FA.Form.Control.FATextBox();
            this.faLabel56 = new FA.Form.Control.FALabel();
            this.txtPort_of_loading = new FA.Form.Control.FATextBox();
            this.faLabel55 = new FA.Form.Control.FALabel();
            this.txtPartial_shipment = new FA.Form.Control.FATextBox();
            this.faLabel54 = new FA.Form.Control.FALabel();
            this.txtTransportation = new FA.Form.Control.FATextBox();
            this.faLabel53 = new FA.Form.Control.FALabel();
            this.txtDk_tt = new FA.Form.Control.FATextBox();
            this.faLabel51 = new FA.Form.Control.FALabel();
            this.txtThoi_han_tt = new FA.Form.Control.FATextBox();
            this.faLabel49 = new FA.Form.Control.FALabel();
            this.txtTen_httt = new FA.Form.Control.FALabel();
            this.txtMa_httt = new FA.Form.Control.FATextBox();
            this.faLabel28 = new FA.Form.Control.FALabel();
            this.faLabel47 = new FA.Form.Control.FALabel();
            this.txtDk_thuong_mai = new FA.Form.Control.FATextBox();
            this.faLabel25 = new FA.Form.Control.FALabel();
            this.txtNgay_tt = new FA.Form.Control.FADateTime();
            this.txtMa_huyen = new FA.Form.Control.FATextBox();
            this.faLabel60 = new FA.Form.Control.FALabel();
            this.txtMa_tinh = new FA.Form.Control.FATextBox();
            this.faLabel59 = new FA.Form.Control.FALabel();
            this.faLabel41 = new FA.Form.Control.FALabel();
            this.txtSo_chuyen = new FA.Form.Control.FANumericSoLuong();
            this.txtSo_phieu_yc = new FA.Form.Control.FATextBoxPadL();
            this.faLabel36 = new FA.Form.Control.FALabel();
            this.txtGio_nh = new FA.Form.Control.FADateTime();
            this.faLabel37 = new FA.Form.Control.FALabel();
            this.lblSo_km = new FA.Form.Control.FALabel();
            this.txtSo_km = new FA.Form.Control.FANumericSoLuong();
            this.lblTen_loai_vc = new FA.Form.Control.FALabel();
            this.txtMa_Loai_Vc = new FA.Form.Control.FATextBox();
            this.faLabel19 = new FA.Form.Control.FALabel();
            this.faLabel18 = new FA.Form.Control.FALabel();
            this.txtVc_yn = new FA.Form.Control.FACheckBox();
            this.faLabel15 = new FA.Form.Control.FALabel();
            this.txtNgay_Nh = new FA.Form.Control.FADateTime();
            this.txtThoi_gian_ch = new FA.Form.Control.FADateTimeFormula();
            this.faLabel13 = new FA.Form.Control.FALabel();
            this.faLabel34 = new FA.Form.Control.FALabel();
            this.txtNgay_de_nghi_nh = new FA.Form.Control.FADateTime();
            this.faLabel32 = new FA.Form.Control.FALabel();
            this.txtNgay_hua_nh = new FA.Form.Control.FADateTime();
            this.txtMa_htvc = new FA.Form.Control.FATextBox();
            this.faLabel31 = new FA.Form.Control.FALabel();
            this.txtOng_ba3 = new FA.Form.Control.FATextBox();
            this.faLabel29 = new FA.Form.Control.FALabel();
            this.faLabel30 = new FA.Form.Control.FALabel();
            this.txtDia_chi3 = new FA.Form.Control.FATextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.faLabel67 = new FA.Form.Control.FALabel();
            this.txtGhi_chu1 = new FA.Form.Control.FATextBox();
            this.txtGhi_chu = new FA.Form.Control.FATextBox();
            this.faLabel72 = new FA.Form.Control.FALabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtGhi_chu_ncc = new FA.Form.Control.FATextBox();
            this.faLabel50 = new FA.Form.Control.FALabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.faLabel65 = new FA.Form.Control.FALabel();
            this.txtBen_thu_ba_tv = new FA.Form.Control.FATextBox();
            this.txtGhi_chu3_tv = new FA.Form.Control.FATextBox();
            this.faLabel66 = new FA.Form.Control.FALabel();
            this.faLabel64 = new FA.Form.Control.FALabel();
            this.txtBen_thu_ba = new FA.Form.Control.FATextBox();
            this.txtGhi_chu3 = new FA.Form.Control.FATextBox();
            this.faLabel52 = new FA.Form.Control.FALabel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtGhi_chu_noi_dia = new FA.Form.Control.FATextBox();
            this.faLabel63 = new FA.Form.Control.FALabel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtNg_dai_dien = new FA.Form.Control.FATextBox();
            this.faLabel68 = new FA.Form.Control.FALabel();
            this.txtSo_tk = new FA.Form.Control.FATextBox();
            this.faLabel69 = new FA.Form.Control.FALabel();
            this.txtTt_ngan_hang1 = new FA.Form.Control.FATextBox();
            this.faLabel70 = new FA.Form.Control.FALabel();
            this.txtTt_ngan_hang = new FA.Form.Control.FATextBox();
            this.faLabel71 = new FA.Form.Control.FALabel();
            this.txtCang_dich = new FA.Form.Control.FATextBox();
            this.faLabel73 = new FA.Form.Control.FALabel();
            this.txtCang_xep_hang = new FA.Form.Control.FATextBox();
            this.faLabel74 = new FA.Form.Control.FALabel();
            this.txtGiao_hang_tung_phan = new FA.Form.Control.FATextBox();
            this.faLabel75 = new FA.Form.Control.FALabel();
            this.txtVan_chuyen = new FA.Form.Control.FATextBox();
            this.faLabel76 = new FA.Form.Control.FALabel();
            this.txtPhuong_thuc_thanh_toan = new FA.Form.Control.FATextBox();
            this.faLabel77 = new FA.Form.Control.FALabel();
            this.faLabel35 = new FA.Form.Control.FALabel();
            this.txtT_tien_mua_nt = new FA.Form.Control.FANumericTienNt();
            this.txtT_tien_mua = new FA.Form.Control.FANumericTien();
            this.faNumericHeSo2 = new FA.Form.Control.FANumericHeSo();
            this.faNumericHeSo1 = new FA.Form.Control.FANumericHeSo();
            this.txtPt_Ck_Hd = new FA.Form.Control.FANumericSoLuong();
            this.txtPt_Thue_Nk = new FA.Form.Control.FANumericSoLuong();
            this.txtPt_Thue_Gt = new FA.Form.Control.FANumericSoLuong();
            this.faLabel42 = new FA.Form.Control.FALabel();
            this.txtT_ck = new FA.Form.Control.FANumericTien();
            this.txtT_ck_nt = new FA.Form.Control.FANumericTienNt();
            this.txtT_thue = new FA.Form.Control.FANumericTien();
            this.txtT_thue_nt = new FA.Form.Control.FANumericTienNt();
            this.faLabel39 = new FA.Form.Control.FALabel();
            this.txtT_nk = new FA.Form.Control.FANumericTien();
            this.txtT_nk_nt = new FA.Form.Control.FANumericTienNt();
            this.faLabel38 = new FA.Form.Control.FALabel();
            this.txtT_Cp = new FA.Form.Control.FANumericTien();
            this.txtT_Cp_Nt = new FA.Form.Control.FANumericTienNt();
            this.faLabel16 = new FA.Form.Control.FALabel();
            this.faLabel14 = new FA.Form.Control.FALabel();
            this.faLabel12 = new FA.Form.Control.FALabel();
            this.txtT_So_Luong = new FA.Form.Control.FANumericSoLuong();
            this.txtT_Tt = new FA.Form.Control.FANumericTien();
            this.txtT_Tt_Nt = new FA.Form.Control.FANumericTienNt();
            this.txtT_Tien0 = new FA.Form.Control.FANumericTien();
            this.txtT_Tien_Nt0 = new FA.Form.Control.FANumericTienNt();
            this.txtMa_kho = new FA.Form.Control.FATextBox();
            this.faLabel33 = new FA.Form.Control.FALabel();
            this.txtLoai_gia = new FA.Form.Control.FACheckBox();
            this.txtCach_tinh_thue = new FA.Form.Control.FACheckBox();
            this.txtHide_col_yn = new FA.Form.Control.FACheckBox();
            this.txtMa_bang_gia = new FA.Form.Control.FACombo();
            this.txtCach_tinh_ck = new FA.Form.Control.FACheckBox();

            this.tabCt.SuspendLayout();
            this.tabPageCt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_kh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDia_chi2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_kh20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOng_ba2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_So_Thue2)).BeginInit();
            this.tabPh.SuspendLayout();
            this.tabpagePh_page0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLy_do_dong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu_duyet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs_ban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDien_Giai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_gd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Gd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDien_thoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_nvbh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_nvbh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOng_Ba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDia_chi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_Kh0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_Ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Lct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTy_Gia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAction)).BeginInit();
            this.tabpagePh_page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_tt_ck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPt_tt_ck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel23)).BeginInit();
            this.tabpagePh_page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepresentative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBank_information1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBank_information)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort_of_destination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort_of_loading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartial_shipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDk_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThoi_han_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen_httt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_httt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDk_thuong_mai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_chuyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_phieu_yc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSo_km)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_km)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_loai_vc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_Loai_Vc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThoi_gian_ch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_de_nghi_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_hua_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_htvc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOng_ba3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDia_chi3)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel72)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu_ncc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel50)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBen_thu_ba_tv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu3_tv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBen_thu_ba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel52)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhi_chu_noi_dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel63)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNg_dai_dien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_tk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTt_ngan_hang1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTt_ngan_hang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCang_dich)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCang_xep_hang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiao_hang_tung_phan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVan_chuyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuong_thuc_thanh_toan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_tien_mua_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_tien_mua)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faNumericHeSo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faNumericHeSo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPt_Ck_Hd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPt_Thue_Nk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPt_Thue_Gt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_ck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_ck_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_thue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_thue_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_nk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_nk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Cp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Cp_Nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_So_Luong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tt_Nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tien0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT_Tien_Nt0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_kho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_bang_gia)).BeginInit();
            this.SuspendLayout();



            // 
            // tabCt
            // 
            this.tabCt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCt.Controls.Add(this.tabPageCt);
            this.tabCt.Controls.Add(this.tabPageCp);
            this.tabCt.Controls.Add(this.tabPageCk);
            this.tabCt.Controls.Add(this.tabPageLGH);
            this.tabCt.Location = new System.Drawing.Point(5, 293);
            this.tabCt.Name = "tabCt";
            this.tabCt.SelectedIndex = 0;
            this.tabCt.Size = new System.Drawing.Size(1070, 213);
            this.tabCt.TabIndex = 5;
            // 
            // tabPageCt
            // 
            this.tabPageCt.Controls.Add(this.grpGrid);
            this.tabPageCt.Location = new System.Drawing.Point(4, 22);
            this.tabPageCt.Name = "tabPageCt";
            this.tabPageCt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCt.Size = new System.Drawing.Size(1062, 187);
            this.tabPageCt.TabIndex = 0;
            this.tabPageCt.Tag = "#L=016#";
            this.tabPageCt.Text = "Chi tiet";
            this.tabPageCt.UseVisualStyleBackColor = true;
            // 
            // grpGrid
            // 
            this.grpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGrid.Location = new System.Drawing.Point(3, 3);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Size = new System.Drawing.Size(1056, 181);
            this.grpGrid.TabIndex = 0;
            this.grpGrid.TabStop = false;
            this.grpGrid.Tag = "";
            // 
            // tabPageCp
            // 
            this.tabPageCp.Location = new System.Drawing.Point(4, 22);
            this.tabPageCp.Name = "tabPageCp";
            this.tabPageCp.Size = new System.Drawing.Size(1062, 187);
            this.tabPageCp.TabIndex = 2;
            this.tabPageCp.Tag = "#L=701#";
            this.tabPageCp.Text = "Chi phi";
            this.tabPageCp.UseVisualStyleBackColor = true;
            // 
            // tabPageCk
            // 
            this.tabPageCk.Location = new System.Drawing.Point(4, 22);
            this.tabPageCk.Name = "tabPageCk";
            this.tabPageCk.Size = new System.Drawing.Size(1062, 187);
            this.tabPageCk.TabIndex = 3;
            this.tabPageCk.Tag = "#L=905#";
            this.tabPageCk.Text = "Chiết khấu";
            this.tabPageCk.UseVisualStyleBackColor = true;
            // 
            // tabPageLGH
            // 
            this.tabPageLGH.Location = new System.Drawing.Point(4, 22);
            this.tabPageLGH.Name = "tabPageLGH";
            this.tabPageLGH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLGH.Size = new System.Drawing.Size(1062, 187);
            this.tabPageLGH.TabIndex = 4;
            this.tabPageLGH.Text = "Lịch giao hàng";
            this.tabPageLGH.UseVisualStyleBackColor = true;


            // 
            // txtMa_kh2
            // 
            this.txtMa_kh2.AttachInGrid = false;
            this.txtMa_kh2.BackColor = System.Drawing.Color.White;
            this.txtMa_kh2.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_kh2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_kh2.Items = null;
            this.txtMa_kh2.Location = new System.Drawing.Point(97, 5);
            this.txtMa_kh2.MaxLength = 0;
            this.txtMa_kh2.Name = "txtMa_kh2";
            this.txtMa_kh2.OldValue = null;
            this.txtMa_kh2.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtMa_kh2.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_kh2.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtMa_kh2.Size = new System.Drawing.Size(96, 20);
            this.txtMa_kh2.TabIndex = 63;
            this.txtMa_kh2.Tag = "#NB#";
            this.txtMa_kh2.Validated += new System.EventHandler(this.txtMa_kh2_Validated);
            // 
            // txtDia_chi2
            // 
            this.txtDia_chi2.AttachInGrid = false;
            this.txtDia_chi2.BackColor = System.Drawing.Color.White;
            this.txtDia_chi2.BorderColor = System.Drawing.Color.Gray;
            this.txtDia_chi2.Items = null;
            this.txtDia_chi2.Location = new System.Drawing.Point(97, 51);
            this.txtDia_chi2.MaxLength = 0;
            this.txtDia_chi2.Name = "txtDia_chi2";
            this.txtDia_chi2.OldValue = null;
            this.txtDia_chi2.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtDia_chi2.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtDia_chi2.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtDia_chi2.Size = new System.Drawing.Size(260, 20);
            this.txtDia_chi2.TabIndex = 65;
            this.txtDia_chi2.Tag = null;
            // 
            // faLabel11
            // 
            this.faLabel11.AutoSize = true;
            this.faLabel11.Location = new System.Drawing.Point(13, 32);
            this.faLabel11.Name = "faLabel11";
            this.faLabel11.Size = new System.Drawing.Size(54, 13);
            this.faLabel11.TabIndex = 74;
            this.faLabel11.Tag = "#L=704#";
            this.faLabel11.Value = "Nguoi giao hang";
            // 
            // faLabel20
            // 
            this.faLabel20.AutoSize = true;
            this.faLabel20.Location = new System.Drawing.Point(13, 55);
            this.faLabel20.Name = "faLabel20";
            this.faLabel20.Size = new System.Drawing.Size(54, 13);
            this.faLabel20.TabIndex = 75;
            this.faLabel20.Tag = "#L=705#";
            this.faLabel20.Value = "Dien giai";
            // 
            // txtTen_kh20
            // 
            this.txtTen_kh20.AutoSize = true;
            this.txtTen_kh20.Location = new System.Drawing.Point(193, 7);
            this.txtTen_kh20.Name = "txtTen_kh20";
            this.txtTen_kh20.Size = new System.Drawing.Size(67, 13);
            this.txtTen_kh20.TabIndex = 76;
            this.txtTen_kh20.Tag = null;
            this.txtTen_kh20.Value = "Ten Khach";
            // 
            // txtOng_ba2
            // 
            this.txtOng_ba2.AttachInGrid = false;
            this.txtOng_ba2.BackColor = System.Drawing.Color.White;
            this.txtOng_ba2.BorderColor = System.Drawing.Color.Gray;
            this.txtOng_ba2.Items = null;
            this.txtOng_ba2.Location = new System.Drawing.Point(97, 28);
            this.txtOng_ba2.MaxLength = 0;
            this.txtOng_ba2.Name = "txtOng_ba2";
            this.txtOng_ba2.OldValue = null;
            this.txtOng_ba2.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtOng_ba2.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtOng_ba2.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtOng_ba2.Size = new System.Drawing.Size(260, 20);
            this.txtOng_ba2.TabIndex = 64;
            this.txtOng_ba2.Tag = null;
            // 
            // faLabel10
            // 
            this.faLabel10.AutoSize = true;
            this.faLabel10.Location = new System.Drawing.Point(13, 9);
            this.faLabel10.Name = "faLabel10";
            this.faLabel10.Size = new System.Drawing.Size(54, 13);
            this.faLabel10.TabIndex = 73;
            this.faLabel10.Tag = "#L=003#";
            this.faLabel10.Value = "Ma Kh";
            // 
            // faLabel22
            // 
            this.faLabel22.AutoSize = true;
            this.faLabel22.Location = new System.Drawing.Point(13, 78);
            this.faLabel22.Name = "faLabel22";
            this.faLabel22.Size = new System.Drawing.Size(54, 13);
            this.faLabel22.TabIndex = 78;
            this.faLabel22.Tag = "#L=706#";
            this.faLabel22.Value = "MST";
            // 
            // txtMa_So_Thue2
            // 
            this.txtMa_So_Thue2.AttachInGrid = false;
            this.txtMa_So_Thue2.BackColor = System.Drawing.Color.White;
            this.txtMa_So_Thue2.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_So_Thue2.Items = null;
            this.txtMa_So_Thue2.Location = new System.Drawing.Point(97, 74);
            this.txtMa_So_Thue2.MaxLength = 0;
            this.txtMa_So_Thue2.Name = "txtMa_So_Thue2";
            this.txtMa_So_Thue2.OldValue = null;
            this.txtMa_So_Thue2.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtMa_So_Thue2.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_So_Thue2.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtMa_So_Thue2.Size = new System.Drawing.Size(114, 20);
            this.txtMa_So_Thue2.TabIndex = 66;
            this.txtMa_So_Thue2.Tag = null;



            // 
            // tabPh
            // 
            this.tabPh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPh.Controls.Add(this.tabpagePh_page0);
            this.tabPh.Controls.Add(this.tabpagePh_page1);
            this.tabPh.Controls.Add(this.tabpagePh_page2);
            this.tabPh.Controls.Add(this.tabPage1);
            this.tabPh.Controls.Add(this.tabPage2);
            this.tabPh.Controls.Add(this.tabPage3);
            this.tabPh.Controls.Add(this.tabPage4);
            this.tabPh.Controls.Add(this.tabPage5);
            this.tabPh.Location = new System.Drawing.Point(0, 25);
            this.tabPh.Name = "tabPh";
            this.tabPh.SelectedIndex = 0;
            this.tabPh.Size = new System.Drawing.Size(1075, 238);
            this.tabPh.TabIndex = 0;
            // 
            // tabpagePh_page0
            // 
            this.tabpagePh_page0.Controls.Add(this.faLabel48);
            this.tabpagePh_page0.Controls.Add(this.txtLy_do_dong);
            this.tabpagePh_page0.Controls.Add(this.faLabel46);
            this.tabpagePh_page0.Controls.Add(this.txtGhi_chu_duyet);
            this.tabpagePh_page0.Controls.Add(this.txtMa_dvcs_ban);
            this.tabpagePh_page0.Controls.Add(this.faLabel45);
            this.tabpagePh_page0.Controls.Add(this.faLabel43);
            this.tabpagePh_page0.Controls.Add(this.txtMa_dvcs);
            this.tabpagePh_page0.Controls.Add(this.faLabel44);
            this.tabpagePh_page0.Controls.Add(this.txtDien_Giai);
            this.tabpagePh_page0.Controls.Add(this.txtTen_gd);
            this.tabpagePh_page0.Controls.Add(this.txtMa_Gd);
            this.tabpagePh_page0.Controls.Add(this.faLabel40);
            this.tabpagePh_page0.Controls.Add(this.faLabel21);
            this.tabpagePh_page0.Controls.Add(this.txtDien_thoai);
            this.tabpagePh_page0.Controls.Add(this.faLabel17);
            this.tabpagePh_page0.Controls.Add(this.txtTen_bp);
            this.tabpagePh_page0.Controls.Add(this.txtMa_bp);
            this.tabpagePh_page0.Controls.Add(this.txtMa_Kh);
            this.tabpagePh_page0.Controls.Add(this.faLabel24);
            this.tabpagePh_page0.Controls.Add(this.faLabel7);
            this.tabpagePh_page0.Controls.Add(this.txtTen_nvbh);
            this.tabpagePh_page0.Controls.Add(this.faLabel8);
            this.tabpagePh_page0.Controls.Add(this.txtMa_nvbh);
            this.tabpagePh_page0.Controls.Add(this.faLabel9);
            this.tabpagePh_page0.Controls.Add(this.txtOng_Ba);
            this.tabpagePh_page0.Controls.Add(this.txtDia_chi);
            this.tabpagePh_page0.Controls.Add(this.txtTen_Kh0);
            this.tabpagePh_page0.Controls.Add(this.txtSo_Ct);
            this.tabpagePh_page0.Controls.Add(this.faLabel1);
            this.tabpagePh_page0.Controls.Add(this.faLabel2);
            this.tabpagePh_page0.Controls.Add(this.txtNgay_Lct);
            this.tabpagePh_page0.Controls.Add(this.faLabel3);
            this.tabpagePh_page0.Controls.Add(this.txtNgay_Ct);
            this.tabpagePh_page0.Controls.Add(this.faLabel4);
            this.tabpagePh_page0.Controls.Add(this.txtMa_Nt);
            this.tabpagePh_page0.Controls.Add(this.txtTy_Gia);
            this.tabpagePh_page0.Controls.Add(this.faLabel5);
            this.tabpagePh_page0.Controls.Add(this.txtStatus);
            this.tabpagePh_page0.Controls.Add(this.faLabel6);
            this.tabpagePh_page0.Controls.Add(this.cboAction);
            this.tabpagePh_page0.Location = new System.Drawing.Point(4, 22);
            this.tabpagePh_page0.Name = "tabpagePh_page0";
            this.tabpagePh_page0.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagePh_page0.Size = new System.Drawing.Size(1067, 212);
            this.tabpagePh_page0.TabIndex = 0;
            this.tabpagePh_page0.Tag = "#L=014#";
            this.tabpagePh_page0.Text = "Chi tiet";
            this.tabpagePh_page0.UseVisualStyleBackColor = true;
            // 
            // faLabel48
            // 
            this.faLabel48.AutoSize = true;
            this.faLabel48.Location = new System.Drawing.Point(13, 187);
            this.faLabel48.Name = "faLabel48";
            this.faLabel48.Size = new System.Drawing.Size(54, 13);
            this.faLabel48.TabIndex = 290;
            this.faLabel48.Tag = "#L=076#";
            this.faLabel48.Value = "Diễn giải";
            // 
            // txtLy_do_dong
            // 
            this.txtLy_do_dong.AttachInGrid = false;
            this.txtLy_do_dong.BackColor = System.Drawing.Color.White;
            this.txtLy_do_dong.BorderColor = System.Drawing.Color.Gray;
            this.txtLy_do_dong.Enabled = false;
            this.txtLy_do_dong.Items = null;
            this.txtLy_do_dong.Location = new System.Drawing.Point(97, 183);
            this.txtLy_do_dong.MaxLength = 0;
            this.txtLy_do_dong.Multiline = true;
            this.txtLy_do_dong.Name = "txtLy_do_dong";
            this.txtLy_do_dong.OldValue = null;
            this.txtLy_do_dong.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtLy_do_dong.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtLy_do_dong.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtLy_do_dong.Size = new System.Drawing.Size(346, 20);
            this.txtLy_do_dong.TabIndex = 9;
            this.txtLy_do_dong.Tag = null;
            // 
            // faLabel46
            // 
            this.faLabel46.AutoSize = true;
            this.faLabel46.Location = new System.Drawing.Point(13, 164);
            this.faLabel46.Name = "faLabel46";
            this.faLabel46.Size = new System.Drawing.Size(54, 13);
            this.faLabel46.TabIndex = 288;
            this.faLabel46.Tag = "#L=075#";
            this.faLabel46.Value = "Diễn giải";
            // 
            // txtGhi_chu_duyet
            // 
            this.txtGhi_chu_duyet.AttachInGrid = false;
            this.txtGhi_chu_duyet.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu_duyet.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu_duyet.Items = null;
            this.txtGhi_chu_duyet.Location = new System.Drawing.Point(97, 160);
            this.txtGhi_chu_duyet.MaxLength = 0;
            this.txtGhi_chu_duyet.Multiline = true;
            this.txtGhi_chu_duyet.Name = "txtGhi_chu_duyet";
            this.txtGhi_chu_duyet.OldValue = null;
            this.txtGhi_chu_duyet.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtGhi_chu_duyet.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtGhi_chu_duyet.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtGhi_chu_duyet.Size = new System.Drawing.Size(346, 20);
            this.txtGhi_chu_duyet.TabIndex = 8;
            this.txtGhi_chu_duyet.Tag = null;
            // 
            // txtMa_dvcs_ban
            // 
            this.txtMa_dvcs_ban.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMa_dvcs_ban.AttachInGrid = false;
            this.txtMa_dvcs_ban.BackColor = System.Drawing.Color.White;
            this.txtMa_dvcs_ban.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_dvcs_ban.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_dvcs_ban.Items = null;
            this.txtMa_dvcs_ban.Location = new System.Drawing.Point(955, 26);
            this.txtMa_dvcs_ban.MaxLength = 0;
            this.txtMa_dvcs_ban.Name = "txtMa_dvcs_ban";
            this.txtMa_dvcs_ban.OldValue = null;
            this.txtMa_dvcs_ban.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtMa_dvcs_ban.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_dvcs_ban.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtMa_dvcs_ban.Size = new System.Drawing.Size(83, 20);
            this.txtMa_dvcs_ban.TabIndex = 11;
            this.txtMa_dvcs_ban.Tag = null;
            this.txtMa_dvcs_ban.Validated += new System.EventHandler(this.txtMa_dvcs_ban_Validated);
            // 
            // faLabel45
            // 
            this.faLabel45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faLabel45.AutoSize = true;
            this.faLabel45.Location = new System.Drawing.Point(811, 30);
            this.faLabel45.Name = "faLabel45";
            this.faLabel45.Size = new System.Drawing.Size(54, 13);
            this.faLabel45.TabIndex = 286;
            this.faLabel45.Tag = "#L=809#";
            this.faLabel45.Value = "Đơn vị";
            // 
            // faLabel43
            // 
            this.faLabel43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faLabel43.AutoSize = true;
            this.faLabel43.Location = new System.Drawing.Point(811, 8);
            this.faLabel43.Name = "faLabel43";
            this.faLabel43.Size = new System.Drawing.Size(54, 13);
            this.faLabel43.TabIndex = 285;
            this.faLabel43.Tag = "#L=001#";
            this.faLabel43.Value = "Đơn vị";
            // 
            // txtMa_dvcs
            // 
            this.txtMa_dvcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMa_dvcs.AttachInGrid = false;
            this.txtMa_dvcs.BackColor = System.Drawing.Color.White;
            this.txtMa_dvcs.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_dvcs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_dvcs.Enabled = false;
            this.txtMa_dvcs.Items = null;
            this.txtMa_dvcs.Location = new System.Drawing.Point(955, 4);
            this.txtMa_dvcs.MaxLength = 0;
            this.txtMa_dvcs.Name = "txtMa_dvcs";
            this.txtMa_dvcs.OldValue = null;
            this.txtMa_dvcs.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtMa_dvcs.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_dvcs.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtMa_dvcs.Size = new System.Drawing.Size(83, 20);
            this.txtMa_dvcs.TabIndex = 10;
            this.txtMa_dvcs.Tag = "#NB#";
            // 
            // faLabel44
            // 
            this.faLabel44.AutoSize = true;
            this.faLabel44.Location = new System.Drawing.Point(13, 95);
            this.faLabel44.Name = "faLabel44";
            this.faLabel44.Size = new System.Drawing.Size(54, 13);
            this.faLabel44.TabIndex = 200;
            this.faLabel44.Tag = "#L=900#";
            this.faLabel44.Value = "Diễn giải";
            // 
            // txtDien_Giai
            // 
            this.txtDien_Giai.AttachInGrid = false;
            this.txtDien_Giai.BackColor = System.Drawing.Color.White;
            this.txtDien_Giai.BorderColor = System.Drawing.Color.Gray;
            this.txtDien_Giai.Items = null;
            this.txtDien_Giai.Location = new System.Drawing.Point(97, 91);
            this.txtDien_Giai.MaxLength = 0;
            this.txtDien_Giai.Name = "txtDien_Giai";
            this.txtDien_Giai.OldValue = null;
            this.txtDien_Giai.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtDien_Giai.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtDien_Giai.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtDien_Giai.Size = new System.Drawing.Size(346, 20);
            this.txtDien_Giai.TabIndex = 5;
            this.txtDien_Giai.Tag = "#NB#";
            // 
            // txtTen_gd
            // 
            this.txtTen_gd.AutoSize = true;
            this.txtTen_gd.Location = new System.Drawing.Point(145, 7);
            this.txtTen_gd.Name = "txtTen_gd";
            this.txtTen_gd.Size = new System.Drawing.Size(55, 13);
            this.txtTen_gd.TabIndex = 138;
            this.txtTen_gd.Tag = null;
            this.txtTen_gd.Value = "Ten Gd";
            // 
            // txtMa_Gd
            // 
            this.txtMa_Gd.BackColor = System.Drawing.Color.White;
            this.txtMa_Gd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_Gd.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.txtMa_Gd.Location = new System.Drawing.Point(97, 3);
            this.txtMa_Gd.MaxLength = 0;
            this.txtMa_Gd.Name = "txtMa_Gd";
            this.txtMa_Gd.OldValue = null;
            this.txtMa_Gd.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtMa_Gd.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_Gd.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtMa_Gd.Size = new System.Drawing.Size(42, 20);
            this.txtMa_Gd.TabIndex = 0;
            this.txtMa_Gd.Tag = "#NB#";
            this.txtMa_Gd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMa_Gd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtMa_Gd.Validated += new System.EventHandler(this.txtMa_Gd_Validated);
            // 
            // faLabel40
            // 
            this.faLabel40.AutoSize = true;
            this.faLabel40.Location = new System.Drawing.Point(13, 7);
            this.faLabel40.Name = "faLabel40";
            this.faLabel40.Size = new System.Drawing.Size(54, 13);
            this.faLabel40.TabIndex = 137;
            this.faLabel40.Tag = "#L=005#";
            this.faLabel40.Value = "Ma giao dich";
            // 
            // faLabel21
            // 
            this.faLabel21.AutoSize = true;
            this.faLabel21.Location = new System.Drawing.Point(269, 51);
            this.faLabel21.Name = "faLabel21";
            this.faLabel21.Size = new System.Drawing.Size(54, 13);
            this.faLabel21.TabIndex = 118;
            this.faLabel21.Tag = "#L=916#";
            this.faLabel21.Value = "Điện thoại";
            // 
            // txtDien_thoai
            // 
            this.txtDien_thoai.AttachInGrid = false;
            this.txtDien_thoai.BackColor = System.Drawing.Color.White;
            this.txtDien_thoai.BorderColor = System.Drawing.Color.Gray;
            this.txtDien_thoai.Items = null;
            this.txtDien_thoai.Location = new System.Drawing.Point(347, 47);
            this.txtDien_thoai.MaxLength = 0;
            this.txtDien_thoai.Name = "txtDien_thoai";
            this.txtDien_thoai.OldValue = null;
            this.txtDien_thoai.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
            this.txtDien_thoai.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtDien_thoai.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
            this.txtDien_thoai.Size = new System.Drawing.Size(96, 20);
            this.txtDien_thoai.TabIndex = 3;
            this.txtDien_thoai.Tag = null;
            // 
            // faLabel17
            // 
            this.faLabel17.AutoSize = true;
            this.faLabel17.Location = new System.Drawing.Point(13, 117);
            this.faLabel17.Name = "faLabel17";
            this.faLabel17.Size = new System.Drawing.Size(54, 13);
            this.faLabel17.TabIndex = 88;
            this.InitializeHeaderComponents();
            this.InitializeDeliveryComponents();
            this.InitializeTotalsComponents();
            this.InitializePriceListComponents();
        }

    }
}
