/*
 * Keeps the detail, charge and ck grids of a voucher in step with its header totals, and binds and
 * refreshes the form. Edits in GridCk and GridCp turn foreign amounts into base amounts with the
 * voucher's Ty_Gia, then call AllocateCharge (charges only), ReCalAllOnRows and UpdateTotal in
 * that order, so lines are recalculated before they are summed. UpdateTotal re-sums the current
 * voucher's rows into the header row drvPh and the form's total boxes. vFCRate reprices lines,
 * charges and header totals when the rate changes. All of these share state through the static
 * members of voucherlib.voucherlib, such as drvPh, curVoucherID, ListDataTables and ListDataViews.
 */
namespace voucher
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using FA.Form;
    using FA.Form.Control;
    using Math = FA.Global.Math;
    using Public = FA.Global.Public;

    public partial class voucher : FAForm
    {
        /// <summary>
        /// Every value is read from the edited row before the switch, so each branch sees the new
        /// cell value. Each branch except tien_ck compares that value with grid.Tag and does
        /// nothing when they are equal.
        /// </summary>
        private void GridCk_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FAGrid grid = sender as FAGrid;
            DataRowView row = grid.Rows[e.Row].DataSource as DataRowView;
            string ma_loai_ck = Public.Get_String(row["ma_loai_ck"]);
            decimal pt_ck = Public.Get_Decimal(row["pt_ck"]);
            decimal tien_ck_nt = Public.Get_Decimal(row["tien_ck_nt"]);
            switch (grid.Cols[e.Col].Name.ToLower())
            {
                case "ma_loai_ck":
                    if (ma_loai_ck != Public.Get_String(grid.Tag))
                    {
                        // Looks up the typed code in "dmloaick". When drvReturn is null, nothing
                        // is copied and the row keeps the code as typed, without a name or
                        // accounts.
                        LookUpLib lib = new LookUpLib(ma_loai_ck, false, true, "dmloaick");
                        if (lib.drvReturn != null)
                        {
                            // Copies the code, its name, the three loai_ck values and both
                            // accounts from the chosen record. UpdateTotal later filters this
                            // table on loai_ck being 1 or 3.
                            row["ma_loai_ck"] = Public.Get_String(lib.drvReturn["ma_loai"]);
                            row["ten_loai_ck"] = Public.Get_String(lib.drvReturn["ten_loai"]);
                            row["loai_ck"] = Public.Get_String(lib.drvReturn["loai_ck"]);
                            row["loai_ck2"] = Public.Get_String(lib.drvReturn["loai_ck2"]);
                            row["loai_ck3"] = Public.Get_String(lib.drvReturn["loai_ck3"]);
                            row["tk_no"] = Public.Get_String(lib.drvReturn["tk_no"]);
                            row["tk_co"] = Public.Get_String(lib.drvReturn["tk_co"]);
                        }
                    }
                    break;

                case "pt_ck":
                    if (pt_ck != Public.Get_Decimal(grid.Tag))
                    {
                        // The amount is a percentage of the header's t_tien_nt0. For example,
                        // t_tien_nt0 = 2,000 and pt_ck = 5 give 2,000 * 5 / 100 = 100, rounded to
                        // M_ROUND_TIEN_NT digits.
                        decimal t_tien_nt0 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                        // When either factor is zero, the amount is set to 0 directly and no
                        // division or rounding takes place.
                        if ((t_tien_nt0 * pt_ck) != 0M)
                        {
                            tien_ck_nt = Math.Round(((t_tien_nt0 * pt_ck) / 100M), FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        }
                        else
                        {
                            tien_ck_nt = 0M;
                        }
                        row["tien_ck_nt"] = tien_ck_nt;
                        // With a zero rate, tien_ck keeps its old value rather than being set to
                        // zero.
                        if (voucherlib.voucherlib.Ty_Gia != 0M)
                        {
                            row["tien_ck"] = Math.Round(tien_ck_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                        }
                        // When the voucher's currency is the base currency, the base amount is set
                        // to the foreign amount as is. This overrides the converted value written
                        // just above.
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            row["tien_ck"] = tien_ck_nt;
                        }
                        // ReCalAllOnRows must run before UpdateTotal, because UpdateTotal sums the
                        // line values that it recalculates.
                        this.ReCalAllOnRows();
                        this.UpdateTotal();
                    }
                    break;

                case "tien_ck_nt":
                    if (tien_ck_nt != Public.Get_Decimal(grid.Tag))
                    {
                        if (voucherlib.voucherlib.Ty_Gia != 0M)
                        {
                            row["tien_ck"] = Math.Round(tien_ck_nt * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                        }
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            row["tien_ck"] = tien_ck_nt;
                        }
                        this.ReCalAllOnRows();
                        this.UpdateTotal();
                    }
                    break;

                // A direct edit of the base amount only re-sums. tien_ck_nt is not changed to
                // match it.
                case "tien_ck":
                    this.UpdateTotal();
                    break;
            }
        }

        /// <summary>
        /// Removing a ck row changes only the sums, so no charge allocation or line recalculation
        /// is done.
        /// </summary>
        private void GridCk_AfterDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            this.UpdateTotal();
        }

        /// <summary>
        /// Removing a charge changes how charges are spread over the lines. The same three steps as
        /// in an edit therefore run in the same order.
        /// </summary>
        private void GridCp_AfterDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            this.AllocateCharge();
            this.ReCalAllOnRows();
            this.UpdateTotal();
        }

        private void GridCp_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FAGrid grid = sender as FAGrid;
            DataRowView row = grid.Rows[e.Row].DataSource as DataRowView;
            string ma_cp = Public.Get_String(row["ma_cp"]);
            decimal tien_cp_nt = Public.Get_Decimal(row["tien_cp_nt"]);
            switch (grid.Cols[e.Col].Name.ToLower())
            {
                case "tien_cp_nt":
                    if (tien_cp_nt != Public.Get_Decimal(grid.Tag))
                    {
                        if (voucherlib.voucherlib.Ty_Gia != 0M)
                        {
                            // Unlike the GridCk handlers, this product is not rounded here.
                            // vFCRate later rounds tien_cp when the rate changes.
                            row["tien_cp"] = tien_cp_nt * voucherlib.voucherlib.Ty_Gia;
                        }
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            row["tien_cp"] = tien_cp_nt;
                        }
                        // As when a charge is deleted, the charges are spread again and the lines
                        // and totals follow.
                        this.AllocateCharge();
                        this.ReCalAllOnRows();
                        this.UpdateTotal();
                    }
                    break;

                case "tien_cp":
                    // Editing the base charge returns at once, so neither the allocation nor the
                    // totals are refreshed by this edit.
                    return;

                case "ma_cp":
                    if (ma_cp != Public.Get_String(grid.Tag))
                    {
                        // The lookup is made against "dmcp" with the filter "po_yn = 1", so only
                        // records that match it can be chosen.
                        LookUpLib lib = new LookUpLib(ma_cp, false, true, "po_yn = 1", "dmcp");
                        if (lib.drvReturn != null)
                        {
                            // The code is taken from the record's ma_loai field. The allocation,
                            // recalculation and totals run only when a record was returned.
                            row["ma_cp"] = Public.Get_String(lib.drvReturn["ma_loai"]);
                            row["ten_cp"] = Public.Get_String(lib.drvReturn["ten_cp"]);
                            this.AllocateCharge();
                            this.ReCalAllOnRows();
                            this.UpdateTotal();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Each click reloads dtListExists for the current voucher from ListExistsPr1_Sp. It then
        /// checks the selected row of the first detail grid against that list.
        /// </summary>
        private void GridCt_Click(object sender, EventArgs e)
        {
            dtListExists = PELDERIX.Business.Poctpo1Print.ListExistsPr1_Sp(voucherlib.voucherlib.curVoucherID);
            // A RowSel of zero or below is skipped, so nothing is checked when no data row is
            // selected.
            if (voucherlib.voucherlib.ListGridDetails[0].RowSel > 0)
            {
                string criteria = Public.Get_String(voucherlib.voucherlib.ListGridDetails[0].Rows[voucherlib.voucherlib.ListGridDetails[0].RowSel]["ma_vt"]);
                // Single quotes are doubled so the item code stays a valid literal in the filter
                // expression. The row is locked and an alert shown only when the code occurs
                // exactly once. A count of zero or of two or more leaves the row editable.
                if (Public.Get_Int(dtListExists.Compute("COUNT(ma_vt)", ("ma_vt = '" + criteria.Replace("'", "''") + "'"))) == 1)
                {
                    voucherlib.voucherlib.ListGridDetails[0].Rows[voucherlib.voucherlib.ListGridDetails[0].RowSel].AllowEditing = false;
                    FA.Global.Msg.Alert("Đã phát sinh phiếu nhập hàng cho mã " + voucherlib.voucherlib.ListGridDetails[0].Rows[voucherlib.voucherlib.ListGridDetails[0].RowSel]["ma_vt"] + " ! Không sửa được");
                }
            }
        }

        /// <summary>
        /// Derives the quantity in the second unit and the quantities still remaining. For example,
        /// so_luong 10 with he_so 12 gives so_luong0 120 at M_ROUND_SL digits. With
        /// so_luong_da_nhap 4 and so_luong0_da_nhap 48, the remainders are 6 and 72.
        /// </summary>
        private void UpdateQtyBaseAndOutstanding(DataRowView currentRow)
        {
            decimal so_luong = Public.Get_Decimal(currentRow["so_luong"]);
            decimal so_luong0 = Public.Get_Decimal(currentRow["so_luong0"]);
            decimal he_so = Public.Get_Decimal(currentRow["he_so"]);
            decimal so_luong_da_nhap = Public.Get_Decimal(currentRow["so_luong_da_nhap"]);
            decimal so_luong0_da_nhap = Public.Get_Decimal(currentRow["so_luong0_da_nhap"]);
            // The chained assignment replaces the so_luong0 read above, so the second remainder
            // uses the new product and not the stored value.
            currentRow["so_luong0"] = so_luong0 = Math.Round(so_luong * he_so, FA.Global.Options.Int("M_ROUND_SL"));
            currentRow["so_luong_con_lai"] = so_luong - so_luong_da_nhap;
            currentRow["so_luong0_con_lai"] = so_luong0 - so_luong0_da_nhap;
        }

        /// <summary>
        /// Each total is DataTable.Compute("SUM(...)") over ListDataTables[1], filtered on stt_rec
        /// equal to curVoucherID. Each chained assignment stores the result in drvPh and in the
        /// matching text box at once. If no row matches, Compute returns DBNull.
        /// </summary>
        public void UpdateTotal()
        {
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_So_Luong.Value = voucherlib.voucherlib.drvPh["t_so_luong"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(so_luong)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_tien_mua.Value = voucherlib.voucherlib.drvPh["t_tien_mua"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_mua)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_tien_mua_nt.Value = voucherlib.voucherlib.drvPh["t_tien_mua_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_mua_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tien0.Value = voucherlib.voucherlib.drvPh["t_tien0"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien0)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tien_Nt0.Value = voucherlib.voucherlib.drvPh["t_tien_nt0"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_nt0)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_Cp.Value = voucherlib.voucherlib.drvPh["t_cp"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(cp)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_Cp_Nt.Value = voucherlib.voucherlib.drvPh["t_cp_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(cp_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_nk.Value = voucherlib.voucherlib.drvPh["t_nk"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(nk)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_nk_nt.Value = voucherlib.voucherlib.drvPh["t_nk_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(nk_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            // t_tien and t_tien_nt are kept in the header row only and have no text box.
            voucherlib.voucherlib.drvPh["t_tien"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            voucherlib.voucherlib.drvPh["t_tien_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_thue.Value = voucherlib.voucherlib.drvPh["t_thue"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(thue)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_thue_nt.Value = voucherlib.voucherlib.drvPh["t_thue_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(thue_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            // The header ck total joins the sum of line ck values with tien_ck from
            // ListDataTables[3]. Only rows with loai_ck 1 or 3 are counted there, so other types
            // do not lower t_tt.
            decimal ck = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[1].Compute("SUM(ck)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'"));
            decimal ck_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[1].Compute("SUM(ck_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'"));
            decimal tien_ck = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[3].Compute("SUM(tien_ck)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' and (loai_ck = 1 or loai_ck = 3)"));
            decimal tien_ck_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[3].Compute("SUM(tien_ck_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' and (loai_ck = 1 or loai_ck = 3)"));
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_ck.Value = voucherlib.voucherlib.drvPh["t_ck"] = ck + tien_ck;
            (voucherlib.voucherlib.frmVoucher as voucher).txtT_ck_nt.Value = voucherlib.voucherlib.drvPh["t_ck_nt"] = ck_nt + tien_ck_nt;
            // The t_tt formulas read the drvPh totals written above, so they must come after them.
            // With loai_gia 0, the tax is added: tien_mua 1,000, cp 50, thue 100 and ck 30 give
            // 1,120. Any other loai_gia leaves the tax out and gives 1,020.
            if (Public.Get_Int(voucherlib.voucherlib.drvPh["loai_gia"]) == 0)
            {
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt.Value = voucherlib.voucherlib.drvPh["t_tt"] = ((Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp"])) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue"])) - Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck"]);
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt_Nt.Value = voucherlib.voucherlib.drvPh["t_tt_nt"] = ((Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"])) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue_nt"])) - Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);
            }
            else
            {
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt.Value = voucherlib.voucherlib.drvPh["t_tt"] = (Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp"])) + -Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck"]);
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt_Nt.Value = voucherlib.voucherlib.drvPh["t_tt_nt"] = (Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"])) + -Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);
            }
        }

        /// <summary>
        /// The search form is created once and kept in frmSearch. Later calls show the same
        /// instance again as a modal dialog.
        /// </summary>
        public void Search()
        {
            if (voucherlib.voucherlib.frmSearch == null)
            {
                voucherlib.voucherlib.frmSearch = new search
                {
                    Text = FA.Global.SysMessage.Str("122"),
                    StartPosition = FormStartPosition.CenterParent,
                    MaximizeBox = false,
                    MinimizeBox = false
                };
            }
            voucherlib.voucherlib.frmSearch.ShowDialog();
        }

        public void SetDBindings()
        {
            // Binds the header controls to ListDataViews[0]. Then each of the four detail grids n
            // is bound to ListDataViews[n + 1] and given its column layout for Ma_Ct. Other
            // methods depend on this pairing: view 1 holds the lines, view 2 holds the charges and
            // grid 0 is the line grid.
            DBindings.Set("txt", voucherlib.voucherlib.frmVoucher, voucherlib.voucherlib.ListDataViews[0]);
            voucherlib.voucherlib.ListGridDetails[0].SetDataBinding(voucherlib.voucherlib.ListDataViews[1], null, false);
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ct94", voucherlib.voucherlib.ListGridDetails[0]);
            voucherlib.voucherlib.ListGridDetails[1].SetDataBinding(voucherlib.voucherlib.ListDataViews[2], null, false);
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ctcp", voucherlib.voucherlib.ListGridDetails[1]);
            voucherlib.voucherlib.ListGridDetails[2].SetDataBinding(voucherlib.voucherlib.ListDataViews[3], null, false);
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ctck", voucherlib.voucherlib.ListGridDetails[2]);
            voucherlib.voucherlib.ListGridDetails[3].SetDataBinding(voucherlib.voucherlib.ListDataViews[4], null, false);
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ctkhnh2", voucherlib.voucherlib.ListGridDetails[3]);
        }

        public void vFCRate()
        {
            // Work is done only when the rate box's Value differs from its OldValue.
            // ReCalAllOnRows at the end still runs in either case.
            if ((voucherlib.voucherlib.txtTy_Gia as C1.Win.C1Input.C1TextBox).Value != (voucherlib.voucherlib.txtTy_Gia as FANumeric).OldValue)
            {
                // Each base amount is its foreign amount times the new rate, rounded to
                // M_ROUND_TIEN digits; prices use M_ROUND_GIA. For example, rate 23,000 and cp_nt
                // 2.5 give cp 57,500.
                decimal ty_gia = Public.Get_Decimal((voucherlib.voucherlib.txtTy_Gia as C1.Win.C1Input.C1TextBox).Value);
                for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
                {
                    DataRowView view = voucherlib.voucherlib.ListDataViews[1][i];
                    decimal gia_mua_nt = Public.Get_Decimal(view["gia_mua_nt"]);
                    decimal tien_mua_nt = Public.Get_Decimal(view["tien_mua_nt"]);
                    decimal gia_nt0 = Public.Get_Decimal(view["gia_nt0"]);
                    decimal tien_nt0 = Public.Get_Decimal(view["tien_nt0"]);
                    decimal nk_nt = Public.Get_Decimal(view["nk_nt"]);
                    decimal cp_vc_nt = Public.Get_Decimal(view["cp_vc_nt"]);
                    decimal cp_bh_nt = Public.Get_Decimal(view["cp_bh_nt"]);
                    decimal cp_khac_nt = Public.Get_Decimal(view["cp_khac_nt"]);
                    decimal cp_nt = Public.Get_Decimal(view["cp_nt"]);
                    decimal ck_nt = Public.Get_Decimal(view["ck_nt"]);
                    decimal thue_nt = Public.Get_Decimal(view["thue_nt"]);
                    decimal so_luong = Public.Get_Decimal(view["so_luong"]);
                    // The line's foreign purchase amount is rebuilt as quantity times foreign
                    // price. It is rounded to M_ROUND_TIEN_NT digits for a foreign currency, or to
                    // M_ROUND_TIEN digits when the voucher is in the base currency.
                    if (voucherlib.voucherlib.Ma_Nt != Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        view["tien_mua_nt"] = tien_mua_nt = Math.Round(so_luong * gia_mua_nt, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                    }
                    else
                    {
                        view["tien_mua_nt"] = tien_mua_nt = Math.Round(so_luong * gia_mua_nt, FA.Global.Options.Int("M_ROUND_TIEN"));
                    }
                    view["ck"] = Math.Round(ck_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["thue"] = Math.Round(thue_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["nk"] = Math.Round(nk_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp_vc"] = Math.Round(cp_vc_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp_bh"] = Math.Round(cp_bh_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp_khac"] = Math.Round(cp_khac_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp"] = Math.Round(cp_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["gia_mua"] = Math.Round(gia_mua_nt * ty_gia, FA.Global.Options.Int("M_ROUND_GIA"));
                    // Uses the tien_mua_nt just rebuilt, not the value that was stored before.
                    view["tien_mua"] = Math.Round(tien_mua_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    // gia_nt0 and tien_nt0 are not recalculated here; only their base values
                    // follow the new rate.
                    view["gia0"] = Math.Round(gia_nt0 * ty_gia, FA.Global.Options.Int("M_ROUND_GIA"));
                    view["tien0"] = Math.Round(tien_nt0 * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                }
                for (int i = 0; i < voucherlib.voucherlib.ListDataViews[2].Count; i++)
                {
                    DataRowView view = voucherlib.voucherlib.ListDataViews[2][i];
                    decimal tien_cp_nt = Public.Get_Decimal(view["tien_cp_nt"]);
                    // Charge rows are converted one by one with the same rounding as the lines.
                    view["tien_cp"] = Math.Round(tien_cp_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                }
                // The header totals are converted from the foreign totals already stored in drvPh
                // rather than re-summed from the rows. t_tt is converted from t_tt_nt directly,
                // not rebuilt from its parts.
                decimal t_tien_mua_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]);
                decimal t_tien_nt0 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                decimal t_cp_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"]);
                decimal t_nk_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_nk_nt"]);
                decimal t_thue_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue_nt"]);
                decimal t_ck_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);
                decimal t_tt_nt = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt_nt"]);
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_tien_mua.Value = voucherlib.voucherlib.drvPh["t_tien_mua"] = Math.Round(t_tien_mua_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tien0.Value = voucherlib.voucherlib.drvPh["t_tien0"] = Math.Round(t_tien_nt0 * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Cp.Value = voucherlib.voucherlib.drvPh["t_cp"] = Math.Round(t_cp_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_nk.Value = voucherlib.voucherlib.drvPh["t_nk"] = Math.Round(t_nk_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_ck.Value = voucherlib.voucherlib.drvPh["t_ck"] = Math.Round(t_ck_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_thue.Value = voucherlib.voucherlib.drvPh["t_thue"] = Math.Round(t_thue_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                (voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt.Value = voucherlib.voucherlib.drvPh["t_tt"] = Math.Round(t_tt_nt * ty_gia, FA.Global.Options.Int("M_ROUND_TIEN"));
            }
            // Runs whether or not the rate changed, so line values are recalculated after every
            // call.
            this.ReCalAllOnRows();
        }

        /// <summary>
        /// Makes each code box's current Value its OldValue, so later comparisons with OldValue
        /// treat the present values as unchanged. The rate box is not among the seven boxes handled
        /// here.
        /// </summary>
        public void vTextRefresh()
        {
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Kh.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Kh.Value;
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Nt.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Nt.Value;
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kh2.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kh2.Value;
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_nvbh.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_nvbh.Value;
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_bp.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_bp.Value;
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_tt.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_tt.Value;
            (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kho.OldValue = (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kho.Value;
        }
    }
}
