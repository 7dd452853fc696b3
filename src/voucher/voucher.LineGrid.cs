/*
 * Event handlers for the detail grid and the charges grid of the voucher form keep each line's
 * prices, amounts, discount, tax and import duty in step as cells are edited. The handlers read
 * header values from voucherlib.voucherlib.drvPh, the exchange rate Ty_Gia and the currency Ma_Nt,
 * and write results back into the row's DataRowView. A line is tied to rows of ListDataViews[4]
 * through ln_item matching the line's ln, so adding, deleting or changing an item also touches
 * those rows. Most edits end by calling ReCalAllOnRow for the edited ln and then UpdateTotal, so
 * the voucher totals follow each change.
 */
using System;
using System.Windows.Forms;
using FA.Global;
using FA.Form;
using C1.Win.C1FlexGrid;
using FA.Form.Control;
using PELDERIX.Business;
using System.Data;
using C1.Win.C1Input;
using Npgsql;
using System.Net.Mail;
using Attachment = System.Net.Mail.Attachment;

namespace voucher
{
    public partial class voucher : FA.Form.Control.FAForm
    {
        #region ------------ Hàm phục vụ lưới ------------
        /// <summary>
        /// Fills a new detail row with the header's time text, voucher date and tax code "00", then
        /// carries the header's delivery dates into it. The three date checks run in order, so the
        /// last non-empty one wins for ngay_nh. For example, if the header has ngay_nh and
        /// ngay_hua_nh set but ngay_de_nghi_nh empty, the row's ngay_nh ends up equal to
        /// ngay_hua_nh. Empty dates are detected by comparing with GetEmptyDate, so they are never
        /// copied onto the row.
        /// </summary>
        private void GridCt_AfterAddRow(object sender, RowColEventArgs e)
        {
            DateTime ngay_de_nghi_nh = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_de_nghi_nh"]);
            DateTime ngay_hua_nh = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_hua_nh"]);
            DateTime ngay_nh = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_nh"]);
            DateTime ngay_ct = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
            string thoi_gian_ch = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["thoi_gian_ch"]);
            FAGrid gridCt = sender as FAGrid;
            (gridCt.Rows[e.Row].DataSource as DataRowView)["thoi_gian_ch"] = thoi_gian_ch;
            (gridCt.Rows[e.Row].DataSource as DataRowView)["ngay_ct"] = ngay_ct;
            (gridCt.Rows[e.Row].DataSource as DataRowView)["ma_thue"] = "00";
            // Seeds ngay_nh from the header; the two checks below may overwrite it.
            if (ngay_nh != FA.Global.Public.GetEmptyDate())
            {
                (gridCt.Rows[e.Row].DataSource as DataRowView)["ngay_nh"] = ngay_nh;
            }
            // A non-empty requested date replaces the header ngay_nh on the row.
            if (ngay_de_nghi_nh != FA.Global.Public.GetEmptyDate())
            {
                (gridCt.Rows[e.Row].DataSource as DataRowView)["ngay_de_nghi_nh"] = ngay_de_nghi_nh;
                (gridCt.Rows[e.Row].DataSource as DataRowView)["ngay_nh"] = ngay_de_nghi_nh;
            }
            // A non-empty promised date has the final say over ngay_nh, because this check runs
            // last.
            if (ngay_hua_nh != FA.Global.Public.GetEmptyDate())
            {
                (gridCt.Rows[e.Row].DataSource as DataRowView)["ngay_hua_nh"] = ngay_hua_nh;
                (gridCt.Rows[e.Row].DataSource as DataRowView)["ngay_nh"] = ngay_hua_nh;
            }
        }

        /// <summary>
        /// Before a detail line is removed, deletes the linked rows in ListDataViews[4] whose
        /// ln_item equals the line's ln for the current voucher. The view is narrowed to that ln,
        /// walked and trimmed, then reset to show every row of the voucher.
        /// </summary>
        private void GridCt_BeforeDeleteRow(object sender, RowColEventArgs e)
        {
            FAGrid gridCt = sender as FAGrid;
            DataRowView drvGrid = gridCt.Rows[e.Row].DataSource as DataRowView;
            var ma_vt = FA.Global.Public.Get_String(drvGrid["ma_vt"]);
            var ln = FA.Global.Public.Get_Int(drvGrid["ln"]);
            // Narrows the shared view to this voucher's rows for the line being deleted. Later
            // code relies on this view being filtered by stt_rec alone, which is why the filter is
            // restored below.
            voucherlib.voucherlib.ListDataViews[4].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + ln;
            try
            {
                foreach (DataRowView item in voucherlib.voucherlib.ListDataViews[4])
                {
                    // Checks ln_item again inside the loop before deleting, so only rows of this
                    // line are removed even if the filter lets others through.
                    if (FA.Global.Public.Get_Int(item["ln_item"]) == ln)
                        item.Delete();
                }
            }

            catch { };
            // Puts the view back to all rows of the current voucher; this runs even when the loop
            // above throws, since its exception is caught and dropped.
            voucherlib.voucherlib.ListDataViews[4].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";
        }

        /// <summary>
        /// Runs before a detail cell is edited. Edits of the three tax columns are cancelled when
        /// the header's ma_gd is 2. Otherwise the handler reloads dtListExists for the current
        /// voucher and locks every detail row whose item code appears in that list.
        /// </summary>
        private void GridCt_BeforeEdit(object sender, RowColEventArgs e)
        {
            FAGrid gridCt = sender as FAGrid;
            DataRowView drvGrid = gridCt.Rows[e.Row].DataSource as DataRowView;

            try
            {
                // The column name is lower-cased, so the case labels below match regardless of how
                // the grid names its columns.
                switch (gridCt.Cols[e.Col].Name.ToLower())
                {
                    case "thue_suat":
                    case "thue_nt":
                    case "thue":
                        // With ma_gd equal to 2 the tax columns stay read-only; returning here
                        // also skips the row locking below.
                        if (FA.Global.Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]) == 2)
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;
                }
            }
            catch { }

            // Reloads the list for each edit, so rows are locked against the latest data rather
            // than a copy taken when the form opened.
            dtListExists = PELDERIX.Business.Poctpo1Print.ListExistsPr1_Sp(voucherlib.voucherlib.curVoucherID);

            // Starts at row 1 and stops before the last row, so row 0 and the final row are never
            // locked. The loop works on ListGridDetails[0], which may differ from the grid that
            // raised the event.
            for (int i = 1; i < voucherlib.voucherlib.ListGridDetails[0].Rows.Count - 1; i++)
            {
                // A row is locked only when its ma_vt appears exactly once in dtListExists. A
                // count of 0, or of 2 or more, leaves the row editable. The code is passed through
                // SqlText before being placed in the filter text.
                if (FA.Global.Public.Get_Int(dtListExists.Compute("COUNT(ma_vt)", "ma_vt = '" + SqlText(voucherlib.voucherlib.ListGridDetails[0].Rows[i]["ma_vt"].ToString()) + "'")) == 1)
                {
                    voucherlib.voucherlib.ListGridDetails[0].Rows[i].AllowEditing = false;
                }
            }
        }

        /// <summary>
        /// Recomputes a detail line after one of its cells is edited. It reads the row's current
        /// values into locals first, then switches on the edited column. Each case returns at once
        /// when the new value equals gridCt.Tag, so an unchanged cell triggers no lookup and no
        /// recalculation. The cases write derived values back to drvGrid and then call
        /// ReCalAllOnRow for the line's ln and UpdateTotal.
        /// </summary>
        private void GridCt_AfterEdit(object sender, RowColEventArgs e)
        {
            FAGrid gridCt = sender as FAGrid;
            DataRowView drvGrid = gridCt.Rows[e.Row].DataSource as DataRowView;
            string ma_dvcs = FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_dvcs.Value);
            string ma_kh = FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_Kh.Value);
            DataRowView item = null;
            dtListExists = PELDERIX.Business.Poctpo1Print.ListExistsPr1_Sp(voucherlib.voucherlib.curVoucherID);

            decimal so_luong = FA.Global.Public.Get_Decimal(drvGrid["so_luong"]);
            decimal sl_duyet = FA.Global.Public.Get_Decimal(drvGrid["sl_duyet"]);
            decimal gia0 = FA.Global.Public.Get_Decimal(drvGrid["gia0"]);
            decimal gia_nt0 = FA.Global.Public.Get_Decimal(drvGrid["gia_nt0"]);
            decimal tien0 = FA.Global.Public.Get_Decimal(drvGrid["tien0"]);
            decimal tien_nt0 = FA.Global.Public.Get_Decimal(drvGrid["tien_nt0"]);
            decimal thue_suat_nk = FA.Global.Public.Get_Decimal(drvGrid["thue_suat_nk"]);
            decimal nk_nt = FA.Global.Public.Get_Decimal(drvGrid["nk_nt"]);
            decimal nk = FA.Global.Public.Get_Decimal(drvGrid["nk"]);
            string ma_thue_nk = FA.Global.Public.Get_String(drvGrid["ma_thue_nk"]);
            string ma_vt = FA.Global.Public.Get_String(drvGrid["ma_vt"]);
            string dvt = FA.Global.Public.Get_String(drvGrid["dvt"]);
            decimal he_so = FA.Global.Public.Get_Decimal(drvGrid["he_so"]);
            string ma_kho = FA.Global.Public.Get_String(drvGrid["ma_kho"]);
            string mss = FA.Global.Public.Get_String(drvGrid["mss"]);
            string xcolor = FA.Global.Public.Get_String(drvGrid["xcolor"]);
            decimal weight = FA.Global.Public.Get_Decimal(drvGrid["weight"]);
            int qc_yn = FA.Global.Public.Get_Int(drvGrid["qc_yn"]);
            string ma_ck = FA.Global.Public.Get_String(drvGrid["ma_ck"]);
            decimal ck_nt = FA.Global.Public.Get_Decimal(drvGrid["ck_nt"]);
            decimal ck = FA.Global.Public.Get_Decimal(drvGrid["ck"]);
            decimal pt_ck = FA.Global.Public.Get_Decimal(drvGrid["pt_ck"]);
            string ma_thue = FA.Global.Public.Get_String(drvGrid["ma_thue"]);
            decimal thue_suat = FA.Global.Public.Get_Decimal(drvGrid["thue_suat"]);
            decimal thue_nt = FA.Global.Public.Get_Decimal(drvGrid["thue_nt"]);
            decimal thue = FA.Global.Public.Get_Decimal(drvGrid["thue"]);
            decimal gia_mua = FA.Global.Public.Get_Decimal(drvGrid["gia_mua"]);
            decimal gia_mua_nt = FA.Global.Public.Get_Decimal(drvGrid["gia_mua_nt"]);
            decimal tien_mua = FA.Global.Public.Get_Decimal(drvGrid["tien_mua"]);
            decimal tien_mua_nt = FA.Global.Public.Get_Decimal(drvGrid["tien_mua_nt"]);
            int ln = FA.Global.Public.Get_Int(drvGrid["ln"]);
            // The selected price list decides how a price is found: "01" asks GetMainItemPrice,
            // "02" uses the item's gia_mua2, and any other value keeps or clears the row's price,
            // depending on the case.
            string ma_bang_gia = FA.Global.Public.Get_String(((voucher)voucherlib.voucherlib.frmVoucher).txtMa_bang_gia.SelectedValue);
            decimal slCurrent = FA.Global.Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[4].Compute("SUM(so_luong)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' and ma_vt = '" + SqlText(ma_vt) + "'"));
            switch (gridCt.Cols[e.Col].Name.ToLower())
            {
                case "ma_vt":
                    // Item change: opens the dmvt lookup with the typed code. If nothing is
                    // picked, drvReturn is null and the row keeps what was typed, with no
                    // recalculation.
                    if (ma_vt == FA.Global.Public.Get_String(gridCt.Tag))
                        return;
                    FA.Form.LookUpLib _lookupitem = new LookUpLib(ma_vt, false, true, "dmvt");
                    if (_lookupitem.drvReturn != null)
                    {
                        drvGrid["ma_vt"] = ma_vt = FA.Global.Public.Get_String(_lookupitem.drvReturn["ma_vt"]);
                        drvGrid["ten_vt"] = _lookupitem.drvReturn["ten_vt"];
                        drvGrid["ten_vt2"] = _lookupitem.drvReturn["ten_vt2"];
                        drvGrid["dvt"] = dvt = FA.Global.Public.Get_String(_lookupitem.drvReturn["dvt"]);
                        // The unit factor comes from dmqddvt for the item and unit. The next line
                        // stores 1 when no factor is found or it is 0, so quantities in the base
                        // unit are never scaled to zero.
                        drvGrid["he_so"] = he_so = FA.Global.Public.Get_Decimal(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmqddvt", "he_so", "ma_vt ='" + SqlText(ma_vt) + "' and dvt = '" + SqlText(dvt) + "'"));
                        drvGrid["he_so"] = he_so == 0 ? 1 : he_so;
                        drvGrid["tk_vt"] = _lookupitem.drvReturn["tk_vt"];
                        drvGrid["mss"] = _lookupitem.drvReturn["mss"];
                        drvGrid["xcolor"] = _lookupitem.drvReturn["xcolor"];
                        drvGrid["qc_yn"] = _lookupitem.drvReturn["qc_yn"];
                        drvGrid["gia_cuoi"] = FA.Global.Public.Get_Decimal(_lookupitem.drvReturn["gia_mua2"]);

                        // Copies the new item code and name onto the linked rows of
                        // ListDataViews[4] for this line, using the same filter-then-restore
                        // pattern as the delete handler.
                        voucherlib.voucherlib.ListDataViews[4].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + ln;
                        foreach (DataRowView _ct in voucherlib.voucherlib.ListDataViews[4])
                        {
                            if (FA.Global.Public.Get_Int(_ct["ln_item"]) == ln)
                            {
                                _ct["ma_vt"] = ma_vt;
                                _ct["ten_vt"] = _lookupitem.drvReturn["ten_vt"];
                            }
                        }
                        voucherlib.voucherlib.ListDataViews[4].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";

                        // A blank discount code takes the form default df.ma_ck, and its
                        // percentage is read from dmmack. A code already on the row is kept.
                        if (ma_ck == "")
                        {
                            drvGrid["ma_ck"] = ma_ck = df.ma_ck;
                            drvGrid["pt_ck"] = pt_ck = FA.Global.Public.Get_Decimal(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmmack", "pt_ck", "ma_ck ='" + SqlText(df.ma_ck) + "'"));
                        }
                        // A blank tax code takes df.ma_thue, or "00" when the header ma_gd is 2.
                        // The rate is then read from dmthue for whichever code was chosen.
                        if (ma_thue == "")
                        {
                            drvGrid["ma_thue"] = ma_thue = df.ma_thue;
                            if (FA.Global.Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]) == 2)
                                drvGrid["ma_thue"] = ma_thue = "00";
                            drvGrid["thue_suat"] = thue_suat = FA.Global.Public.Get_Decimal(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmthue", "thue_suat", "ma_thue ='" + SqlText(ma_thue) + "'"));
                        }
                        // Price list "01" looks up the price by unit, quantity, customer and
                        // currency. A found row overrides the price and both tax codes and rates
                        // set above.
                        if (ma_bang_gia == "01")
                            item = PELDERIX.Business.Poctpo1.GetMainItemPrice(ma_dvcs, ma_vt, dvt, so_luong, ma_kh, voucherlib.voucherlib.Ma_Nt);
                        if (item != null)
                        {
                            gia_mua_nt = FA.Global.Public.Get_Decimal(item["gia0"]);
                            gia_mua = FA.Global.Math.Round(gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));
                            ma_thue = FA.Global.Public.Get_String(item["ma_thue"]);
                            thue_suat = FA.Global.Public.Get_Decimal(item["thue_suat"]);
                            ma_thue_nk = FA.Global.Public.Get_String(item["ma_thue_nk"]);
                            thue_suat_nk = FA.Global.Public.Get_Decimal(item["thue_suat_nk"]);
                        }
                        // Price list "02" uses the item's last purchase price (gia_mua2) as the
                        // foreign price, before the amounts and tax below are worked out from it.
                        if (ma_bang_gia == "02")
                        {
                            drvGrid["gia_mua_nt"] = gia_mua_nt = FA.Global.Public.Get_Decimal(_lookupitem.drvReturn["gia_mua2"]);

                            drvGrid["gia_mua"] = gia_mua = FA.Global.Math.Round(gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));
                            if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                            {
                                gia_mua = gia_mua_nt;
                            }
                        }
                        // Amounts are derived from the price. For example, price 10 with quantity
                        // 3 gives tien_mua_nt 30; at Ty_Gia 25000 that is tien_mua 750000; at a 10
                        // percent rate thue_nt is 3 and thue 75000. Each result is rounded to the
                        // option's number of decimals.
                        tien_mua_nt = FA.Global.Math.Round(gia_mua_nt * so_luong, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        tien_mua = FA.Global.Math.Round(tien_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                        thue_nt = FA.Global.Math.Round(tien_mua_nt * thue_suat / 100, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        thue = FA.Global.Math.Round(thue_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));

                        // When the voucher currency equals M_MA_NT0, both currencies hold the same
                        // figures. The amount and tax are recomputed from the price and rounded
                        // with M_ROUND_TIEN, without applying the exchange rate.
                        if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            gia_mua = gia_mua_nt;
                            tien_mua_nt = tien_mua = FA.Global.Math.Round(gia_mua_nt * so_luong, FA.Global.Options.Int("M_ROUND_TIEN"));
                            thue_nt = thue = FA.Global.Math.Round(tien_mua_nt * thue_suat / 100, FA.Global.Options.Int("M_ROUND_TIEN"));
                        }
                        drvGrid["gia_mua_nt"] = gia_mua_nt;
                        drvGrid["gia_mua"] = gia_mua;
                        drvGrid["tien_mua"] = tien_mua;
                        drvGrid["tien_mua_nt"] = tien_mua_nt;
                        drvGrid["ma_thue"] = ma_thue;
                        drvGrid["thue_suat"] = thue_suat;
                        drvGrid["thue"] = thue;
                        drvGrid["thue_nt"] = thue_nt;
                        // The edited line is recalculated and then the totals are updated, after
                        // all computed fields have been written to the row.
                        ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                        UpdateTotal();

                    }
                    break;

                case "dvt":
                    // Unit change: the lookup is restricted to dmqddvt rows for this item. The
                    // chosen row supplies the new factor, but no prices or totals are recalculated
                    // here.
                    if (dvt == FA.Global.Public.Get_String(gridCt.Tag))
                        return;
                    FA.Form.LookUpLib lookup = new LookUpLib(dvt, false, true, "ma_vt = '" + SqlText(ma_vt) + "'", "dmqddvt");
                    if (lookup.drvReturn != null)
                    {
                        drvGrid["dvt"] = dvt = FA.Global.Public.Get_String(lookup.drvReturn["dvt"]);
                        drvGrid["he_so"] = he_so = FA.Global.Public.Get_Decimal(lookup.drvReturn["he_so"]);
                    }
                    break;

                // Warehouse change: only the code returned from the dmkho lookup is stored;
                // amounts are untouched.
                case "ma_kho":
                    if (ma_kho == FA.Global.Public.Get_String(gridCt.Tag))
                        return;
                    FA.Form.LookUpLib _lookupkho = new LookUpLib(ma_kho, false, true, "dmkho");
                    if (_lookupkho.drvReturn != null)
                        drvGrid["ma_kho"] = ma_kho = FA.Global.Public.Get_String(_lookupkho.drvReturn["ma_kho"]);
                    break;

                // Quantity change: the approved quantity follows the quantity, and the line weight
                // is the quantity times the item's unit weight from dmvt. For example, 4 units at
                // 2.5 each give a weight of 10.
                case "so_luong":
                    if (so_luong == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;
                    decimal _weight = FA.Global.Public.Get_Decimal(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmvt", "weight", "ma_vt ='" + SqlText(ma_vt) + "'"));

                    drvGrid["sl_duyet"] = sl_duyet = so_luong;
                    drvGrid["so_luong"] = so_luong;
                    drvGrid["weight"] = so_luong * _weight;


                    // For price list "01" the price is fetched again at the new quantity. For "02"
                    // the block below is skipped, so the row's current price is kept.
                    if (ma_bang_gia == "01")
                        item = PELDERIX.Business.Poctpo1.GetMainItemPrice(ma_dvcs, ma_vt, dvt, so_luong, ma_kh, voucherlib.voucherlib.Ma_Nt);
                    if (ma_bang_gia != "02")
                    {
                        // A price found under list "01" supplies the price and both tax codes and
                        // rates.
                        if (item != null)
                        {
                            gia_mua_nt = FA.Global.Public.Get_Decimal(item["gia0"]);
                            ma_thue = FA.Global.Public.Get_String(item["ma_thue"]);
                            thue_suat = FA.Global.Public.Get_Decimal(item["thue_suat"]);
                            ma_thue_nk = FA.Global.Public.Get_String(item["ma_thue_nk"]);
                            thue_suat_nk = FA.Global.Public.Get_Decimal(item["thue_suat_nk"]);

                        }
                        else
                        {
                            gia_mua_nt = 0;
                            gia_mua = gia_mua_nt;

                            gia_mua = FA.Global.Math.Round(gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));
                            ma_thue = "00";
                            thue_suat = 0;
                            ma_thue_nk = "00";
                            thue_suat_nk = 0;
                        }
                    }

                    // The amount is rounded to M_ROUND_TIEN_NT decimals and converted at Ty_Gia.
                    // For example, 75 times 4 gives 300, and at Ty_Gia 23000 the base amount is
                    // 6900000.
                    tien_mua_nt = FA.Global.Math.Round(gia_mua_nt * so_luong, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                    tien_mua = FA.Global.Math.Round(tien_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));

                    // In the base currency the amount is not converted; both fields hold price
                    // times quantity, rounded with M_ROUND_TIEN.
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        tien_mua_nt = tien_mua = FA.Global.Math.Round(gia_mua_nt * so_luong, FA.Global.Options.Int("M_ROUND_TIEN"));
                    }
                    drvGrid["gia_mua_nt"] = gia_mua_nt;
                    drvGrid["gia_mua"] = gia_mua;
                    drvGrid["tien_mua"] = tien_mua;
                    drvGrid["tien_mua_nt"] = tien_mua_nt;
                    drvGrid["ma_thue"] = ma_thue;
                    drvGrid["thue_suat"] = thue_suat;
                    drvGrid["thue"] = thue;
                    drvGrid["thue_nt"] = thue_nt;
                   
                    // Like the other price-changing cases, this runs AllocateDiscount, then
                    // ReCalAllOnRow for this line, then UpdateTotal.
                    AllocateDiscount();
                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();

                    break;

                // Foreign price change: the base price is the foreign price times Ty_Gia, rounded
                // with M_ROUND_GIA. In the base currency it is copied unchanged.
                case "gia_mua_nt":
                    if (gia_mua_nt == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;
                    gia_mua = FA.Global.Math.Round(gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        gia_mua = gia_mua_nt;
                    }
                    drvGrid["gia_mua"] = gia_mua;

                    // The amount follows the new price at the current quantity. For example, price
                    // 12.5 with quantity 8 gives tien_mua_nt 100.
                    tien_mua_nt = FA.Global.Math.Round(gia_mua_nt * so_luong, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                    tien_mua = FA.Global.Math.Round(tien_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));

                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        // In the base currency the amount is only re-rounded to M_ROUND_TIEN
                        // decimals, and the same value goes into both fields.
                        tien_mua_nt = tien_mua = FA.Global.Math.Round(tien_mua_nt, FA.Global.Options.Int("M_ROUND_TIEN"));

                    }
                    drvGrid["tien_mua_nt"] = tien_mua_nt;
                    drvGrid["tien_mua"] = tien_mua;

                    AllocateDiscount();
                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();
                    break;

                // Foreign amount change: the base amount is converted at Ty_Gia, or copied in the
                // base currency.
                case "tien_mua_nt":
                    if (tien_mua_nt == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;
                    tien_mua = FA.Global.Math.Round(tien_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        tien_mua = tien_mua_nt;
                    }
                    drvGrid["tien_mua"] = tien_mua;

                    // The price is back-filled from the amount only when no price exists yet and
                    // the quantity is non-zero, which also avoids dividing by zero. For example,
                    // amount 300 over quantity 4 gives price 75. A price already on the row is
                    // left as it is.
                    if (gia_mua_nt == 0 && so_luong != 0 && tien_mua_nt != 0)
                    {
                        drvGrid["gia_mua_nt"] = gia_mua_nt = FA.Global.Math.Round(tien_mua_nt / so_luong, FA.Global.Options.Int("M_ROUND_GIA_NT"));
                        drvGrid["gia_mua"] = gia_mua = FA.Global.Math.Round(gia_mua_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_GIA"));

                        if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            // In the base currency the derived price is rounded with M_ROUND_GIA
                            // and stored in both price fields.
                            drvGrid["gia_mua_nt"] = gia_mua_nt = gia_mua = FA.Global.Math.Round(gia_mua_nt, FA.Global.Options.Int("M_ROUND_GIA"));
                            drvGrid["gia_mua"] = gia_mua;
                        }
                    }

                    AllocateDiscount();
                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();
                    break;

                // Discount code change: the percentage comes from dmmack and is applied to both
                // amounts. For example, 5 percent of 200 gives ck_nt 10. If the lookup returns
                // nothing, the discount fields stay as they are, but the line and totals are still
                // recalculated.
                case "ma_ck":
                    if (ma_ck == FA.Global.Public.Get_String(gridCt.Tag))
                        return;
                    FA.Form.LookUpLib _lookupck = new LookUpLib(ma_ck, false, true, "dmmack");
                    if (_lookupck.drvReturn != null)
                    {
                        drvGrid["pt_ck"] = pt_ck = FA.Global.Public.Get_Decimal(_lookupck.drvReturn["pt_ck"]);
                        drvGrid["ck_nt"] = ck_nt = FA.Global.Math.Round(pt_ck * tien_mua_nt / 100, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        drvGrid["ck"] = ck = FA.Global.Math.Round(pt_ck * tien_mua / 100, FA.Global.Options.Int("M_ROUND_TIEN"));
                        if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            // In the base currency the discount is taken from the foreign amount
                            // and rounded with M_ROUND_TIEN. Both discount fields get that figure.
                            drvGrid["ck_nt"] = ck_nt = ck = FA.Global.Math.Round(pt_ck * tien_mua_nt / 100, FA.Global.Options.Int("M_ROUND_TIEN"));
                            drvGrid["ck"] = ck;
                        }
                    }

                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();
                    break;

                // A typed foreign discount is converted at Ty_Gia, or copied in the base currency,
                // before the line is recalculated.
                case "ck_nt":
                    if (ck_nt == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;

                    drvGrid["ck"] = ck = FA.Global.Math.Round(ck_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        drvGrid["ck"] = ck = ck_nt;
                    }
                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();
                    break;

                // A typed base discount only refreshes totals; the foreign discount and the line
                // are not recomputed.
                case "ck":
                    UpdateTotal();
                    break;

                // A typed foreign tax is converted to the base tax. Only totals are refreshed, so
                // the tax rate on the row is not changed.
                case "thue_nt":
                    if (thue_nt == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;
                    thue = FA.Global.Math.Round(thue_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        thue = thue_nt;
                    }
                    drvGrid["thue"] = thue;

                    UpdateTotal();
                    break;

                // Tax code change: the dmthue lookup supplies the tax account from tk_thue_co and
                // the rate. The line is recalculated even if no code was picked.
                case "ma_thue":
                    {
                        if (ma_thue == FA.Global.Public.Get_String(gridCt.Tag))
                            return;
                        FA.Form.LookUpLib _lookupthue = new LookUpLib(ma_thue, false, true, "dmthue");
                        if (_lookupthue.drvReturn != null)
                        {
                            drvGrid["tk_thue"] = _lookupthue.drvReturn["tk_thue_co"];
                            drvGrid["thue_suat"] = thue_suat = FA.Global.Public.Get_Decimal(_lookupthue.drvReturn["thue_suat"]);
                        }
                        ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                        UpdateTotal();
                    }
                    break;

                // Import tax code change: the account and rate come from dmthuenk. The duty is
                // worked out on tien_nt0, not on tien_mua_nt. For example, a 10 percent rate on
                // tien_nt0 of 500 gives nk_nt 50. The duty is recomputed from the row's current
                // rate even when the lookup returns nothing.
                case "ma_thue_nk":
                    if (ma_thue_nk == FA.Global.Public.Get_String(gridCt.Tag))
                        return;
                    FA.Form.LookUpLib _lookupthue_nk = new LookUpLib(ma_thue_nk, false, true, "dmthuenk");
                    if (_lookupthue_nk.drvReturn != null)
                    {
                        drvGrid["tk_thue_nk"] = _lookupthue_nk.drvReturn["tk_thue_nk"];
                        drvGrid["thue_suat_nk"] = thue_suat_nk = FA.Global.Public.Get_Decimal(_lookupthue_nk.drvReturn["thue_suat_nk"]);
                    }
                    drvGrid["nk_nt"] = nk_nt = FA.Global.Math.Round(tien_nt0 * thue_suat_nk / 100, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                    drvGrid["nk"] = nk = FA.Global.Math.Round(nk_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    // In the base currency the duty is re-rounded with M_ROUND_TIEN and copied to
                    // nk rather than converted.
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        drvGrid["nk_nt"] = nk_nt = FA.Global.Math.Round(nk_nt, FA.Global.Options.Int("M_ROUND_TIEN"));
                        drvGrid["nk"] = nk = nk_nt;
                    }
                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();
                    break;

                // A typed import rate recomputes the duty on tien_nt0 in the same way as the code
                // case. For example, 8 percent of 1000 gives 80.
                case "thue_suat_nk":
                    if (thue_suat_nk == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;
                    drvGrid["nk_nt"] = nk_nt = FA.Global.Math.Round(thue_suat_nk / 100 * tien_nt0, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                    drvGrid["nk"] = nk = FA.Global.Math.Round(nk_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        drvGrid["nk_nt"] = nk_nt = FA.Global.Math.Round(nk_nt, FA.Global.Options.Int("M_ROUND_TIEN"));
                        drvGrid["nk"] = nk = nk_nt;
                    }
                    ReCalAllOnRow(voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_Int(drvGrid["ln"]));
                    UpdateTotal();
                    break;

                // A typed foreign duty is converted at Ty_Gia, or copied in the base currency.
                // Only totals are refreshed.
                case "nk_nt":
                    if (nk_nt == FA.Global.Public.Get_Decimal(gridCt.Tag))
                        return;
                    drvGrid["nk"] = nk = FA.Global.Math.Round(nk_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        drvGrid["nk"] = nk = nk_nt;
                    UpdateTotal();
                    break;

                // A typed base duty refreshes totals only; nk_nt is left unchanged.
                case "nk":
                    UpdateTotal();
                    break;
            }
        }

        /// <summary>
        /// After a line is deleted, every remaining line is recalculated before the totals, so
        /// shared figures such as allocated amounts can be redistributed.
        /// </summary>
        private void GridCt_AfterDeleteRow(object sender, RowColEventArgs e)
        {
            ReCalAllOnRows();
            UpdateTotal();
        }


        #endregion

        #region ------------ Hàm phục vụ Layout ------------

        /// <summary>
        /// Keeps each charge's base-currency figure in step with its foreign figure on the charges
        /// grid, then refreshes totals. Unlike the detail lines, these conversions are not rounded.
        /// </summary>
        private void gridCharge_AfterEdit(object sender, RowColEventArgs e)
        {
            FAGrid grdDetail = sender as FAGrid;
            DataRowView drvCharge = grdDetail.Rows[e.Row].DataSource as DataRowView;
            decimal cp_vc_nt = FA.Global.Public.Get_Decimal(drvCharge["cp_vc_nt"]);
            decimal cp_vc = FA.Global.Public.Get_Decimal(drvCharge["cp_vc"]);
            decimal cp_bh_nt = FA.Global.Public.Get_Decimal(drvCharge["cp_bh_nt"]);
            decimal cp_bh = FA.Global.Public.Get_Decimal(drvCharge["cp_bh"]);
            decimal cp_khac_nt = FA.Global.Public.Get_Decimal(drvCharge["cp_khac_nt"]);
            decimal cp_khac = FA.Global.Public.Get_Decimal(drvCharge["cp_khac"]);
            switch (grdDetail.Cols[e.Col].Name.ToLower())
            {
                case "cp_vc_nt":
                    // The base charge is overwritten only when the foreign charge times Ty_Gia is
                    // non-zero. Clearing the foreign charge, or a zero rate, leaves the old base
                    // figure in place. For example, 100 at 23000 stores 2300000.
                    if (cp_vc_nt * voucherlib.voucherlib.Ty_Gia != 0)
                    {
                        drvCharge["cp_vc"] = cp_vc = cp_vc_nt * voucherlib.voucherlib.Ty_Gia;
                    }
                    // In the base currency the foreign figure is copied straight across, whatever
                    // the rate.
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        drvCharge["cp_vc"] = cp_vc = cp_vc_nt;
                    }
                    UpdateTotal();
                    break;

                // The insurance charge follows the same non-zero rule and base-currency copy as
                // the freight charge.
                case "cp_bh_nt":
                    if (cp_bh_nt * voucherlib.voucherlib.Ty_Gia != 0)
                    {
                        drvCharge["cp_bh"] = cp_bh = cp_bh_nt * voucherlib.voucherlib.Ty_Gia;
                    }
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        drvCharge["cp_bh"] = cp_bh = cp_bh_nt;
                    }
                    UpdateTotal();
                    break;

                // The other charge follows the same non-zero rule and base-currency copy as the
                // freight and insurance charges.
                case "cp_khac_nt":
                    if (cp_khac_nt * voucherlib.voucherlib.Ty_Gia != 0)
                    {
                        drvCharge["cp_khac"] = cp_khac = cp_khac_nt * voucherlib.voucherlib.Ty_Gia;
                    }
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        drvCharge["cp_khac"] = cp_khac = cp_khac_nt;
                    }
                    UpdateTotal();
                    break;

                // Typed base-currency charges only refresh totals; their foreign figures are left
                // unchanged.
                case "cp_bh":
                    UpdateTotal();
                    break;

                case "cp_vc":
                    UpdateTotal();
                    break;

                case "cp_khac":
                    UpdateTotal();
                    break;
            }
        }

        #endregion

    }
}
