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
        private void GridCk_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FAGrid sender2 = sender as FAGrid;
            DataRowView row = sender2.Rows[e.Row].DataSource as DataRowView;
            string str = Public.Get_String(row["ma_loai_ck"]);
            decimal decimal2 = Public.Get_Decimal(row["pt_ck"]);
            decimal num3 = Public.Get_Decimal(row["tien_ck"]);
            decimal num4 = Public.Get_Decimal(row["tien_ck_nt"]);
            switch (sender2.Cols[e.Col].Name.ToLower())
            {
                case "ma_loai_ck":
                    // The grid Tag holds the cell value from before the edit; comparing to it
                    // skips the lookup when the code was not changed.
                    if (str != Public.Get_String(sender2.Tag))
                    {
                        LookUpLib lib = new LookUpLib(str, false, true, "dmloaick");
                        // If the lookup returns nothing, the typed code stays in the row and the
                        // related type and account fields keep their old values.
                        if (lib.drvReturn != null)
                        {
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
                    if (decimal2 != Public.Get_Decimal(sender2.Tag))
                    {
                        // The discount percent applies to the header foreign total t_tien_nt0,
                        // which is only as current as the last UpdateTotal.
                        decimal num5 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                        // A zero product means either no order total or no percent, and the
                        // discount is cleared to zero instead of rounded.
                        if ((num5 * decimal2) != 0M)
                        {
                            num4 = Math.Round(((num5 * decimal2) / 100M), FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        }
                        else
                        {
                            num4 = 0M;
                        }
                        row["tien_ck_nt"] = num4;
                        // A zero rate leaves the local discount as it was rather than zeroing it.
                        if (voucherlib.voucherlib.Ty_Gia != 0M)
                        {
                            row["tien_ck"] = num3 = Math.Round((decimal) (num4 * voucherlib.voucherlib.Ty_Gia), FA.Global.Options.Int("M_ROUND_TIEN"));
                        }
                        // When the voucher currency is the base currency, the local amount equals
                        // the foreign one with no conversion or extra rounding, overriding the
                        // line above.
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            row["tien_ck"] = num3 = num4;
                        }
                        this.ReCalAllOnRows();
                        this.UpdateTotal();
                    }
                    break;

                case "tien_ck_nt":
                    if (num4 != Public.Get_Decimal(sender2.Tag))
                    {
                        if (voucherlib.voucherlib.Ty_Gia != 0M)
                        {
                            row["tien_ck"] = num3 = Math.Round((decimal) (num4 * voucherlib.voucherlib.Ty_Gia), FA.Global.Options.Int("M_ROUND_TIEN"));
                        }
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            row["tien_ck"] = num3 = num4;
                        }
                        this.ReCalAllOnRows();
                        this.UpdateTotal();
                    }
                    break;

                // A direct edit of the local discount only refreshes totals and is not converted
                // back to foreign currency.
                case "tien_ck":
                    this.UpdateTotal();
                    break;
            }
        }

        private void GridCk_AfterDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            this.UpdateTotal();
        }

        private void GridCp_AfterDeleteRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Charges are reallocated to the item rows before rows and totals are recalculated,
            // because both depend on the allocated charge values.
            this.AllocateCharge();
            this.ReCalAllOnRows();
            this.UpdateTotal();
        }

        private void GridCp_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FAGrid sender2 = sender as FAGrid;
            DataRowView row = sender2.Rows[e.Row].DataSource as DataRowView;
            decimal num = Public.Get_Decimal(row["tien_cp"]);
            string str = Public.Get_String(row["ma_cp"]);
            decimal num2 = Public.Get_Decimal(row["tien_cp_nt"]);
            switch (sender2.Cols[e.Col].Name.ToLower())
            {
                case "tien_cp_nt":
                    if (num2 != Public.Get_Decimal(sender2.Tag))
                    {
                        if (voucherlib.voucherlib.Ty_Gia != 0M)
                        {
                            // Unlike discount lines, the charge conversion here is not rounded, so
                            // tien_cp may carry more decimals than the money rounding option
                            // allows.
                            row["tien_cp"] = num = num2 * voucherlib.voucherlib.Ty_Gia;
                        }
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                        {
                            row["tien_cp"] = num = num2;
                        }
                        // As when a charge is deleted, the charges are spread again and the lines
                        // and totals follow.
                        this.AllocateCharge();
                        this.ReCalAllOnRows();
                        this.UpdateTotal();
                    }
                    break;

                // Editing the local charge returns at once, so no header or allocation update
                // happens from this edit.
                case "tien_cp":
                    return;

                case "ma_cp":
                    if (str != Public.Get_String(sender2.Tag))
                    {
                        LookUpLib lib = new LookUpLib(str, false, true, "po_yn = 1", "dmcp");
                        if (lib.drvReturn != null)
                        {
                            row["ma_cp"] = str = Public.Get_String(lib.drvReturn["ma_loai"]);
                            row["ten_cp"] = Public.Get_String(lib.drvReturn["ten_cp"]);
                            this.AllocateCharge();
                            this.ReCalAllOnRows();
                            this.UpdateTotal();
                        }
                    }
                    break;
            }
        }

        private void GridCt_Click(object sender, EventArgs e)
        {
            // The list of items already received is reloaded on every click so the lock reflects
            // receipts posted since the voucher was opened.
            dtListExists = PELDERIX.Business.Poctpo1Print.ListExistsPr1_Sp(voucherlib.voucherlib.curVoucherID);
            if (voucherlib.voucherlib.ListGridDetails[0].RowSel > 0)
            {
                string criteria = Public.Get_String(voucherlib.voucherlib.ListGridDetails[0].Rows[voucherlib.voucherlib.ListGridDetails[0].RowSel]["ma_vt"]);
                // Single quotes in the item code are doubled so the filter expression stays valid;
                // the row is locked only when exactly one receipt entry matches.
                if (Public.Get_Int(dtListExists.Compute("COUNT(ma_vt)", ("ma_vt = '" + criteria.Replace("'", "''") + "'"))) == 1)
                {
                    // Locking is one-way here; clicking a row never re-enables editing.
                    voucherlib.voucherlib.ListGridDetails[0].Rows[voucherlib.voucherlib.ListGridDetails[0].RowSel].AllowEditing = false;
                    FA.Global.Msg.Alert("Đã phát sinh phiếu nhập hàng cho mã " + voucherlib.voucherlib.ListGridDetails[0].Rows[voucherlib.voucherlib.ListGridDetails[0].RowSel]["ma_vt"] + " ! Không sửa được");
                }
            }
        }

        private void UpdateQtyBaseAndOutstanding(DataRowView currentRow)
        {
            decimal num = Public.Get_Decimal(currentRow["so_luong"]);
            decimal num2 = Public.Get_Decimal(currentRow["so_luong0"]);
            decimal num3 = Public.Get_Decimal(currentRow["he_so"]);
            decimal num4 = Public.Get_Decimal(currentRow["so_luong_con_lai"]);
            decimal num5 = Public.Get_Decimal(currentRow["so_luong0_con_lai"]);
            decimal num6 = Public.Get_Decimal(currentRow["so_luong_da_nhap"]);
            decimal num7 = Public.Get_Decimal(currentRow["so_luong0_da_nhap"]);
            // The base quantity is quantity times the conversion factor, rounded; for example 3
            // boxes with factor 12 give 36.
            currentRow["so_luong0"] = num2 = Math.Round((decimal) (num * num3), FA.Global.Options.Int("M_ROUND_SL"));
            // Outstanding quantities are ordered minus already received and can become negative if
            // the order is cut below what was received.
            currentRow["so_luong_con_lai"] = num4 = num - num6;
            currentRow["so_luong0_con_lai"] = num5 = num2 - num7;
        }

        /// <summary>
        /// Recomputes all header totals from the detail tables for the current voucher only,
        /// writing each to the header record and its text box.
        /// </summary>
        public void UpdateTotal()
        {
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_So_Luong as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_so_luong"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(so_luong)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_tien_mua as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tien_mua"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_mua)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_tien_mua_nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tien_mua_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_mua_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tien0 as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tien0"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien0)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tien_Nt0 as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tien_nt0"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_nt0)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Cp as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_cp"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(cp)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Cp_Nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_cp_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(cp_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_nk as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_nk"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(nk)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_nk_nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_nk_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(nk_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            // These two header totals are written to the record only; no text box on the form
            // shows them.
            voucherlib.voucherlib.drvPh["t_tien"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            voucherlib.voucherlib.drvPh["t_tien_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(tien_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_thue as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_thue"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(thue)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_thue_nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_thue_nt"] = voucherlib.voucherlib.ListDataTables[1].Compute("SUM(thue_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'");
            decimal num = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[1].Compute("SUM(ck)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'"));
            decimal num2 = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[1].Compute("SUM(ck_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'"));
            // Only discount lines whose loai_ck is 1 or 3 reduce the order total; lines of any
            // other type are kept in the grid but ignored here.
            decimal num3 = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[3].Compute("SUM(tien_ck)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' and (loai_ck = 1 or loai_ck = 3)"));
            decimal num4 = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[3].Compute("SUM(tien_ck_nt)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' and (loai_ck = 1 or loai_ck = 3)"));
            // The header discount is the per-item discounts summed from the detail table plus the
            // qualifying discount lines, kept separately for local and foreign currency.
            decimal num5 = num + num3;
            decimal num6 = num2 + num4;
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_ck as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_ck"] = num5;
            ((voucherlib.voucherlib.frmVoucher as voucher).txtT_ck_nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_ck_nt"] = num6;
            // Price type 0 adds tax into the payable total; any other value leaves tax out, so
            // t_tt is purchases plus charges minus discount only.
            int num7 = Public.Get_Int(voucherlib.voucherlib.drvPh["loai_gia"]);
            if (num7 == 0)
            {
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tt"] = ((Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp"])) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue"])) - Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck"]);
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt_Nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tt_nt"] = ((Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"])) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue_nt"])) - Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);
            }
            else
            {
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tt"] = (Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp"])) + -Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck"]);
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt_Nt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tt_nt"] = (Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"])) + -Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);
            }
        }

        public void Search()
        {
            // The search dialog is created once and reused, so later opens keep its previous
            // state.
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
            // Each detail grid is bound to its view and then given its column layout; indexes 1 to
            // 4 of the views must match grids 0 to 3.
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
            // Runs the recalculation only when the rate text box differs from its stored old
            // value, so re-entering the same rate leaves rounded amounts untouched.
            if ((voucherlib.voucherlib.txtTy_Gia as C1.Win.C1Input.C1TextBox).Value != (voucherlib.voucherlib.txtTy_Gia as FANumeric).OldValue)
            {
                decimal num = Public.Get_Decimal((voucherlib.voucherlib.txtTy_Gia as C1.Win.C1Input.C1TextBox).Value);
                for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
                {
                    DataRowView view = voucherlib.voucherlib.ListDataViews[1][i];
                    decimal num3 = Public.Get_Decimal(view["gia_mua_nt"]);
                    decimal num4 = Public.Get_Decimal(view["tien_mua_nt"]);
                    decimal num5 = Public.Get_Decimal(view["gia_nt0"]);
                    decimal num6 = Public.Get_Decimal(view["tien_nt0"]);
                    decimal num7 = Public.Get_Decimal(view["nk_nt"]);
                    decimal num8 = Public.Get_Decimal(view["cp_vc_nt"]);
                    decimal num9 = Public.Get_Decimal(view["cp_bh_nt"]);
                    decimal num10 = Public.Get_Decimal(view["cp_khac_nt"]);
                    decimal num11 = Public.Get_Decimal(view["cp_nt"]);
                    decimal num12 = Public.Get_Decimal(view["ck_nt"]);
                    decimal num13 = Public.Get_Decimal(view["thue_nt"]);
                    decimal num14 = Public.Get_Decimal(view["so_luong"]);
                    // In the base currency the line amount is rounded with the local money
                    // precision, otherwise with the foreign precision, because the same value is
                    // shown as local money.
                    if (voucherlib.voucherlib.Ma_Nt != Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        // The foreign line amount is recomputed from quantity times foreign price
                        // first, and that new value feeds the local amount below, so the order of
                        // these steps matters.
                        view["tien_mua_nt"] = num4 = Math.Round((decimal) (num14 * num3), FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                    }
                    else
                    {
                        view["tien_mua_nt"] = num4 = Math.Round((decimal) (num14 * num3), FA.Global.Options.Int("M_ROUND_TIEN"));
                    }
                    view["ck"] = Math.Round((decimal) (num12 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["thue"] = Math.Round((decimal) (num13 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["nk"] = Math.Round((decimal) (num7 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp_vc"] = Math.Round((decimal) (num8 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp_bh"] = Math.Round((decimal) (num9 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp_khac"] = Math.Round((decimal) (num10 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["cp"] = Math.Round((decimal) (num11 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["gia_mua"] = Math.Round((decimal) (num3 * num), FA.Global.Options.Int("M_ROUND_GIA"));
                    // Each local amount is the foreign amount times the new rate, rounded; for
                    // example 12.50 at a rate of 23000 gives 287500.
                    view["tien_mua"] = Math.Round((decimal) (num4 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                    view["gia0"] = Math.Round((decimal) (num5 * num), FA.Global.Options.Int("M_ROUND_GIA"));
                    view["tien0"] = Math.Round((decimal) (num6 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                }
                for (int i = 0; i < voucherlib.voucherlib.ListDataViews[2].Count; i++)
                {
                    DataRowView view = voucherlib.voucherlib.ListDataViews[2][i];
                    decimal num15 = Public.Get_Decimal(view["tien_cp_nt"]);
                    view["tien_cp"] = Math.Round((decimal) (num15 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                }
                // Header totals are converted from their stored foreign totals instead of
                // re-summing the rounded lines, so a header total can differ by rounding from the
                // sum of its lines.
                decimal num16 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]);
                decimal num17 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                decimal num18 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"]);
                decimal num19 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_nk_nt"]);
                decimal num20 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue_nt"]);
                decimal num21 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);
                decimal num22 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt_nt"]);
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_tien_mua as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tien_mua"] = Math.Round((decimal) (num16 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tien0 as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tien0"] = Math.Round((decimal) (num17 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Cp as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_cp"] = Math.Round((decimal) (num18 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_nk as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_nk"] = Math.Round((decimal) (num19 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_ck as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_ck"] = Math.Round((decimal) (num21 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_thue as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_thue"] = Math.Round((decimal) (num20 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
                ((voucherlib.voucherlib.frmVoucher as voucher).txtT_Tt as C1.Win.C1Input.C1TextBox).Value = voucherlib.voucherlib.drvPh["t_tt"] = Math.Round((decimal) (num22 * num), FA.Global.Options.Int("M_ROUND_TIEN"));
            }
            // Row recalculation runs even when the rate is unchanged, so dependent row values are
            // always refreshed.
            this.ReCalAllOnRows();
        }

        /// <summary>
        /// Stores current values as old values, so later change checks compare against what is now
        /// shown.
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
