/*
 * Sets up a voucher form for creating and editing records, all through the current header row
 * drvPh, the header controls on frmVoucher and three detail grids in ListGridDetails. EDFC
 * switches the grid columns and the total text boxes between a base-currency layout and a
 * foreign-currency layout, depending on the header's ma_nt. AddNew fills a new header with
 * defaults from VoucherDefault, a tax rate from the dmthue table and fixed bilingual texts. Edit
 * refuses editing when later records already exist for the voucher. Otherwise it runs the database
 * function updatestatus for the voucher and fills in a missing tax rate.
 */
using System;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using FA.Global;
using FA.Form.Control;
using PELDERIX.Business;
using solib;
using Npgsql;
using NpgsqlTypes;
using static voucherlib.voucherlib;
using Message = FA.Global.Message;

namespace voucher
{
    public partial class voucher : FAForm
    {
        /// <summary>
        /// Chooses the layout by comparing the header currency with the M_MA_NT0 option. The two
        /// branches are symmetric: every column or text box hidden in the base branch is shown
        /// again in the foreign branch. Both branches set the same styles and formats, so switching
        /// currency either way leaves no stale layout behind.
        /// </summary>
        public void EDFC()
        {
            // Returns when there is no header row or the currency manager is empty, so the drvPh
            // indexers below are never reached without a current row.
            if (drvPh == null || cmPh.Count <= 0) return;
            if (Public.Get_String(drvPh["ma_nt"]) == Options.Str("M_MA_NT0"))
            {
                (frmVoucher as voucher).txtTy_Gia.Enabled = false;
                // Base-currency branch: the _nt columns take the plain GIA and TIEN styles, and
                // their captions carry no currency code.
                ListGridDetails[0].Cols["gia_mua_nt"].Style = ListGridDetails[0].Styles["GIA"];
                ListGridDetails[0].Cols["gia_mua_nt"].Caption = Message.Str("024");
                ListGridDetails[0].Cols["tien_mua_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[0].Cols["tien_mua_nt"].Caption = Message.Str("018");
                ListGridDetails[0].Cols["gia_nt"].Style = ListGridDetails[0].Styles["GIA"];
                ListGridDetails[0].Cols["gia_nt0"].Style = ListGridDetails[0].Styles["GIA"];
                ListGridDetails[0].Cols["gia_nt0"].Caption = Message.Str("024") + "(Chưa VAT)";
                ListGridDetails[0].Cols["tien_nt0"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[0].Cols["tien_nt0"].Caption = Message.Str("018") + "(Chưa VAT)";
                ListGridDetails[0].Cols["cp_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[0].Cols["cp_nt"].Caption = Message.Str("713");
                ListGridDetails[0].Cols["ck_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[0].Cols["ck_nt"].Caption = Message.Str("069");
                ListGridDetails[0].Cols["nk_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[0].Cols["nk_nt"].Caption = Message.Str("060");
                ListGridDetails[0].Cols["thue_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[0].Cols["thue_nt"].Caption = Message.Str("026");
                // Hides six base-amount columns in grid 0 and one each in grids 1 and 2; the else
                // branch makes the same columns visible again.
                ListGridDetails[0].Cols["tien0"].Visible = false;
                ListGridDetails[0].Cols["gia0"].Visible = false;
                ListGridDetails[0].Cols["cp"].Visible = false;
                ListGridDetails[0].Cols["ck"].Visible = false;
                ListGridDetails[0].Cols["nk"].Visible = false;
                ListGridDetails[0].Cols["thue"].Visible = false;
                // The style for grids 1 and 2 is taken from grid 0's Styles collection, so all
                // three grids share grid 0's named styles.
                ListGridDetails[1].Cols["tien_cp_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[1].Cols["tien_cp_nt"].Caption = Message.Str("713");
                ListGridDetails[1].Cols["tien_cp"].Visible = false;
                ListGridDetails[2].Cols["tien_ck_nt"].Style = ListGridDetails[0].Styles["TIEN"];
                ListGridDetails[2].Cols["tien_ck_nt"].Caption = Message.Str("069");
                ListGridDetails[2].Cols["tien_ck"].Visible = false;
                (frmVoucher as voucher).txtT_tien_mua_nt.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_tien_mua.Visible = false;
                (frmVoucher as voucher).txtT_Tien_Nt0.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_Tien0.Visible = false;
                (frmVoucher as voucher).txtT_Cp_Nt.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_Cp.Visible = false;
                (frmVoucher as voucher).txtT_Tt_Nt.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_Tt.Visible = false;
                (frmVoucher as voucher).txtT_nk_nt.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_nk.Visible = false;
                (frmVoucher as voucher).txtT_thue_nt.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_thue.Visible = false;
                (frmVoucher as voucher).txtT_ck_nt.CustomFormat = Options.Str("FORMAT_TIEN");
                (frmVoucher as voucher).txtT_ck.Visible = false;
                (frmVoucher as voucher).txtGio_nh.CustomFormat = "HH:mm";
            }
            else
            {
                (frmVoucher as voucher).txtTy_Gia.Enabled = true;
                // Foreign-currency branch: the _nt columns use the GIA_NT and TIEN_NT styles, and
                // their captions name the currency. Some captions append Ma_Nt, while others
                // replace "{0}" in a message template with drvPh["ma_nt"]. For example, with ma_nt
                // "USD" a template containing "{0}" gets "USD" in that place.
                ListGridDetails[0].Cols["gia_mua_nt"].Style = ListGridDetails[0].Styles["GIA_NT"];
                ListGridDetails[0].Cols["gia_mua_nt"].Caption = Message.Str("024") + Ma_Nt;
                ListGridDetails[0].Cols["tien_mua_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[0].Cols["tien_mua_nt"].Caption = Message.Str("018") + Ma_Nt;
                ListGridDetails[0].Cols["gia_nt"].Style = ListGridDetails[0].Styles["GIA_NT"];
                ListGridDetails[0].Cols["gia_nt0"].Style = ListGridDetails[0].Styles["GIA_NT"];
                ListGridDetails[0].Cols["gia_nt0"].Caption = Message.Str("025").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[0].Cols["tien_nt0"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[0].Cols["tien_nt0"].Caption = Message.Str("019").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[0].Cols["cp_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[0].Cols["cp_nt"].Caption = Message.Str("714").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[0].Cols["nk_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[0].Cols["nk_nt"].Caption = Message.Str("059").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[0].Cols["thue_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[0].Cols["thue_nt"].Caption = Message.Str("029").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[0].Cols["ck_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[0].Cols["ck_nt"].Caption = Message.Str("070").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                // Shows the base-amount columns again and gives them captions without a currency
                // code.
                ListGridDetails[0].Cols["tien0"].Visible = true;
                ListGridDetails[0].Cols["tien0"].Caption = Message.Str("018");
                ListGridDetails[0].Cols["gia0"].Visible = true;
                ListGridDetails[0].Cols["gia0"].Caption = Message.Str("024");
                ListGridDetails[0].Cols["cp"].Visible = true;
                ListGridDetails[0].Cols["cp"].Caption = Message.Str("713");
                ListGridDetails[0].Cols["nk"].Visible = true;
                ListGridDetails[0].Cols["nk"].Caption = Message.Str("060");
                ListGridDetails[0].Cols["thue"].Visible = true;
                ListGridDetails[0].Cols["thue"].Caption = Message.Str("017");
                ListGridDetails[0].Cols["ck"].Visible = true;
                ListGridDetails[0].Cols["ck"].Caption = Message.Str("069");
                ListGridDetails[1].Cols["tien_cp_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                // Fills {0} through string.Format, where the neighbouring captions use Replace.
                ListGridDetails[1].Cols["tien_cp_nt"].Caption = string.Format(Message.Str("714"), Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[1].Cols["tien_cp"].Visible = true;
                ListGridDetails[1].Cols["tien_cp"].Caption = Message.Str("713");
                ListGridDetails[2].Cols["tien_ck_nt"].Style = ListGridDetails[0].Styles["TIEN_NT"];
                ListGridDetails[2].Cols["tien_ck_nt"].Caption = Message.Str("070").Replace("{0}", Public.Get_String(drvPh["ma_nt"]));
                ListGridDetails[2].Cols["tien_ck"].Visible = true;
                ListGridDetails[2].Cols["tien_ck"].Caption = Message.Str("069");
                (frmVoucher as voucher).txtT_tien_mua_nt.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_tien_mua.Visible = true;
                (frmVoucher as voucher).txtT_Tien_Nt0.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_Tien0.Visible = true;
                (frmVoucher as voucher).txtT_Cp_Nt.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_Cp.Visible = true;
                (frmVoucher as voucher).txtT_Tt_Nt.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_Tt.Visible = true;
                (frmVoucher as voucher).txtT_ck_nt.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_ck.Visible = true;
                (frmVoucher as voucher).txtT_thue_nt.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_thue.Visible = true;
                (frmVoucher as voucher).txtT_nk_nt.CustomFormat = Options.Str("FORMAT_TIEN_NT");
                (frmVoucher as voucher).txtT_nk.Visible = true;
                (frmVoucher as voucher).txtGio_nh.CustomFormat = "HH:mm";
            }

        }
        /// <summary>
        /// Fills a new header. df must be built first because the tax lookup reads df.ma_thue.
        /// </summary>
        public void AddNew()
        {
            df = new VoucherDefault(Public.Get_String(drvPh["ma_dvcs"]), Ma_Ct);
            // Copies the voucher number, trimmed, into so_dh.
            drvPh["so_dh"] = Strings.Trim(Public.Get_String(drvPh["so_ct"]));
            DataRowView rs = Poctpo1.GetVoucherDefault(Public.Get_String(drvPh["ma_dvcs"]), Ma_Ct);
            decimal thue_suat = 0;
            try{
            // Looks up the rate for the default tax code, with single quotes doubled inside the
            // filter. If the lookup or conversion fails, the empty catch leaves pt_thue_gt
            // unchanged.
            thue_suat = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmthue", "thue_suat", "ma_thue ='" + Public.Get_String(df.ma_thue).Replace("'", "''") + "'"));
            drvPh["pt_thue_gt"] = thue_suat;
            }catch{}
            (frmVoucher as voucher).txtMa_bang_gia.SelectedValue = "01";
            // Chained assignment: an assignment yields its right-hand value, so the header column
            // and the control receive the same text.
            drvPh["Representative"] =
            (frmVoucher as voucher).txtRepresentative.Value = "Tran Thi An - Director ";
            drvPh["ng_dai_dien"] =
            (frmVoucher as voucher).txtNg_dai_dien.Value = "Bà Trần Thị An - Giám đốc";
            // Writes one value to two header columns and two controls.
            drvPh["Account_NO"] =
            (frmVoucher as voucher).txtAccount_NO.Value =
            drvPh["so_tk"] =
            (frmVoucher as voucher).txtSo_tk.Value ="1234567890123";
            drvPh["Bank_information1"] =
            (frmVoucher as voucher).txtBank_information1.Value = "Military Commercial Joint Stock Bank in Vietnam –Branch West of Hanoi, Vietnam";
            drvPh["tt_ngan_hang1"] =
            (frmVoucher as voucher).txtTt_ngan_hang1.Value = "Ngân hàng Thương mại cổ phần Quân đội, chi nhánh Tây Hà Nội";
            drvPh["Transportation"] =
            (frmVoucher as voucher).txtTransportation.Value = "By Sea";
            (frmVoucher as voucher).txtVan_chuyen.Value =
            drvPh["van_chuyen"] = "ĐƯỜNG BIỂN";
            drvPh["Partial_shipment"] =
            (frmVoucher as voucher).txtPartial_shipment.Value = "Not Allowed";
            (frmVoucher as voucher).txtGiao_hang_tung_phan.Value =
            drvPh["giao_hang_tung_phan"] = "KHÔNG CHO PHÉP";
            // The domestic note is taken from message 089, not a literal.
            drvPh["ghi_chu_noi_dia"] =
            (frmVoucher as voucher).txtGhi_chu_noi_dia.Value = Message.Str("089");
        }
        /// <summary>
        /// Returns false to refuse editing. The three checks run before any database change, so a
        /// refused edit leaves the data untouched.
        /// </summary>
        public bool Edit()
        {
            // CheckEdit.PoProcess decides, for the current voucher ID and voucher code, whether
            // editing may go on. When it returns false, an alert is shown and the edit stops.
            if (!Processlib.CheckEdit.PoProcess(curVoucherID, Ma_Ct))
            {
                Msg.Alert("Da co phieu nhap kho!");
                return false;
            }
            // The header's stt_rec key drives the next two existence checks.
            string stt_rec = Public.Get_String(drvPh["stt_rec"]);
            if (isExistsPR1(stt_rec))
            {
                Msg.Alert("Đã có phát sinh trên Phiếu nhập hàng ", "Thông báo");
                return false;
            }
            // Runs only after the isExistsPR1 check has passed; each check shows its own alert.
            if (isExistsPND(stt_rec))
            {
                Msg.Alert("Đã có phát sinh trên Phiếu nhập kho ", "Thông báo");
                return false;
            }
            // Calls updatestatus with table and column names, the current voucher ID (quotes
            // doubled) and the action 'DEL'. The string and number arguments are passed to the
            // function as literals.
            Sql.SQLExecute(Public.cn, "SELECT updatestatus('ph91','ct91','sl_duyet','ph94','ct94','so_luong','stt_rec_pr0','ln_pr0','" + Public.Get_String(curVoucherID).Replace("'", "''") + "','DEL','3','4','2');");

            // Rebuilds the defaults for the header's unit and voucher code; only df.ma_thue is
            // used below.
            df = new VoucherDefault(Public.Get_String(drvPh["ma_dvcs"]), Ma_Ct);
            try
            {
                decimal pt_thue_gt = Public.Get_Decimal(drvPh["pt_thue_gt"]);
                decimal t_thue_nt = Public.Get_Decimal(drvPh["t_thue_nt"]);
                // Fills the rate only when the header has a zero rate but a nonzero tax amount.
                // For example, with pt_thue_gt 0 and t_thue_nt 100 the rate is looked up; with
                // pt_thue_gt 10 nothing changes.
                if (pt_thue_gt == 0 && t_thue_nt != 0)
                {
                    decimal thue_suat = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmthue", "thue_suat", "ma_thue ='" + Public.Get_String(df.ma_thue).Replace("'", "''") + "'"));
                    // Writes the looked-up rate to both the header column and the txtPt_Thue_Gt
                    // control.
                    drvPh["pt_thue_gt"] = (frmVoucher as voucher).txtPt_Thue_Gt.Value = thue_suat;
                }
            }
            catch { }
            // Reached whenever the three checks pass, even if the rate lookup above threw and was
            // ignored.
            return true;
        }
    }
}
