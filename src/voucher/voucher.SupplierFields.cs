/*
 * Header-field handlers for the voucher form: each reads a control's new and old value, looks the
 * code up in a catalog through FA.Form.LookUpLib, and writes the picked record's columns both to
 * the shared header row voucherlib.voucherlib.drvPh and to the form's controls, reached through
 * the static voucherlib.voucherlib.frmVoucher. The customer handler goes furthest: it also fills
 * payment terms from dmtt, builds so_ct when M_MODE is 'A', reprices every row of
 * voucherlib.voucherlib.ListDataViews[1] using Ty_Gia and Ma_Nt, and switches ma_gd. The
 * warehouse, preparation-time and date handlers push the header value down to every row of that
 * same view. Some handlers return early when M_MODE is 'U' and others when FinishedLoad is false,
 * so those two shared flags decide which handlers act during loading or in that mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

namespace voucher
{
	/// <summary>
	/// Summary description for voucher.
	/// </summary>
	public partial class voucher : FA.Form.Control.FAForm
    {
        /// <summary>
        /// Fills the header from the chosen dmkh record, copies the same party into the "2"
        /// columns, applies its payment code, numbers a new voucher, reprices each line and sets
        /// ma_gd, in that order.
        /// </summary>
        private void txtMa_Kh_Validated(object sender, System.EventArgs e)
        {
            // Returns at once when M_MODE is 'U', so none of the fills, numbering or repricing
            // below run in that mode.
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            string newKeyValue = FA.Global.Public.Get_String(txtMa_Kh.Value);
            string oldValue = FA.Global.Public.Get_String(txtMa_Kh.OldValue);
            // Runs when the code changed or is empty; an unchanged non-empty code does nothing.
            if (string.Compare(newKeyValue, oldValue) != 0 || newKeyValue == string.Empty)
            {
                #region Fill buyer information
                // The lookup is on dmkh with the filter cc_yn=1, and the typed value is the search
                // key.
                FA.Form.LookUpLib lu =
                    new FA.Form.LookUpLib(newKeyValue, false, true, "cc_yn=1", "dmkh");

                // When the lookup returns no row, nothing is written, and header, controls and
                // lines keep their values.
                if (lu.drvReturn != null)
                {
                    // The key is replaced by the catalog's ma_kh, so what gets stored is the code
                    // from the picked row rather than the typed text.
                    newKeyValue = FA.Global.Public.Get_String(lu.drvReturn["ma_kh"]);
                    string ma_so_thue = FA.Global.Public.Get_String(lu.drvReturn["ma_so_thue"]);
                    string dia_chi = FA.Global.Public.Get_String(lu.drvReturn["dia_chi"]);
                    string ten_kh = FA.Global.Public.Get_String(lu.drvReturn["ten_kh"]);
                    string ong_ba = FA.Global.Public.Get_String(lu.drvReturn["ong_ba"]);
                    string dien_thoai = FA.Global.Public.Get_String(lu.drvReturn["dien_thoai"]);
                    string ma_tt = FA.Global.Public.Get_String(lu.drvReturn["ma_tt"]);
                    int cc_yn = FA.Global.Public.Get_Int(lu.drvReturn["cc_yn"]);
                    int ncc_phanbiet = FA.Global.Public.Get_Int(lu.drvReturn["ncc_phanbiet"]);

                    // Chained assignment: the value goes into the control first, and the same
                    // value is then stored in the header column.
                    voucherlib.voucherlib.drvPh["ong_ba"] = txtOng_Ba.Value = ong_ba;

                    voucherlib.voucherlib.drvPh["ma_kh"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_Kh.Value = newKeyValue;

                    // The customer name lands in two header columns, ten_kh and ten_kh0, but only
                    // one control shows it.
                    voucherlib.voucherlib.drvPh["ten_kh"] =
                    voucherlib.voucherlib.drvPh["ten_kh0"] =
                    ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_Kh0.Value = ten_kh;

                    voucherlib.voucherlib.drvPh["dia_chi"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtDia_chi.Value = dia_chi;

                    voucherlib.voucherlib.drvPh["dien_thoai"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtDien_thoai.Value = dien_thoai;


                    // The second-party columns start as copies of the main customer;
                    // txtMa_kh2_Validated can later overwrite just these five.
                    voucherlib.voucherlib.drvPh["ma_kh2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_kh2.Value = newKeyValue;
                    voucherlib.voucherlib.drvPh["ong_ba2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtOng_ba2.Value = ong_ba;
                    voucherlib.voucherlib.drvPh["ten_kh20"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_kh20.Value = ten_kh;
                    voucherlib.voucherlib.drvPh["dia_chi2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtDia_chi2.Value = dia_chi;
                    voucherlib.voucherlib.drvPh["ma_so_thue2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_So_Thue2.Value = ma_so_thue;


                    // Fill Payment condition
                    DataRow row = FA.Global.Sql.GetRow(FA.Global.Public.cn, "dmtt", string.Format("ma_tt = '{0}'", ma_tt.Replace("'", "''")));
                    // If the customer's ma_tt has no row in dmtt, the payment code, name, due
                    // dates and discount percent keep their earlier values.
                    if (row != null)
                    {
                        voucherlib.voucherlib.drvPh["ma_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_tt.Value = ma_tt;
                        voucherlib.voucherlib.drvPh["ten_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_tt.Value = FA.Global.Public.Get_String(row["ten_tt"]);

                        int pt_gg = FA.Global.Public.Get_Int(row["pt_gg"]);
                        int han_tt = FA.Global.Public.Get_Int(row["han_tt"]);
                        int han_tt_gg = FA.Global.Public.Get_Int(row["han_tt_gg"]);
                        // Due dates count from ngay_lct: with han_tt 30 and han_tt_gg 10, ngay_tt
                        // is 30 days and ngay_tt_ck 10 days after ngay_lct.
                        DateTime ngay_tt = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_lct"]).AddDays(han_tt);
                        DateTime ngay_tt_ck = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_lct"]).AddDays(han_tt_gg);

                        voucherlib.voucherlib.drvPh["ma_tt"] = txtMa_tt.Value = ma_tt;
                        voucherlib.voucherlib.drvPh["ngay_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtNgay_tt.Value = ngay_tt;
                        voucherlib.voucherlib.drvPh["ngay_tt_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtNgay_tt_ck.Value = ngay_tt_ck;
                        voucherlib.voucherlib.drvPh["pt_tt_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtPt_tt_ck.Value = pt_gg;
                    }

                    #region --Generate SO_CT for NEW record (Auto)
                    // Only in mode 'A' is so_ct rebuilt from the customer's ma_ngan, two
                    // characters of the formatted ngay_ct and the scalar returned by
                    // fnc_danhsotudong. For example, ma_ngan "K", characters "12" and "0005" give
                    // "K120005". Quotes in the values are doubled before they go into the SQL
                    // text.
                    if (voucherlib.voucherlib.M_MODE == 'A')
                    {
                        // Buoc 1: Get ma_ngan
                        string Ma_ngan = FA.Global.Public.Get_String(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmkh", "ma_ngan", "ma_kh = '" + FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_Kh.Value).Replace("'", "''") + "'"));

                        // Buoc 2: Get 2 so cuoi cua so nam - de bat dau danh so
                        string Nam = FA.Global.Public.Convert_to_en_US(FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]));
                        // Takes the characters at index 2 and 3 of the en-US formatted date; the
                        // string must be at least four characters long or Substring throws.
                        Nam = Nam.Substring(2, 2);

                        // Buoc 3: Get so cap nhat moi nhat trong DMSO_CHAM
                        string SoMoi = FA.Global.Public.Get_String(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.cn, "Select * from fnc_danhsotudong('" + (Ma_ngan + Nam).Replace("'", "''") + "')"));

                        // Buoc 4: Ket hop Ma_ngan + Nam + SoMoi -> Ghi vao so_ct

                        voucherlib.voucherlib.drvPh["so_ct"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtSo_Ct.Value = Ma_ngan + Nam + SoMoi;
                    }
                    #endregion

                    #region Check Customer Type, and calculate itms with new price if exists
                    // Each line row is repriced on its own; the unit and customer codes are read
                    // from the controls on every pass, so they reflect the values written above.
                    foreach (DataRowView drvOrder in voucherlib.voucherlib.ListDataViews[1])
                    {
                        string Ma_dvcs = FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_dvcs.Value);
                        string Ma_kh = FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_Kh.Value);

                        decimal So_luong = FA.Global.Public.Get_Decimal(drvOrder["so_luong"]);
                        decimal Sl_duyet = FA.Global.Public.Get_Decimal(drvOrder["sl_duyet"]);

                        decimal Gia0 = FA.Global.Public.Get_Decimal(drvOrder["gia0"]);
                        decimal Gia_nt0 = FA.Global.Public.Get_Decimal(drvOrder["gia_nt0"]);

                        decimal Tien0 = FA.Global.Public.Get_Decimal(drvOrder["tien0"]);
                        decimal Tien_nt0 = FA.Global.Public.Get_Decimal(drvOrder["tien_nt0"]);

                        decimal Thue_suat_nk = FA.Global.Public.Get_Decimal(drvOrder["thue_suat_nk"]);
                        decimal Nk_nt = FA.Global.Public.Get_Decimal(drvOrder["nk_nt"]);
                        decimal Nk = FA.Global.Public.Get_Decimal(drvOrder["nk"]);
                        string Ma_thue_nk = FA.Global.Public.Get_String(drvOrder["ma_thue_nk"]);

                        string Ma_vt = FA.Global.Public.Get_String(drvOrder["ma_vt"]);
                        string Dvt = FA.Global.Public.Get_String(drvOrder["dvt"]);
                        decimal He_so = FA.Global.Public.Get_Decimal(drvOrder["he_so"]);
                        string Ma_kho = FA.Global.Public.Get_String(drvOrder["ma_kho"]);
                        string Mss = FA.Global.Public.Get_String(drvOrder["mss"]);
                        string Xcolor = FA.Global.Public.Get_String(drvOrder["xcolor"]);
                        decimal Weight = FA.Global.Public.Get_Decimal(drvOrder["weight"]);
                        int Qc_yn = FA.Global.Public.Get_Int(drvOrder["qc_yn"]);
                        string Ma_ck = FA.Global.Public.Get_String(drvOrder["ma_ck"]);
                        decimal Ck_nt = FA.Global.Public.Get_Decimal(drvOrder["ck_nt"]);
                        decimal Ck = FA.Global.Public.Get_Decimal(drvOrder["ck"]);
                        decimal Pt_ck = FA.Global.Public.Get_Decimal(drvOrder["pt_ck"]);
                        string Ma_thue = FA.Global.Public.Get_String(drvOrder["ma_thue"]);
                        decimal Thue_suat = FA.Global.Public.Get_Decimal(drvOrder["thue_suat"]);
                        decimal Thue_nt = FA.Global.Public.Get_Decimal(drvOrder["thue_nt"]);
                        decimal Thue = FA.Global.Public.Get_Decimal(drvOrder["thue"]);
                        decimal Gia_mua = FA.Global.Public.Get_Decimal(drvOrder["gia_mua"]);
                        decimal Gia_mua_nt = FA.Global.Public.Get_Decimal(drvOrder["gia_mua_nt"]);
                        decimal Tien_mua = FA.Global.Public.Get_Decimal(drvOrder["tien_mua"]);
                        decimal Tien_mua_nt = FA.Global.Public.Get_Decimal(drvOrder["tien_mua_nt"]);
                        int Ln = FA.Global.Public.Get_Int(drvOrder["ln"]);

                        // The price-list code comes from the combo's SelectedValue and is compared
                        // as a string against "01" and "02".
                        string ma_bang_gia = FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_bang_gia.SelectedValue);

                        // Get main customer price of material, size if exists
                        DataRowView mainItemPriceDrv = null;
                        // Only price list "01" looks up a supplier-specific price; with any other
                        // list the line keeps its own ma_thue and thue_suat (list "02" takes its price below).
                        if (ma_bang_gia == "01")
                            mainItemPriceDrv = PELDERIX.Business.Poctpo1.GetMainItemPrice(Ma_dvcs, Ma_vt, Dvt, So_luong, Ma_kh, voucherlib.voucherlib.Ma_Nt);

                        // With no price row, the line keeps its existing gia_mua_nt and tax code,
                        // but its amounts are still recomputed below.
                        if (mainItemPriceDrv != null)
                        {
                            Gia_mua_nt = FA.Global.Public.Get_Decimal(mainItemPriceDrv["gia0"]);
                            // Gia_mua is the foreign unit price times Ty_Gia, rounded to
                            // M_ROUND_GIA places; for example, 2.5 × 20 gives 50.
                            Gia_mua = FA.Global.Math.Round(Gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));
                            Ma_thue = FA.Global.Public.Get_String(mainItemPriceDrv["ma_thue"]);
                            Thue_suat = FA.Global.Public.Get_Decimal(mainItemPriceDrv["thue_suat"]);

                            Ma_thue_nk = FA.Global.Public.Get_String(mainItemPriceDrv["ma_thue_nk"]);
                            Thue_suat_nk = FA.Global.Public.Get_Decimal(mainItemPriceDrv["thue_suat_nk"]);

                        }

                        // Price list "02" takes the item's last purchase price (dmvt.gia_mua2)
                        // before the amounts and tax below are computed from it.
                        if (ma_bang_gia == "02")
                        {
                            // The price is the item's single dmvt.gia_mua2 value, whatever the
                            // customer or quantity.
                            Gia_mua_nt = FA.Global.Public.Get_Decimal(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmvt", "gia_mua2", "ma_vt = '" + SqlText(Ma_vt) + "'"));
                            Gia_mua = FA.Global.Math.Round(Gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));
                            // In home currency (Ma_Nt equals option M_MA_NT0), the converted price
                            // is set equal to the foreign price.
                            if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                            {
                                Gia_mua = Gia_mua_nt;
                            }

                        }

                        // Amounts come from the unit price each time. With Gia_mua_nt 2.5,
                        // So_luong 4, Ty_Gia 20, Thue_suat 10 and two decimal places, Tien_mua_nt
                        // is 10.00, Tien_mua 200.00, Thue_nt 1.00 and Thue 20.00. Tax is computed
                        // on the rounded foreign amount, not on the unit price.
                        Tien_mua_nt = FA.Global.Math.Round(Gia_mua_nt * So_luong, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        Tien_mua = FA.Global.Math.Round(Tien_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));

                        Thue_nt = FA.Global.Math.Round((Tien_mua_nt * Thue_suat) / 100, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        Thue = FA.Global.Math.Round(Thue_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                        // In home currency, both amount pairs are made equal and rounded with
                        // M_ROUND_TIEN instead, so the example above gives Tien_mua = Tien_mua_nt
                        // = 10.00 and Thue = Thue_nt = 1.00.
                        if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            Gia_mua = Gia_mua_nt;
                            Tien_mua_nt = Tien_mua = FA.Global.Math.Round(Gia_mua_nt * So_luong, FA.Global.Options.Int("M_ROUND_TIEN"));
                            Thue_nt = Thue = FA.Global.Math.Round((Tien_mua_nt * Thue_suat) / 100, FA.Global.Options.Int("M_ROUND_TIEN"));
                        }

                        // Only these eight purchase and tax columns are written back; the other
                        // values read from the row are not stored.
                        drvOrder["gia_mua_nt"] = Gia_mua_nt;
                        drvOrder["gia_mua"] = Gia_mua;
                        drvOrder["tien_mua"] = Tien_mua;
                        drvOrder["tien_mua_nt"] = Tien_mua_nt;
                        drvOrder["ma_thue"] = Ma_thue;
                        drvOrder["thue_suat"] = Thue_suat;
                        drvOrder["thue"] = Thue;
                        drvOrder["thue_nt"] = Thue_nt;



                        // The row is written before ReCalAllOnRow is called with its ln, so the
                        // recalculation sees the new prices; UpdateTotal runs once per line inside
                        // the loop.
                        ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvOrder["ln"]));

                        UpdateTotal();
                    }

                    #endregion

                    #region Check Customer Type => change Ma_Gd
                    // The transaction code is "1" when ncc_phanbiet is 0 and "2" when it is 1,
                    // both only when cc_yn is 1. Any other pair leaves ma_gd unchanged. The name
                    // is read from dmmagd over syscn for ma_ct 'PO1'.
                    if (cc_yn == 1 && ncc_phanbiet == 0)
                    {
                        voucherlib.voucherlib.drvPh["ma_gd"] = txtMa_Gd.Value = "1";
                        voucherlib.voucherlib.drvPh["ten_gd"] = txtTen_gd.Value =
                            FA.Global.Public.Get_String(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.syscn, "select ten_gd from dmmagd where ma_gd =1 and ma_ct ='PO1'"));
                        Ma_gd_refresh();
                    }
                    if (cc_yn == 1 && ncc_phanbiet == 1)
                    {
                        voucherlib.voucherlib.drvPh["ma_gd"] = txtMa_Gd.Value = "2";
                        voucherlib.voucherlib.drvPh["ten_gd"] = txtTen_gd.Value =
                            FA.Global.Public.Get_String(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.syscn, "select ten_gd from dmmagd where ma_gd =2 and ma_ct ='PO1'"));
                        Ma_gd_refresh();
                    }

                    #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Updates only the five second-party header columns and their controls; it does not touch
        /// the main customer, payment terms or lines.
        /// </summary>
        private void txtMa_kh2_Validated(object sender, System.EventArgs e)
        {
            // Does nothing until FinishedLoad is set, so values placed while the voucher loads do
            // not trigger a lookup.
            if (voucherlib.voucherlib.FinishedLoad == false) return;
            string newKeyValue = FA.Global.Public.Get_String(txtMa_kh2.Value);
            string oldValue = FA.Global.Public.Get_String(txtMa_kh2.OldValue);
            // The block runs whenever the code is non-empty, changed or not; an empty code runs it
            // only when it differs from the old value.
            if (string.Compare(newKeyValue, oldValue) != 0 || newKeyValue != string.Empty)
            {
                #region Fill buyer information
                // This lookup on dmkh has no cc_yn filter, unlike the main customer lookup, and
                // its result is kept in the field luMa_kh2.
                luMa_kh2 =
                new FA.Form.LookUpLib(newKeyValue, false, true, "dmkh");

                if (luMa_kh2.drvReturn != null)
                {
                    newKeyValue = FA.Global.Public.Get_String(luMa_kh2.drvReturn["ma_kh"]);
                    string ma_so_thue = FA.Global.Public.Get_String(luMa_kh2.drvReturn["ma_so_thue"]);
                    string dia_chi = FA.Global.Public.Get_String(luMa_kh2.drvReturn["dia_chi"]);
                    string ten_kh = FA.Global.Public.Get_String(luMa_kh2.drvReturn["ten_kh"]);
                    string ong_ba = FA.Global.Public.Get_String(luMa_kh2.drvReturn["ong_ba"]);

                    voucherlib.voucherlib.drvPh["ma_kh2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_kh2.Value = newKeyValue;
                    voucherlib.voucherlib.drvPh["ong_ba2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtOng_ba2.Value = ong_ba;
                    voucherlib.voucherlib.drvPh["ten_kh20"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_kh20.Value = ten_kh;
                    voucherlib.voucherlib.drvPh["dia_chi2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtDia_chi2.Value = dia_chi;
                    voucherlib.voucherlib.drvPh["ma_so_thue2"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_So_Thue2.Value = ma_so_thue;

                }
                #endregion
            }
        }
        /// <summary>
        /// Applies a payment code to the header: it clears the terms when the code is empty, and
        /// otherwise takes name, due dates and discount percent from the dmtt row.
        /// </summary>
        private void txtMa_tt_Validated(object sender, System.EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad == false) return;
            string newKeyValue = FA.Global.Public.Get_String(txtMa_tt.Value);
            string oldValue = FA.Global.Public.Get_String(txtMa_tt.OldValue);
            DateTime ngay_ct = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);

            // For an empty code, the payment date falls back to ngay_ct, the discount date becomes
            // DBNull and the percent 0.
            if (newKeyValue == string.Empty)
            {
                voucherlib.voucherlib.drvPh["ma_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_tt.Value = "";
                voucherlib.voucherlib.drvPh["ngay_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtNgay_tt.Value = ngay_ct;
                voucherlib.voucherlib.drvPh["ngay_tt_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtNgay_tt_ck.Value = System.DBNull.Value;
                voucherlib.voucherlib.drvPh["pt_tt_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtPt_tt_ck.Value = 0;
            }
            else if (string.Compare(newKeyValue, oldValue) != 0 || newKeyValue != string.Empty)
            {
                #region Fill at master
                // This branch runs for every non-empty code, so re-validating an unchanged code
                // repeats the lookup and recomputes the dates.
                LuMa_tt = new FA.Form.LookUpLib(newKeyValue, false, true, "dmtt");
                if (LuMa_tt.drvReturn != null)
                {
                    newKeyValue = FA.Global.Public.Get_String(LuMa_tt.drvReturn["ma_tt"]);
                    string ten_tt = FA.Global.Public.Get_String(LuMa_tt.drvReturn["ten_tt"]);
                    int pt_gg = FA.Global.Public.Get_Int(LuMa_tt.drvReturn["pt_gg"]);
                    int han_tt = FA.Global.Public.Get_Int(LuMa_tt.drvReturn["han_tt"]);
                    int han_tt_gg = FA.Global.Public.Get_Int(LuMa_tt.drvReturn["han_tt_gg"]);
                    // Unlike the empty case above, these dates count from ngay_lct. For example,
                    // han_tt 15 puts ngay_tt 15 days after ngay_lct.
                    DateTime ngay_tt = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_lct"]).AddDays(han_tt);
                    DateTime ngay_tt_ck = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_lct"]).AddDays(han_tt_gg);

                    voucherlib.voucherlib.drvPh["ma_tt"] = txtMa_tt.Value = newKeyValue;

                    voucherlib.voucherlib.drvPh["ten_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_tt.Value = ten_tt;

                    voucherlib.voucherlib.drvPh["ngay_tt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtNgay_tt.Value = ngay_tt;
                    voucherlib.voucherlib.drvPh["ngay_tt_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtNgay_tt_ck.Value = ngay_tt_ck;
                    voucherlib.voucherlib.drvPh["pt_tt_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtPt_tt_ck.Value = pt_gg;
                }
                #endregion
            }
        }
        /// <summary>
        /// Sets the header's ma_nvbh and ten_nvbh from a dmkh row filtered by nv_yn = 1, and is
        /// skipped in mode 'U'.
        /// </summary>
        private void txtMa_nvbh_Validated(object sender, System.EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            string key = FA.Global.Public.Get_String(txtMa_nvbh.Value);
            string oldvalue = FA.Global.Public.Get_String(txtMa_nvbh.OldValue);
            if (string.Compare(key, oldvalue) != 0 || key != string.Empty)
            {
                #region Select NVBH
                FA.Form.LookUpLib lookup =
                    new FA.Form.LookUpLib(key, false, true, "nv_yn = 1", "dmkh");
                if (lookup.drvReturn != null)
                {
                    key = FA.Global.Public.Get_String(lookup.drvReturn["ma_kh"]);

                    voucherlib.voucherlib.drvPh["ma_nvbh"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_nvbh.Value = key;
                    // The name comes from ten_kh when M_LAN is "V" and from ten_kh2 for any other
                    // language.
                    voucherlib.voucherlib.drvPh["ten_nvbh"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_nvbh.Value = FA.Global.Public.M_LAN == "V" ?
                        FA.Global.Public.Get_String(lookup.drvReturn["ten_kh"]) : FA.Global.Public.Get_String(lookup.drvReturn["ten_kh2"]);

                }
                #endregion
            }
        }
        /// <summary>
        /// Sets the header warehouse and copies the same code onto every line row, replacing each
        /// row's own ma_kho.
        /// </summary>
        private void txtMa_kho_Validated(object sender, System.EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad == false) return;
            string newKeyValue = FA.Global.Public.Get_String(txtMa_kho.Value);
            string oldValue = FA.Global.Public.Get_String(txtMa_kho.OldValue);
            if (string.Compare(newKeyValue, oldValue) != 0 || newKeyValue != string.Empty)
            {
                #region Fill at master
                // The lookup is limited to warehouses of the header's ma_dvcs, with quotes
                // doubled, so a warehouse of another unit is not offered.
                FA.Form.LookUpLib lookup =
                    new FA.Form.LookUpLib(newKeyValue, false, true, "ma_dvcs = '" + FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["ma_dvcs"]).Replace("'", "''") + "'", "dmkho");
                if (lookup.drvReturn != null)
                {
                    #region Fill at master

                    newKeyValue = FA.Global.Public.Get_String(lookup.drvReturn["ma_kho"]);
                    voucherlib.voucherlib.drvPh["ma_kho"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_kho.Value = newKeyValue;

                    #endregion

                    #region Fill at details
                    // Load DataView chi tiết 
                    foreach (DataRowView drvOrder in voucherlib.voucherlib.ListDataViews[1])
                    {
                        // Each row is edited inside BeginEdit/EndEdit, so the change is committed
                        // row by row.
                        drvOrder.BeginEdit();
                        drvOrder["ma_kho"] = newKeyValue;
                        drvOrder.EndEdit();
                    }

                    #endregion
                }
                #endregion
            }
        }
        /// <summary>
        /// Thoi gian chuan bi: validate
        /// </summary>
        private void txtThoi_gian_ch_Validated(object sender, System.EventArgs e)
        {
            string newKeyValue = FA.Global.Public.Get_String(txtThoi_gian_ch.Value);
            string oldValue = FA.Global.Public.Get_String(txtThoi_gian_ch.OldValue);
            // Compares the values as strings; when they are equal, nothing happens and no question
            // is asked.
            if (newKeyValue.CompareTo(oldValue) != 0)
            {
                // Lines change only when the user answers message "066" with 1; any other answer
                // leaves the header value alone but the lines untouched.
                if (FA.Global.Msg.Question(FA.Global.Message.Str("066"), 2) == 1)
                {
                    // Load DataView chi tiết 
                    foreach (DataRowView drvOrder in voucherlib.voucherlib.ListDataViews[1])
                    {
                        drvOrder.BeginEdit();
                        drvOrder["thoi_gian_ch"] = newKeyValue;
                        drvOrder.EndEdit();
                    }
                    // Called once after all rows carry the new thoi_gian_ch, with "ngay_ct" as its
                    // argument.
                    UpdateItemsShipAndDeliveryDate("ngay_ct");
                }
            }
        }
        /// <summary>
        /// Rejects any edit of this date while txtNgay_hua_nh holds a non-empty date.
        /// </summary>
        private void txtNgay_de_nghi_nh_PostValidating(object sender, C1.Win.C1Input.PostValidationEventArgs e)
        {
            if (FA.Global.Public.Get_DateTime(txtNgay_hua_nh.Value) != FA.Global.Public.GetEmptyDate())
            {
                FA.Global.Msg.Alert(FA.Global.Message.Str("064"), 2);
                // SetValueOnError with ShowErrorMessage off means the control's own error text is
                // suppressed, leaving the alert above as the only message shown.
                e.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.SetValueOnError;
                e.ErrorInfo.ShowErrorMessage = false;
                e.Succeeded = false;
                return;
            }
        }
        /// <summary>
        /// After the user confirms message "062", copies the new date onto every line and then
        /// calls UpdateItemsShipAndDeliveryDate with "ngay_nh".
        /// </summary>
        private void txtNgay_de_nghi_nh_Validated(object sender, System.EventArgs e)
        {
            DateTime newKeyValue = FA.Global.Public.Get_DateTime(txtNgay_de_nghi_nh.Value);
            DateTime oldValue = FA.Global.Public.Get_DateTime(txtNgay_de_nghi_nh.OldValue);
            if (newKeyValue.CompareTo(oldValue) != 0)
            {
                if (FA.Global.Msg.Question(FA.Global.Message.Str("062"), 2) == 1)
                {
                    // Load DataView chi tiết 
                    foreach (DataRowView drvOrder in voucherlib.voucherlib.ListDataViews[1])
                    {
                        drvOrder.BeginEdit();

                        // An empty date is stored as DBNull, so clearing the header clears each
                        // line's ngay_de_nghi_nh.
                        if (newKeyValue == FA.Global.Public.GetEmptyDate())
                            drvOrder["ngay_de_nghi_nh"] = DBNull.Value;
                        else
                            drvOrder["ngay_de_nghi_nh"] = newKeyValue;

                        // ngay_nh follows only a real date; clearing the header leaves each line's
                        // existing ngay_nh as it was.
                        drvOrder["ngay_nh"] = newKeyValue == FA.Global.Public.GetEmptyDate() ? drvOrder["ngay_nh"] : newKeyValue;

                        drvOrder.EndEdit();
                    }
                    // Called once after the loop, so it sees every row's updated ngay_nh.
                    UpdateItemsShipAndDeliveryDate("ngay_nh");

                }
            }
        }
    }
}
