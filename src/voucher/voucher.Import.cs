/*
 * Fills the detail lines of the voucher being edited from other documents and recalculates totals.
 * ImportItemPR0 reads tagged source headers from the list form's view and their tagged detail
 * lines from dvImp1, then writes priced rows into ListDataTables[1] and schedule rows into
 * ListDataTables[4]. CreateOrderMenual shows a picker dialog and passes its tagged rows to
 * ImportItemMenual, while ExtractFromOtherVoucher builds its own grid dialog of requirement lines.
 * Every path works on the shared static state in voucherlib.voucherlib (header row drvPh,
 * curVoucherID, Ma_Nt, Ty_Gia, the data tables) and on the form fields dvImp, dvImp1, dtImp and
 * get_data_from. cm_PositionChanged keeps dvImp1 filtered to the header under the list cursor, and
 * ImportItem runs the PR0 import only when get_data_from is 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FA.Global;
using FA.Form.Control;
using PELDERIX.Business;
using Math = FA.Global.Math;
using Message = FA.Global.Message;

namespace voucher
{
    public partial class voucher : FA.Form.Control.FAForm
    {
        /// <summary>
        /// Replaces the voucher's detail and schedule rows with lines taken from every tagged
        /// source header. The price list combo decides the pricing: "01" looks up a price list row,
        /// "02" reprices from the item's purchase price and the source header's rate, and any other
        /// value keeps the source line's own prices.
        /// </summary>
        public void ImportItemPR0()
        {
            String Ma_bang_gia = Public.Get_String(((voucherlib.voucherlib.frmVoucher as voucher).txtMa_bang_gia).SelectedValue);
     
            // Each existing detail row is marked deleted before the import, and any exception from
            // this loop is swallowed so the import still goes on.
            try
            {
                foreach (DataRowView drvTmp in voucherlib.voucherlib.ListDataViews[1])
                    drvTmp.Delete();
            }
            catch
            {
            }
            // Schedule rows in table 4 are cleared the same way, because they hang off detail
            // lines through ln_item and would otherwise point at deleted lines.
            try
            {
                foreach (DataRowView drvTmp in voucherlib.voucherlib.ListDataViews[4])
                    drvTmp.Delete();
            }
            catch
            {
            }

            // Only headers whose tag is not "0" are imported; for each one, its detail lines are
            // read through dvImp1.
            dvImp = FA.Form.frmList.dv;
            // -32768 is the first line number when the detail view is empty; ln carries across
            // headers.
            int ln = -32768;
            String Ma_KH = Public.Get_String((voucherlib.voucherlib.frmVoucher as voucher).txtMa_Kh.Value);
            String Ma_dvcs = Public.Get_String((voucherlib.voucherlib.frmVoucher as voucher).txtMa_dvcs.Value);

            for (int i = 0; i < dvImp.Count; i++)
            {
                if (Public.Get_String(dvImp[i]["tag"]) == "0")
                    continue;

                String Stt_rec = Public.Get_String(dvImp[i]["stt_rec"]),
                    So_ct = Strings.Trim(Public.Get_String(dvImp[i]["so_ct"])),
                    Ma_bp_yc = Public.Get_String(dvImp[i]["ma_bp"]).Trim();
               
                // Each chained assignment sets the form control first and then copies the same
                // value into the header row. With several tagged headers, the last header's values
                // are the ones that remain.
                voucherlib.voucherlib.drvPh["ma_bp"] = ((voucherlib.voucherlib.frmVoucher as voucher).txtMa_bp.Value = Ma_bp_yc); 
                voucherlib.voucherlib.drvPh["so_phieu_yc"] = ((voucherlib.voucherlib.frmVoucher as voucher).txtSo_phieu_yc.Value = So_ct);
                voucherlib.voucherlib.drvPh["stt_rec_yc"] = Stt_rec;
                
                // Once lines exist, numbering resumes 256 above the current maximum. For example,
                // lines -32768, -32764 and -32760 from the first header make the second header
                // start at -32504.
                if (voucherlib.voucherlib.ListDataViews[1].Count != 0)
                    ln = Public.Get_Int(voucherlib.voucherlib.ListDataTables[1].Compute("MAX(ln)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'")) + 256;

                // Narrows dvImp1 to this header's lines. This overrides whatever filter
                // cm_PositionChanged set last.
                dvImp1.RowFilter = "stt_rec = '" + Stt_rec + "'";

                for (int j = 0; j < dvImp1.Count; j++)
                {
                    if (Public.Get_String(dvImp1[j]["tag"]) == "0")
                        continue;

                    // drvPrice stays null unless price list "01" is chosen, so the override block
                    // further down runs only in that case.
                    DataRowView drvPrice = null;
                    DataRow drNew = voucherlib.voucherlib.ListDataTables[1].NewRow();
                    drNew["stt_rec"] = voucherlib.voucherlib.curVoucherID;
                    drNew["ln"] = ln;

                    // The _pr0 columns keep the source voucher id, number and line, so each
                    // imported line can be traced back to its origin.
                    drNew["stt_rec_pr0"] = Stt_rec;
                    drNew["so_ct_pr0"] = dvImp1[j]["so_ct"];
                    drNew["ln_pr0"] = dvImp1[j]["ln"];

                    String Ma_vt = Public.Get_String(dvImp1[j]["ma_vt"]), Dvt = Public.Get_String(dvImp1[j]["dvt"]);
                    drNew["ma_vt"] = Ma_vt;
                    drNew["ten_vt"] = dvImp1[j]["ten_vt"];
                    drNew["dvt"] = Dvt;
                    drNew["dau_tuan"] = dvImp1[j]["dau_tuan"];
                    drNew["po_khsx"] = dvImp1[j]["po_khsx"];
                    drNew["he_so"] = dvImp1[j]["he_so"];
                    drNew["ma_kho"] = dvImp1[j]["ma_kho"];

                    drNew["muc_dich_sd"] = dvImp1[j]["muc_dich_sd"];
                    drNew["dien_giai"] = dvImp1[j]["dien_giai"];

                    drNew["dvt1"] = dvImp1[j]["dvt1"];
                    drNew["so_luong1"] = dvImp1[j]["so_luong1"];

                    // gia_cuoi holds the item's gia_mua2 from dmvt. Values placed inside quoted
                    // SQL literals pass through SqlText throughout this method.
                    drNew["gia_cuoi"] = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmvt", "gia_mua2", "ma_vt = '" + SqlText(Ma_vt) + "'"));
                    // ngay_nh is set to the earliest promised date among the ctkhnh schedule rows
                    // of this source line. The line number is concatenated as an unquoted number.
                    drNew["ngay_nh"] = Public.Get_DateTime(
                        Sql.SQLExecuteScalar(Public.cn, "SELECT MIN(ngay_hua_nh) FROM ctkhnh WHERE stt_rec = '" + SqlText(Stt_rec) + "' AND ln_item = " + dvImp1[j]["ln"])
                    );
                    decimal so_luong_ct = Public.Get_Decimal(dvImp1[j]["so_luong"]);
                    drNew["so_luong"] = so_luong_ct;

                    // The approved quantity starts out equal to the imported quantity.
                    drNew["sl_duyet"] = so_luong_ct;
                    decimal weight = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmvt", "weight", "ma_vt ='" + SqlText(Ma_vt) + "'"));
                    // weight is the total weight of the line. For example, 10 units with a unit
                    // weight of 2.5 give 25.
                    drNew["weight"] = so_luong_ct * weight;

                    drNew["mss"] = Public.Get_String(Sql.GetValue(Public.cn, "dmvt", "mss", "ma_vt ='" + SqlText(Ma_vt) + "'"));
                    drNew["xcolor"] = Public.Get_String(Sql.GetValue(Public.cn, "dmvt", "xcolor", "ma_vt ='" + SqlText(Ma_vt) + "'"));
                    drNew["qc_yn"] = Public.Get_Int(Sql.GetValue(Public.cn, "dmvt", "qc_yn", "ma_vt ='" + SqlText(Ma_vt) + "'"));
                    drNew["so_ct_dhb"] = dvImp1[j]["so_ct_dhb"];

                    // For price list "01", the lookup uses the unit, item, unit of measure,
                    // quantity, customer and the current voucher currency.
                    if (Ma_bang_gia == "01")
                        drvPrice = Poctpo1.GetMainItemPrice(Ma_dvcs, Ma_vt, Dvt, so_luong_ct, Ma_KH, voucherlib.voucherlib.Ma_Nt);
                    //Lấy thông tin ngoại tệ
                    String Ma_Nt = Public.Get_String(voucherlib.voucherlib.drvPh["ma_nt"]);
                    // Without a currency code, the voucher's current rate is kept as the rate.
                    decimal Ty_Gia0 = voucherlib.voucherlib.Ty_Gia;
                    decimal Gia_nt = Public.Get_Decimal(dvImp1[j]["gia_nt1"]);
                    decimal Gia = Public.Get_Decimal(dvImp1[j]["gia1"]);
                    //Lấy thông tin mặc định thuế suất
                    String Ma_Thue = Public.Get_String(solib.VoucherDefault.drv["ma_thue"]);
                    // Transaction type 2 on the header forces tax code "00", whose rate is then
                    // read from dmthue like any other code.
                    if (Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]) == 2)
                        Ma_Thue = "00";
                    decimal Thue_suat = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmthue", "thue_suat", "ma_thue = '" + SqlText(Ma_Thue) + "'"));
                    String Ma_Thue_NK = Public.Get_String(solib.VoucherDefault.drv["ma_thue_nk"]);
                    decimal Thue_suat_NK = 0;
                    String TK_Thue_NK = "";
                    // The import tax rate and account come from dmthuenk for the default import
                    // tax code.
                    Thue_suat_NK = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmthuenk", "thue_suat_nk", "ma_thue_nk = '" + SqlText(Ma_Thue_NK) + "'"));
                    TK_Thue_NK = Public.Get_String(Sql.GetValue(Public.cn, "dmthuenk", "tk_thue_nk", "ma_thue_nk = '" + SqlText(Ma_Thue_NK) + "'"));
                    String Ma_Ck = Public.Get_String(solib.VoucherDefault.drv["ma_ck"]);
                    // The discount percent always comes from the default discount code; a price
                    // list row does not change it.
                    decimal Pt_Ck = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmmack", "pt_ck", "ma_ck = '" + SqlText(Ma_Ck) + "'"));

                    //Tồn tại bảng giá chi tiết mặt hàng
                    if (drvPrice != null)
                    {
                        // When a price list row exists, it replaces the foreign price and both tax
                        // codes and rates. The import tax account is still taken from the default
                        // code.
                        Gia_nt = Public.Get_Decimal(drvPrice["gia0"]);
                        Ma_Thue = Public.Get_String(drvPrice["ma_thue"]);
                        Thue_suat = Public.Get_Decimal(drvPrice["thue_suat"]);
                        Ma_Thue_NK = Public.Get_String(drvPrice["ma_thue_nk"]);
                        Thue_suat_NK = Public.Get_Decimal(drvPrice["thue_suat_nk"]);
                    }
                    //Khác VND lấy tỷ giá ngoại tệ
                    if (Ma_Nt != "")
                    {
                        // A non-empty currency code gets the rate for the voucher date from
                        // DmTgNt.GetFCRate.
                        PELDERIX.Business.DmTgNt dstg = new PELDERIX.Business.DmTgNt();
                        Ty_Gia0 = dstg.GetFCRate(Ma_Nt, Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]));
                    }
                    // Writes the currency code and rate back to the header, the form and the
                    // shared fields before EDFC runs. The conversions below therefore read
                    // voucherlib.voucherlib.Ty_Gia, which now holds this rate.
                    voucherlib.voucherlib.drvPh["ma_nt"] = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Nt.Value = voucherlib.voucherlib.Ma_Nt = Ma_Nt;
                    voucherlib.voucherlib.drvPh["ty_gia"] = (voucherlib.voucherlib.frmVoucher as voucher).txtTy_Gia.Value = voucherlib.voucherlib.Ty_Gia = Ty_Gia0;
                    this.EDFC();
                    drNew["gia_mua_nt"] = Gia_nt;
                    // The foreign amount uses the M_ROUND_TIEN_NT option as its rounding digits.
                    decimal tien_nt = Math.Round(so_luong_ct * Gia_nt, Options.Int("M_ROUND_TIEN_NT"));
                    drNew["tien_mua_nt"] = tien_nt;
                    //-- Tự tính Giá và tiền--
                    decimal tien = Math.Round(so_luong_ct * Gia, Options.Int("M_ROUND_TIEN"));
                    // Tax and discount are computed in foreign currency first and then converted.
                    // For example, tien_nt 100 at 10% gives thue_nt 10, and at a rate of 25000
                    // that gives thue 250000.
                    decimal thue_nt = Math.Round((tien_nt * Thue_suat / 100), Options.Int("M_ROUND_TIEN_NT"));
                    decimal thue = Math.Round((thue_nt * voucherlib.voucherlib.Ty_Gia), Options.Int("M_ROUND_TIEN"));
                    decimal ck_nt = Math.Round((tien_nt * Pt_Ck / 100), Options.Int("M_ROUND_TIEN_NT"));
                    decimal ck = Math.Round((ck_nt * voucherlib.voucherlib.Ty_Gia), Options.Int("M_ROUND_TIEN"));
                    // When the voucher is in the base currency (M_MA_NT0), price, amount, tax and
                    // discount each get one value for both currencies, rounded with the
                    // base-currency option.
                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        Gia = Gia_nt;
                        tien = tien_nt = Math.Round(Gia_nt * so_luong_ct, Options.Int("M_ROUND_TIEN"));
                        thue = thue_nt = Math.Round((tien_nt * Thue_suat / 100), Options.Int("M_ROUND_TIEN"));
                        ck = ck_nt = Math.Round((tien_nt * Pt_Ck / 100), Options.Int("M_ROUND_TIEN"));
                    }
                    // Outside price list "02", the foreign purchase price stays equal to Gia_nt.
                    decimal gia_mua_nt = Gia_nt;
                    if (Ma_bang_gia == "02")
                    {
                        // For price list "02", the rate comes from the source header in ph91 and
                        // the price from dmvt.gia_mua2. For example, gia_mua_nt 2 at rate 25000
                        // gives Gia 50000, and 10 units give tien_nt 20 and tien 500000.
                        Ty_Gia0 = Public.Get_Decimal(Sql.GetValue(Public.cn, "ph91", "ty_gia", "stt_rec = '" + SqlText(Stt_rec) + "'"));
                        gia_mua_nt = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmvt", "gia_mua2", "ma_vt = '" + SqlText(Ma_vt) + "'"));
                        Gia = Math.Round(gia_mua_nt * Ty_Gia0, Options.Int("M_ROUND_GIA"));
                        tien_nt = Math.Round(so_luong_ct * gia_mua_nt, Options.Int("M_ROUND_TIEN_NT"));
                        tien = Math.Round(tien_nt * Ty_Gia0, Options.Int("M_ROUND_TIEN"));
                        thue_nt = Math.Round((tien_nt * Thue_suat / 100), Options.Int("M_ROUND_TIEN_NT"));
                        thue = Math.Round((thue_nt * Ty_Gia0), Options.Int("M_ROUND_TIEN"));
                        ck_nt = Math.Round((tien_nt * Pt_Ck / 100), Options.Int("M_ROUND_TIEN_NT"));
                        ck = Math.Round((ck_nt * Ty_Gia0), Options.Int("M_ROUND_TIEN"));
                        // Same base-currency collapse as above, applied to the repriced values.
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                        {
                            Gia = gia_mua_nt;
                            tien = tien_nt = Math.Round(gia_mua_nt * so_luong_ct, Options.Int("M_ROUND_TIEN"));
                            thue = thue_nt = Math.Round((tien_nt * Thue_suat / 100), Options.Int("M_ROUND_TIEN"));
                            ck = ck_nt = Math.Round((tien_nt * Pt_Ck / 100), Options.Int("M_ROUND_TIEN"));
                        }
                    }

                    drNew["gia_mua"] = Gia;
                    // This overwrites the gia_mua_nt written earlier, so branch "02" wins for this
                    // column.
                    drNew["gia_mua_nt"] = gia_mua_nt;

                    drNew["tien_mua"] = tien;
                    drNew["tien_mua_nt"] = tien_nt;
                    drNew["ma_thue"] = Ma_Thue;
                    drNew["thue_suat"] = Thue_suat;
                    drNew["thue"] = thue;
                    drNew["thue_nt"] = thue_nt;

                    drNew["ma_ck"] = Ma_Ck;
                    drNew["pt_ck"] = Pt_Ck;
                    drNew["ck"] = ck;
                    drNew["ck_nt"] = ck_nt;

                    //Thuế nhập khẩu
                    if (Public.Get_Int((voucherlib.voucherlib.frmVoucher as voucher).txtMa_Gd.Value) == 2)
                    {
                        // Import tax is filled only when the form's transaction type is 2. This
                        // reads the form control, whereas the tax code override above reads the
                        // header row.
                        drNew["ma_thue_nk"] = Ma_Thue_NK;
                        drNew["thue_suat_nk"] = Thue_suat_NK;
                        drNew["tk_thue_nk"] = TK_Thue_NK;
                        // Import tax follows the same order as VAT. For example, tien_nt 100 at 5%
                        // gives nk_nt 5, which is then converted with the shared rate.
                        decimal nk_nt = Math.Round(tien_nt * Thue_suat_NK / 100, Options.Int("M_ROUND_TIEN_NT"));
                        decimal nk = Math.Round(nk_nt * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                        {
                            nk = nk_nt = Math.Round(tien_nt * Thue_suat_NK / 100, Options.Int("M_ROUND_TIEN"));
                        }
                        drNew["nk"] = nk;
                        drNew["nk_nt"] = nk_nt;

                    }

                    // Schedule numbering restarts for every detail line at -32768, or at 8 above
                    // the table's current maximum for this voucher.
                    int dmLn_NH = -32768;
                    if (voucherlib.voucherlib.ListDataViews[4].Count != 0)
                        dmLn_NH = Public.Get_Int(voucherlib.voucherlib.ListDataTables[4].Compute("MAX(ln)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'")) + 8;
                    // Reads the schedule rows of the source line, keyed by the source voucher id
                    // and line number.
                    DataTable dt = Poctpo1.GetCtkhnh(
                        Public.Get_String(dvImp1[j]["stt_rec"])
                        , Public.Get_Int(dvImp1[j]["ln"])
                    );
                    foreach (DataRow drItem in dt.Rows)
                    {
                        DataRow drNh = voucherlib.voucherlib.ListDataTables[4].NewRow();

                        drNh["stt_rec"] = voucherlib.voucherlib.curVoucherID;
                        // ln_item ties the schedule row to the detail line number being built.
                        drNh["ln_item"] = ln;
                        drNh["ln"] = dmLn_NH;
                        drNh["ma_vt"] = Ma_vt;
                        drNh["ten_vt"] = Public.Get_String(Sql.GetValue(Public.cn, "dmvt", "ten_vt", "ma_vt ='" + SqlText(Ma_vt) + "'"));
                        drNh["ngay_de_nghi_nh"] = drItem["ngay_de_nghi_nh"];
                        // The promised date is seeded from the proposed date.
                        drNh["ngay_hua_nh"] = drItem["ngay_de_nghi_nh"];
                        drNh["ghi_chu"] = drItem["ghi_chu"];
                        // The proposed date is turned into an en-US string so it can be compared
                        // inside the SQL date range.
                        String ngay = Public.Convert_to_en_US(drItem["ngay_de_nghi_nh"]);
                        // The year is the last two characters of the name of the 'Y' period that
                        // contains the date, and the week is the two-digit, zero-padded name of
                        // the matching 'W' period.
                        String nam = Public.Get_String(
                            Sql.SQLExecuteScalar(Public.cn, "SELECT RIGHT(period_name,2) FROM date WHERE '" + SqlText(ngay) + "' BETWEEN period_start AND period_end AND period_type = 'Y';")
                        );
                        String tuan = Public.Get_String(
                            Sql.SQLExecuteScalar(Public.cn, "SELECT RIGHT('00'||period_name,2) FROM date WHERE '" + SqlText(ngay) + "' BETWEEN period_start AND period_end AND period_type = 'W';")
                        );
                        // The delivery week code joins year and week, so year "24" and week "07"
                        // give "2407".
                        drNh["tuan_gh"] = nam + tuan;
                        drNh["so_luong"] = drItem["so_luong"];
                        // Schedule rows with zero quantity are dropped, and the line counter moves
                        // on only when a row is added.
                        if (Public.Get_Decimal(drItem["so_luong"]) != 0)
                        {
                            voucherlib.voucherlib.ListDataTables[4].Rows.Add(drNh);
                            dmLn_NH += 8;
                        }
                    }
                    // A detail line with zero quantity is not added, and ln moves on by 4 only
                    // when a line is added.
                    if (so_luong_ct != 0)
                    {
                        voucherlib.voucherlib.ListDataTables[1].Rows.Add(drNew);
                        // Recalculates the added line, looked up by voucher id and line number,
                        // before the next line is built.
                        this.ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, ln);
                        ln += 4;
                    }
                }
            }
            // Once all headers are processed, import dates, all lines and then the totals are
            // refreshed in that order.
            this.UpdateNgay_NH();
            this.ReCalAllOnRows();
            this.UpdateTotal();
        }
        /// <summary>
        /// Runs only in add ('A') or edit ('E') mode. Setting get_data_from to 2 makes ImportItem
        /// skip the PR0 import. The picker receives its data through the static frmOMenual.ds,
        /// loaded with a blank unit, a blank customer and today's date.
        /// </summary>
        public void CreateOrderMenual()
        {
            if (voucherlib.voucherlib.M_MODE != 'A' && voucherlib.voucherlib.M_MODE != 'E')
                return;
            get_data_from = 2;
            POCreate poCreate = new POCreate();
            poCreate.Firstload = true;
            poCreate.Ma_dvcs = "";
            poCreate.Ma_kh0 = "";
            poCreate.Ngay_ct2 = DateTime.Now;
            frmOMenual.ds = poCreate.ReadData();

            // The using block disposes the dialog on both the cancel return and the normal path.
            using (frmOMenual f = new frmOMenual())
            if (f.ShowDialog() != DialogResult.OK)
                return;

            // On OK, dvImp wraps dtImp, the table the picker's selection is read from.
            dvImp = new DataView(dtImp);
            this.ImportItemMenual();
        }
        /// <summary>
        /// Replaces the detail lines with the tagged rows of dvImp, taking prices as entered, with
        /// no rate conversion and no tax.
        /// </summary>
        public void ImportItemMenual()
        {
            try
            {
                foreach (DataRowView drvTmp in voucherlib.voucherlib.ListDataViews[1])
                    drvTmp.Delete();
            }
            catch
            {
            }

            // Only rows ticked with tag 1 are imported.
            dvImp.RowFilter = "tag = 1";
            int ln = -32768;
            // Lines here are numbered in steps of 2, from -32768 or from 2 above the current
            // maximum.
            if (voucherlib.voucherlib.ListDataViews[1].Count != 0)
                ln = Public.Get_Int(voucherlib.voucherlib.ListDataTables[1].Compute("MAX(ln)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'")) + 2;

            for (int i = 0; i < dvImp.Count; i++)
            {
                DataRow drNew = voucherlib.voucherlib.ListDataTables[1].NewRow();
                drNew["stt_rec"] = voucherlib.voucherlib.curVoucherID;
                drNew["ln"] = ln;

                String Ma_vt = Public.Get_String(dvImp[i]["ma_vt"]), Dvt = Public.Get_String(dvImp[i]["dvt"]);
                drNew["ma_vt"] = Ma_vt;
                drNew["ten_vt"] = dvImp[i]["ten_vt"];
                drNew["dvt"] = dvImp[i]["dvt"];
                // Conversion factor is fixed at 1, and every line is marked approved through
                // app_yn_i.
                drNew["he_so"] = 1;
                drNew["ma_kho"] = dvImp[i]["ma_kho"];
                drNew["gia_cuoi"] = Public.Get_Decimal(Sql.GetValue(Public.cn, "dmvt", "gia_mua2", "ma_vt = '" + SqlText(Ma_vt) + "'"));
                decimal so_luong = Public.Get_Decimal(dvImp[i]["so_luong"]);
                drNew["so_luong"] = so_luong;
                drNew["sl_duyet"] = so_luong;
                drNew["app_yn_i"] = 1;

                decimal gia_mua_nt = Public.Get_Decimal(dvImp[i]["gia_mua"]);
                drNew["gia_mua_nt"] = gia_mua_nt;
                decimal tien_mua_nt = Public.Get_Decimal(dvImp[i]["tien_mua"]);
                drNew["tien_mua_nt"] = tien_mua_nt;

                // Base-currency price and amount copy the foreign ones unchanged, with no rate
                // applied.
                drNew["gia_mua"] = gia_mua_nt;
                drNew["tien_mua"] = tien_mua_nt;

                // Only positive quantities are added, so zero and negative rows are skipped, and
                // ln moves on only for added rows.
                if (so_luong > 0)
                {
                    voucherlib.voucherlib.ListDataTables[1].Rows.Add(drNew);
                    ln += 2;
                }
            }
            // Only totals are refreshed here; lines are not recalculated as in ImportItemPR0.
            this.UpdateTotal();
        }
        /// <summary>
        /// Opens the contract progress form, but only in mode 'U'; in any other mode it shows
        /// warning "073". The form reads its inputs from static properties, which must be set
        /// before ShowDialog.
        /// </summary>
        public void TrackingProcessesContract()
        {
            if (voucherlib.voucherlib.M_MODE == 'U')
            {
                frmTiendohd frm = new frmTiendohd();
                frmTiendohd.Stt_rec = voucherlib.voucherlib.curVoucherID;
                // The job code is read from ct94 for this voucher id, and its name is then looked
                // up in dmvv.
                frmTiendohd.Ma_vv = Public.Get_String(Sql.GetValue(Public.cn, "ct94", "ma_vv", "stt_rec = '" + SqlText(voucherlib.voucherlib.curVoucherID) + "'"));
                frmTiendohd.Ten_vv = Public.Get_String(Sql.GetValue(Public.cn, "dmvv", "ten_vv", "ma_vv = '" + SqlText(frmTiendohd.Ma_vv) + "'"));
                frmTiendohd.Ma_kh = Public.Get_String(voucherlib.voucherlib.drvPh["ma_kh"]);
                frmTiendohd.Ten_kh = Public.Get_String(voucherlib.voucherlib.drvPh["ten_kh"]);
                frmTiendohd.Ngay_ship = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ship"]);
                // The arrival date comes from the form's date control, not from the header row.
                frmTiendohd.Ngay_ve = Public.Get_DateTime((voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Nh.Value);
                frm.Text = Message.Str("074");

                frm.ShowDialog();
                // Disposes the form explicitly, since a form shown with ShowDialog is not disposed
                // when it closes.
                frm.Dispose();
            }
            else
            {
                Msg.Warning(Message.Str("073"));
            }
        }
        /// <summary>
        /// Runs only in add or edit mode. It builds a modal form in code, the same size as this
        /// one, listing requirement lines, and on OK replaces the detail lines with the ticked
        /// ones.
        /// </summary>
        public void ExtractFromOtherVoucher()
        {
            if (voucherlib.voucherlib.M_MODE != 'A' && voucherlib.voucherlib.M_MODE != 'E')
                return;

            Button btnOK, btnCancel;
            FAForm frmGetData;
            {
                frmGetData = new FAForm();
                frmGetData.Left = frmGetData.Top = 0;
                frmGetData.Width = this.Width; frmGetData.Height = this.Height;
                frmGetData.Text = Message.Str("I00");
                frmGetData.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                gridImport = new FAGrid();
                gridImport.AllowAddNew = gridImport.AllowDelete = false;
                gridImport.Left = gridImport.Top = 0;
                // The grid leaves an 80-pixel strip at the bottom for the buttons, and its anchors
                // let it grow with the form.
                gridImport.Width = this.Width - 5; gridImport.Height = this.Height - 80;
                gridImport.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                gridImport.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                gridImport.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
                btnOK = new System.Windows.Forms.Button();
                btnOK.Top = this.Height - 75;
                // OK sits 160 pixels from the right edge, and Cancel sits 1 pixel to its right.
                // With a width of 800, OK starts at 640 and Cancel at 716.
                btnOK.Left = this.Width - 80 - 80;
                btnOK.Width = 75; btnOK.Text = Message.Str("I04");
                btnOK.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                // Because each button has a DialogResult, clicking it closes the form and sets the
                // value that ShowDialog returns.
                btnOK.DialogResult = DialogResult.OK;
                btnCancel = new System.Windows.Forms.Button();
                btnCancel.Top = btnOK.Top; btnCancel.Left = btnOK.Left + btnOK.Width + 1;
                btnCancel.Width = 75; btnCancel.Text = Message.Str("I05");
                btnCancel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                btnCancel.DialogResult = DialogResult.Cancel;

                frmGetData.Controls.Add(this.gridImport);
                frmGetData.Controls.Add(btnOK);
                frmGetData.Controls.Add(btnCancel);
                

                _dvPRItemsRequimentList = new DataView();
                // Requirement lines are loaded for the header's voucher id, unit, department and
                // date.
                _dvPRItemsRequimentList = Poctpo1.GetPurchRequiment(Public.Get_String(voucherlib.voucherlib.drvPh["stt_rec"]), Public.Get_String(voucherlib.voucherlib.drvPh["ma_dvcs"]),
                    Public.Get_String(voucherlib.voucherlib.drvPh["ma_bp"]), Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]));
                gridImport.SetDataBinding(_dvPRItemsRequimentList, null);
                gridImport.SetGridDefine("PVImportFromPO");
                // After the grid layout is applied, the listed columns are locked. Columns left
                // editable, such as the tag used below, are the ones the user can change.
                gridImport.Cols["ngay_ct"].AllowEditing =
                gridImport.Cols["so_ct"].AllowEditing =
                gridImport.Cols["ma_vt"].AllowEditing =
                gridImport.Cols["ten_vt"].AllowEditing =
                gridImport.Cols["ten_vt2"].AllowEditing =
                gridImport.Cols["dvt"].AllowEditing =
                gridImport.Cols["so_luong"].AllowEditing =
                gridImport.Cols["so_luong_da_nhap"].AllowEditing =
                false;
            }
            if (frmGetData.ShowDialog(this) == DialogResult.OK)
            {
                // Unlike the other imports, this delete loop is not wrapped in try/catch.
                foreach (DataRowView drvTmp in voucherlib.voucherlib.ListDataViews[1])
                    drvTmp.Delete();
                // Only rows ticked with tag 1 are copied.
                _dvPRItemsRequimentList.RowFilter = "tag = 1";
                int ln = -32768;
                if (voucherlib.voucherlib.ListDataViews[1].Count != 0)
                    ln = Public.Get_Int(voucherlib.voucherlib.ListDataViews[1][voucherlib.voucherlib.ListDataViews[1].Count - 1]["ln"]) + 256;
                for (int i = 0; i < _dvPRItemsRequimentList.Count; i++)
                {
                    DataRow drNew = voucherlib.voucherlib.ListDataTables[1].NewRow();
                    drNew["stt_rec"] = voucherlib.voucherlib.curVoucherID;
                    drNew["ln"] = ln;

                    drNew["ma_vt"] = _dvPRItemsRequimentList[i]["ma_vt"];
                    drNew["ten_vt"] = _dvPRItemsRequimentList[i]["ten_vt"];

                    drNew["dvt"] = _dvPRItemsRequimentList[i]["dvt"];
                    drNew["he_so"] = _dvPRItemsRequimentList[i]["he_so"];
                    drNew["weight"] = _dvPRItemsRequimentList[i]["weight"];
                    drNew["volume"] = _dvPRItemsRequimentList[i]["volume"];
                    drNew["ma_kho"] = _dvPRItemsRequimentList[i]["ma_kho"];
                    drNew["ma_lo"] = "";
                    decimal so_luong = Public.Get_Decimal(_dvPRItemsRequimentList[i]["so_luong"]);
                    drNew["so_luong"] = so_luong;
                    // The received quantity is set equal to the requested quantity.
                    drNew["so_luong_da_nhap"] = so_luong;
                    decimal gia_nt0 = Public.Get_Decimal(_dvPRItemsRequimentList[i]["gia_nt"]);
                    drNew["gia_nt0"] = gia_nt0;
                    // Amounts are plain quantity times price, with no rounding option applied.
                    drNew["tien_nt0"] = so_luong * gia_nt0;

                    decimal gia0 = Public.Get_Decimal(_dvPRItemsRequimentList[i]["gia"]);
                    drNew["gia0"] = gia0;
                    drNew["tien0"] = so_luong * gia0;
                    drNew["tk_vt"] = _dvPRItemsRequimentList[i]["tk_vt"];
                    drNew["ma_vv"] = _dvPRItemsRequimentList[i]["ma_vv"];

                    // The _pr0 columns keep a link to the requirement voucher, its line and its
                    // number.
                    drNew["stt_rec_pr0"] = _dvPRItemsRequimentList[i]["stt_rec"];
                    drNew["ln_pr0"] = _dvPRItemsRequimentList[i]["ln"];
                    drNew["so_ct_pr0"] = _dvPRItemsRequimentList[i]["so_ct"];

                    // Document and receipt dates are copied from the header.
                    drNew["ngay_ct"] = voucherlib.voucherlib.drvPh["ngay_ct"];
                    drNew["ngay_nh"] = voucherlib.voucherlib.drvPh["ngay_nh"];

                    voucherlib.voucherlib.ListDataTables[1].Rows.Add(drNew);
                    ln += 256;
                }
            }
            // Runs on both OK and Cancel: the dialog is disposed, the ct94 layout is reapplied to
            // the first detail grid, the header position handler is called with null arguments,
            // and totals are refreshed.
            frmGetData.Dispose();
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct,
                "ct94", voucherlib.voucherlib.ListGridDetails[0]);
            voucherlib.voucherlib.cmPh_PositionChanged(null, null);
            this.UpdateTotal();
        }
        /// <summary>
        /// Only get_data_from 1 triggers an import here; any other value does nothing.
        /// </summary>
        public void ImportItem()
        {
            if (get_data_from == 1) this.ImportItemPR0();
        }

        /// <summary>
        /// Keeps dvImp1 showing only the lines of the header currently selected in the list form,
        /// and leaves the filter unchanged when no row is selected.
        /// </summary>
        static void cm_PositionChanged(object sender, EventArgs e)
        {
            if (FA.Form.frmList.drv != null)
                dvImp1.RowFilter = "stt_rec = '" + FA.Global.Public.Get_String(FA.Form.frmList.drv["stt_rec"]) + "'";
        }
    }
}
