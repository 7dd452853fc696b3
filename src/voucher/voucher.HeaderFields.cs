/*
 * Handles edits to the voucher's header fields and starts helper programs for the current lines.
 * Code-field handlers look the typed code up in a catalog table through LookUpLib. They write the
 * chosen code, and sometimes a name or distance, to both the control and the shared header row
 * drvPh. Percentage and amount handlers recompute discount or import-duty totals and then call
 * UpdateTotal. Date handlers copy a header date into the detail rows of ListDataViews[1] after a
 * yes/no question. Shared state sits mostly in static members of voucherlib.voucherlib: drvPh, the
 * detail views and tables, the grid list, M_MODE and curVoucherID.
 */
namespace voucher
{
    using FA.Form.Control;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    public partial class voucher : FAForm
    {
        // Methods
        private void txtLoai_gia_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Acts only in mode 'A' or 'E', after loading has finished and while no import is
            // running.
            if ((((voucherlib.voucherlib.M_MODE == 'A') || (voucherlib.voucherlib.M_MODE == 'E')) && voucherlib.voucherlib.FinishedLoad) && !importing)
            {
                // The checkbox is read through frmVoucher, not this. Checked stores 1 in loai_gia
                // and unchecked stores 0. The header value is written before ReCalAllOnRows is
                // called.
                if (((voucher)voucherlib.voucherlib.frmVoucher).txtLoai_gia.Checked)
                {
                    voucherlib.voucherlib.drvPh["loai_gia"] = 1;
                }
                else
                {
                    voucherlib.voucherlib.drvPh["loai_gia"] = 0;
                }
                this.ReCalAllOnRows();
            }
        }

        /// <summary>
        /// Fills a price-type combo with three fixed id/name pairs, "00", "01" and "02", in
        /// Vietnamese or English by M_LAN. Any other language binds a table that has both columns
        /// but no rows. Before FinishedLoad is set the combo is left untouched.
        /// </summary>
        public static void Init_cboPoPrice(FA.Form.Control.FACombo cbo)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                string ma_bang_gia = "00";
                try
                {
                    ma_bang_gia = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["ma_bang_gia"]);
                }
                catch { }
                if (ma_bang_gia == "")
                {
                    ma_bang_gia = "00";
                }
                DataTable table = new DataTable();
                table.Columns.Add("id", typeof(string));
                table.Columns.Add("name", typeof(string));
                string m_LAN = FA.Global.Public.M_LAN;
                if (m_LAN != null)
                {
                    switch (m_LAN)
                    {
                        case "V":
                            table.Rows.Add(new object[] { "00", "Chọn giá mua" });
                            table.Rows.Add(new object[] { "01", "Giá mua chuẩn" });
                            table.Rows.Add(new object[] { "02", "Giá mua lần cuối" });
                            break;

                        case "E":
                            table.Rows.Add(new object[] { "00", "Select price type" });
                            table.Rows.Add(new object[] { "01", "Standard price" });
                            table.Rows.Add(new object[] { "02", "Last price purchase" });
                            break;

                        default:
                            break;
                    }
                }
                // Binding uses "name" for display and "id" as the value, so the combo's value is
                // the two-digit code.
                cbo.DisplayMember = "name";
                cbo.ValueMember = "id";
                cbo.DataSource = table;
            }
        }

        /// <summary>
        /// Launches insd5.exe from AppPath, only if that file exists, for the current line of the
        /// first detail grid, and does not wait for it. Item code, warehouse and date are passed as
        /// three positional arguments. A missing warehouse, or a date formatted as "1900-01-01",
        /// becomes "#" so each slot is still filled. Example: item "VT01" with no warehouse or date
        /// gives the arguments "VT01 # #".
        /// </summary>
        public void ItemAvailabilityByPeriod()
        {
            int row = ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).Row;
            // The as cast gives null when the grid row is not backed by a DataRowView, and then
            // the method does nothing.
            DataRowView dataSource = ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).Rows[row].DataSource as DataRowView;
            if ((dataSource != null) && (voucherlib.voucherlib.drvPh != null))
            {
                string ma_vt = FA.Global.Public.Get_String(dataSource["ma_vt"]);
                // Without an item code there is nothing to query, so no program is started.
                if (ma_vt == "")
                {
                    return;
                }
                string ma_kho = FA.Global.Public.Get_String(dataSource["ma_kho"]);
                if (ma_kho == "")
                {
                    ma_kho = "#";
                }
                string ngay_nh = FA.Global.Public.Convert_to_en_US(dataSource["ngay_nh"]);
                if (ngay_nh == "1900-01-01")
                {
                    ngay_nh = "#";
                }
                object[] args = new object[] { ma_vt, ma_kho, ngay_nh };
                string fileName = "insd5.exe";
                if (FA.Global.Public.FileExists(FA.Global.Public.AppPath + fileName))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = FA.Global.Public.AppPath + fileName;
                    process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    process.StartInfo.Arguments = string.Format("{0} {1} {2}", args);
                    process.Start();
                }
            }
        }

        /// <summary>
        /// Same flow as ItemAvailabilityByPeriod, but without the warehouse. Only item code and
        /// date are passed to insd6.exe, with "#" standing in for a "1900-01-01" date.
        /// </summary>
        public void ItemAvailabilityByWarehouse()
        {
            int row = ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).Row;
            DataRowView dataSource = ((C1.Win.C1FlexGrid.C1FlexGridBase)voucherlib.voucherlib.ListGridDetails[0]).Rows[row].DataSource as DataRowView;
            if ((dataSource != null) && (voucherlib.voucherlib.drvPh != null))
            {
                string ma_vt = FA.Global.Public.Get_String(dataSource["ma_vt"]);
                if (ma_vt == "")
                {
                    return;
                }
                string ngay_nh = FA.Global.Public.Convert_to_en_US(dataSource["ngay_nh"]);
                if (ngay_nh == "1900-01-01")
                {
                    ngay_nh = "#";
                }
                object[] args = new object[] { ma_vt, ngay_nh };
                string fileName = "insd6.exe";
                if (FA.Global.Public.FileExists(FA.Global.Public.AppPath + fileName))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = FA.Global.Public.AppPath + fileName;
                    process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    process.StartInfo.Arguments = string.Format("{0} {1}", args);
                    process.Start();
                }
            }
        }

        /// <summary>
        /// Joins item code, unit, factor and date from every row visible in the detail view, under
        /// its current filter, into four comma-separated lists. These are passed as four arguments
        /// to insd7.exe. Each row adds one entry to every list, so position n in each list belongs
        /// to the same row. Example: two rows give "A,B", "PCS,BOX", "1,12" and two dates.
        /// </summary>
        public void ItemPhysicalAvailabilityByWarehouse()
        {
            string ma_vt = "";
            string dvt = "";
            string he_so = "";
            string ngay_nh = "";
            foreach (DataRowView view in voucherlib.voucherlib.ListDataViews[1])
            {
                ma_vt = ma_vt + FA.Global.Public.Get_String(view["ma_vt"]) + ",";
                dvt = dvt + FA.Global.Public.Get_String(view["dvt"]) + ",";
                he_so = he_so + FA.Global.Public.Get_String(view["he_so"]) + ",";
                // A row without a date contributes today's date, so the date list keeps one entry
                // per row.
                if (FA.Global.Public.Get_DateTime(view["ngay_nh"]) == FA.Global.Public.GetEmptyDate())
                {
                    ngay_nh = ngay_nh + FA.Global.Public.Convert_to_en_US(DateTime.Now) + ",";
                }
                else
                {
                    ngay_nh = ngay_nh + FA.Global.Public.Convert_to_en_US(view["ngay_nh"]) + ",";
                }
            }
            // Only the trailing comma is removed. Checking ma_vt is enough because all four lists
            // grow together. With no rows the lists stay empty and the program still starts, with
            // an argument string of three spaces.
            if (ma_vt.Length > 0)
            {
                ma_vt = ma_vt.Substring(0, ma_vt.Length - 1);
                dvt = dvt.Substring(0, dvt.Length - 1);
                he_so = he_so.Substring(0, he_so.Length - 1);
                ngay_nh = ngay_nh.Substring(0, ngay_nh.Length - 1);
            }
            string fileName = "insd7.exe";
            if (FA.Global.Public.FileExists(FA.Global.Public.AppPath + fileName))
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = FA.Global.Public.AppPath + fileName;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                process.StartInfo.Arguments = string.Format("{0} {1} {2} {3}", new object[] { ma_vt, dvt, he_so, ngay_nh });
                process.Start();
            }
        }

        /// <summary>
        /// Works only in mode 'U'; in any other mode it shows message "073" and returns.
        /// </summary>
        public void UpdateLichGH()
        {
            if (voucherlib.voucherlib.M_MODE != 'U')
            {
                FA.Global.Msg.Alert(FA.Global.Message.Str("073"));
                return;
            }
            string so_dh = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["so_dh"]);
            // Each query returns a count limited to a match on the current voucher ID, and only
            // whether it is above zero is used. Single quotes in the ID are doubled so it stays
            // one SQL string literal.
            int countCt71 = FA.Global.Public.Get_Int(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.cn, string.Format("SELECT count(1) from ct71 where stt_rec_po1 = '{0}' limit 1", FA.Global.Public.Get_String(voucherlib.voucherlib.curVoucherID).Replace("'", "''"))));
            int countCt72 = FA.Global.Public.Get_Int(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.cn, string.Format("SELECT count(1) from ct72 where stt_rec_po1 = '{0}' limit 1", FA.Global.Public.Get_String(voucherlib.voucherlib.curVoucherID).Replace("'", "''"))));
            // _isExistsPr1 becomes true when either ct71 or ct72 has a row pointing at this
            // voucher, and false when neither does.
            if ((countCt71 > 0) || (countCt72 > 0))
            {
                _isExistsPr1 = true;
            }
            else
            {
                _isExistsPr1 = false;
            }

            // The schedule dialog opens only when at least one line of this voucher has a positive
            // quantity; otherwise nothing is shown. Either way the filter is reset to all lines of
            // the voucher afterwards.
            voucherlib.voucherlib.ListDataViews[1].RowFilter = "so_luong > 0 AND stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";
            if (voucherlib.voucherlib.ListDataViews[1].Count == 0)
            {
                voucherlib.voucherlib.ListDataViews[1].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";
            }
            else
            {
                frmgiaohang form = new frmgiaohang();
                // ShowDialog blocks until the form closes, so the filter is reset only after the
                // dialog has finished with the quantity-filtered view.
                form.ShowDialog();
                voucherlib.voucherlib.ListDataViews[1].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";
            }
        }

        /// <summary>
        /// Totals are recomputed when the tax-method field is validated, except in mode 'U'.
        /// </summary>
        private void txtCach_Tinh_Thue_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE != 'U')
            {
                this.UpdateTotal();
            }
        }

        /// <summary>
        /// A lookup runs when the code changed or is non-empty. So an unchanged non-empty code is
        /// looked up again, and only a field that stays empty is skipped. Example: old "BP1", new
        /// "BP1" opens the lookup; old "", new "" does not.
        /// </summary>
        private void txtMa_bp_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                string value = FA.Global.Public.Get_String(this.txtMa_bp.Value);
                string oldValue = FA.Global.Public.Get_String(this.txtMa_bp.OldValue);
                if ((string.Compare(value, oldValue) != 0) || (value != string.Empty))
                {
                    FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, "dmbp");
                    // With no row returned, nothing is written and the control keeps the typed
                    // text.
                    if (lib.drvReturn != null)
                    {
                        value = FA.Global.Public.Get_String(lib.drvReturn["ma_bp"]);
                        // In the chained assignment, drvPh gets the value itself, not a re-read of
                        // the control's Value. The name comes from ten_bp when M_LAN is "V" and
                        // from ten_bp2 otherwise.
                        voucherlib.voucherlib.drvPh["ma_bp"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_bp.Value = value;
                        voucherlib.voucherlib.drvPh["ten_bp"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_bp.Value = (FA.Global.Public.M_LAN == "V") ? FA.Global.Public.Get_String(lib.drvReturn["ten_bp"]) : FA.Global.Public.Get_String(lib.drvReturn["ten_bp2"]);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same change-or-non-empty rule as the department field. The lookup in dmdvcs
        /// returns column ma_dvcs, which is stored under ma_dvcs_ban; no name is copied.
        /// </summary>
        private void txtMa_dvcs_ban_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                string value = FA.Global.Public.Get_String(this.txtMa_dvcs_ban.Value);
                string oldValue = FA.Global.Public.Get_String(this.txtMa_dvcs_ban.OldValue);
                if ((string.Compare(value, oldValue) != 0) || (value != string.Empty))
                {
                    FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, "dmdvcs");
                    if (lib.drvReturn != null)
                    {
                        value = FA.Global.Public.Get_String(lib.drvReturn["ma_dvcs"]);
                        voucherlib.voucherlib.drvPh["ma_dvcs_ban"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_dvcs_ban.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Outside mode 'U'. If the detail view shows any row, the new transaction code is refused.
        /// Control and drvPh both get OldValue back, so the code cannot change once lines exist.
        /// </summary>
        private void txtMa_Gd_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE != 'U')
            {
                string value = FA.Global.Public.Get_String(this.txtMa_Gd.Value);
                string oldValue = FA.Global.Public.Get_String(this.txtMa_Gd.OldValue);
                // Count covers only rows visible under the view's current RowFilter.
                if (voucherlib.voucherlib.ListDataViews[1].Count > 0)
                {
                    voucherlib.voucherlib.drvPh["ma_gd"] = this.txtMa_Gd.Value = this.txtMa_Gd.OldValue;
                }
                else
                {
                    // The lookup on dmgd is limited to rows whose ma_ct matches the current
                    // voucher's Ma_Ct.
                    FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, string.Format("ma_ct = '{0}'", voucherlib.voucherlib.Ma_Ct), "dmgd");
                    if (lib.drvReturn != null)
                    {
                        value = FA.Global.Public.Get_String(lib.drvReturn["ma_gd"]);
                        string ten_gd = FA.Global.Public.Get_String(lib.drvReturn["ten_gd"]);
                        voucherlib.voucherlib.drvPh["ma_gd"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_Gd.Value = value;
                        voucherlib.voucherlib.drvPh["ten_gd"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_gd.Value = ten_gd;
                    }
                    // Runs whether or not a row was chosen in the lookup.
                    this.Ma_gd_refresh();
                }
            }
        }

        private void txtMa_httt_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE != 'U')
            {
                string value = FA.Global.Public.Get_String(this.txtMa_httt.Value);
                string oldValue = FA.Global.Public.Get_String(this.txtMa_httt.OldValue);
                // Unlike the department field, the lookup runs when the code changed or is empty.
                // An unchanged non-empty code is skipped, while an empty field always opens the
                // lookup.
                if ((string.Compare(value, oldValue) != 0) || (value == string.Empty))
                {
                    FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, "dmhttt");
                    if (lib.drvReturn != null)
                    {
                        value = FA.Global.Public.Get_String(lib.drvReturn["ma_httt"]);
                        string ten_httt = FA.Global.Public.Get_String(lib.drvReturn["ten_httt"]);
                        voucherlib.voucherlib.drvPh["ma_httt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_httt.Value = value;
                        voucherlib.voucherlib.drvPh["ten_httt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_httt.Value = ten_httt;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a district filter that matches the typed text anywhere in the code or the
        /// language-specific name, within the entered province. Example: text "an" and province
        /// "HN" give "(upper(ma_huyen) like '%AN%' or upper(ten_huyen) like '%AN%') and ma_tinh
        /// like 'HN%'" when M_LAN is "V".
        /// </summary>
        private void txtMa_Huyen_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                string value = FA.Global.Public.Get_String(this.txtMa_huyen.Value);
                string oldValue = FA.Global.Public.Get_String(this.txtMa_huyen.OldValue);
                string ma_tinh = FA.Global.Public.Get_String(this.txtMa_tinh.Value);
                if ((string.Compare(value, oldValue) != 0) || (value != string.Empty))
                {
                    // Quotes are doubled to keep the text inside the literal. Upper-casing both
                    // sides makes the match case-insensitive.
                    string tryExpression = "(upper(ma_huyen) like '%" + value.Replace("'", "''").ToUpper() + "%'";
                    tryExpression = (tryExpression + " or " + (FA.Global.Public.M_LAN == "V" ? "upper(ten_huyen)" : "upper(ten_huyen2)") + " like '%") + value.Replace("'", "''").ToUpper() + "%'";
                    // An empty province code leaves the province pattern as just '%'.
                    tryExpression = tryExpression + ") and ma_tinh like '" + FA.Global.Strings.Trim(ma_tinh.Replace("'", "''")) + "%'";
                    // When TrySearch reports no match for the text filter, the filter falls back
                    // to the province alone. The lookup then lists that province's districts
                    // instead of an empty list.
                    if (!PELDERIX.Business.Poctpo1.TrySearch("dmhuyen", tryExpression))
                    {
                        tryExpression = " ma_tinh like '" + FA.Global.Strings.Trim(ma_tinh.Replace("'", "''")) + "%'";
                    }
                    FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, tryExpression, "dmhuyen");
                    if (lib.drvReturn != null)
                    {
                        value = FA.Global.Public.Get_String(lib.drvReturn["ma_huyen"]);
                        string ten_huyen = FA.Global.Public.Get_String(lib.drvReturn["ten_huyen"]);
                        decimal so_km = FA.Global.Public.Get_Decimal(lib.drvReturn["so_km"]);
                        voucherlib.voucherlib.drvPh["ma_huyen"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_huyen.Value = value;
                        // The district's so_km is copied to the header and its control together
                        // with the code.
                        voucherlib.voucherlib.drvPh["so_km"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtSo_km.Value = so_km;
                    }
                }
            }
        }

        /// <summary>
        /// Has no load or mode check, so it also runs while the form is loading. The lookup opens
        /// only when the code differs from OldValue, including when it is cleared. dmloaivc returns
        /// ma_loai, which is stored as ma_loai_vc.
        /// </summary>
        private void txtMa_Loai_Vc_Validated(object sender, EventArgs e)
        {
            string value = FA.Global.Public.Get_String(this.txtMa_Loai_Vc.Value);
            string oldValue = FA.Global.Public.Get_String(this.txtMa_Loai_Vc.OldValue);
            if (string.Compare(value, oldValue) != 0)
            {
                FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, "dmloaivc");
                if (lib.drvReturn != null)
                {
                    value = FA.Global.Public.Get_String(lib.drvReturn["ma_loai"]);
                    string ten_loai = FA.Global.Public.Get_String(lib.drvReturn["ten_loai"]);
                    voucherlib.voucherlib.drvPh["ma_loai_vc"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_Loai_Vc.Value = value;
                }
            }
        }

        /// <summary>
        /// Uses the same text filter as the district field without the province condition. If
        /// TrySearch finds nothing, "1=1" makes the lookup list every province.
        /// </summary>
        private void txtMa_Tinh_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                string value = FA.Global.Public.Get_String(this.txtMa_tinh.Value);
                string oldValue = FA.Global.Public.Get_String(this.txtMa_tinh.OldValue);
                if ((string.Compare(value, oldValue) != 0) || (value != string.Empty))
                {
                    string tryExpression = "(upper(ma_tinh) like '%" + value.Replace("'", "''").ToUpper() + "%'";
                    tryExpression = (tryExpression + " or " + (FA.Global.Public.M_LAN == "V" ? "upper(ten_tinh)" : "upper(ten_tinh2)") + " like '%") + value.Replace("'", "''").ToUpper() + "%'";
                    tryExpression = tryExpression + ")";
                    if (!PELDERIX.Business.Poctpo1.TrySearch("dmtinh", tryExpression))
                    {
                        tryExpression = "1=1";
                    }
                    FA.Form.LookUpLib lib = new FA.Form.LookUpLib(value, false, true, tryExpression, "dmtinh");
                    if (lib.drvReturn != null)
                    {
                        value = FA.Global.Public.Get_String(lib.drvReturn["ma_tinh"]);
                        string ten_tinh = FA.Global.Public.Get_String(lib.drvReturn["ten_tinh"]);
                        voucherlib.voucherlib.drvPh["ma_tinh"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_tinh.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// When the promised date changes and question "063" is answered 1, the date is copied into
        /// every row visible in the detail view.
        /// </summary>
        private void txtNgay_hua_nh_Validated(object sender, EventArgs e)
        {
            DateTime value = FA.Global.Public.Get_DateTime(this.txtNgay_hua_nh.Value);
            DateTime oldValue = FA.Global.Public.Get_DateTime(this.txtNgay_hua_nh.OldValue);
            if (value.CompareTo(oldValue) != 0)
            {
                if (FA.Global.Msg.Question(FA.Global.Message.Str("063"), 2) == 1)
                {
                    foreach (DataRowView view in voucherlib.voucherlib.ListDataViews[1])
                    {
                        // BeginEdit and EndEdit group the two column changes, so each row's edit
                        // is committed once.
                        view.BeginEdit();
                        // A cleared header date stores DBNull in ngay_hua_nh and keeps the row's
                        // existing ngay_nh. A real date overwrites both columns.
                        if (value == FA.Global.Public.GetEmptyDate())
                        {
                            view["ngay_hua_nh"] = DBNull.Value;
                        }
                        else
                        {
                            view["ngay_hua_nh"] = value;
                        }
                        view["ngay_nh"] = (value == FA.Global.Public.GetEmptyDate()) ? view["ngay_nh"] : value;
                        view.EndEdit();
                    }
                    // UpdateItemsShipAndDeliveryDate rewrites rows only when passed "ngay_ct".
                    // With "ngay_nh" it leaves the values set above as they are.
                    this.UpdateItemsShipAndDeliveryDate("ngay_nh");
                }
            }
        }

        /// <summary>
        /// After question "065" is answered 1, the new delivery date goes into ngay_nh of every
        /// visible detail row. There is no special case for an empty date.
        /// </summary>
        private void txtNgay_Nh_Validated(object sender, EventArgs e)
        {
            DateTime value = FA.Global.Public.Get_DateTime(this.txtNgay_Nh.Value);
            DateTime oldValue = FA.Global.Public.Get_DateTime(this.txtNgay_Nh.OldValue);
            if (value.CompareTo(oldValue) != 0)
            {
                if (FA.Global.Msg.Question(FA.Global.Message.Str("065"), 2) == 1)
                {
                    foreach (DataRowView view in voucherlib.voucherlib.ListDataViews[1])
                    {
                        view.BeginEdit();
                        view["ngay_nh"] = value;
                        view.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Derives the discount from the goods total t_tien_nt0 and the percent. The foreign amount
        /// is rounded to M_ROUND_TIEN_NT; the base amount is converted with Ty_Gia and rounded to
        /// M_ROUND_TIEN. Example: 1000 at 5% with a rate of 23000 gives t_ck_nt 50 and t_ck
        /// 1150000.
        /// </summary>
        private void txtPt_Ck_Hd_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                decimal value = FA.Global.Public.Get_Decimal(this.txtPt_Ck_Hd.Value);
                decimal oldValue = FA.Global.Public.Get_Decimal(this.txtPt_Ck_Hd.OldValue);
                if (value != oldValue)
                {
                    decimal t_tien_nt0 = FA.Global.Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                    decimal t_ck_nt = 0;
                    decimal t_ck = 0;
                    // A zero total or zero percent skips rounding and leaves both amounts at 0.
                    if ((t_tien_nt0 * value) != 0)
                    {
                        t_ck_nt = FA.Global.Math.Round((t_tien_nt0 * value) / 100, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        t_ck = FA.Global.Math.Round(((t_tien_nt0 * value) / 100) * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    }
                    // When the voucher currency is the base currency M_MA_NT0, the foreign amount
                    // uses base rounding and the base amount equals it; Ty_Gia is ignored.
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        t_ck_nt = FA.Global.Math.Round((t_tien_nt0 * value) / 100, FA.Global.Options.Int("M_ROUND_TIEN"));
                        t_ck = t_ck_nt;
                    }
                    // Amounts go to both drvPh and the controls before UpdateTotal runs, so the
                    // recalculation sees them.
                    voucherlib.voucherlib.drvPh["t_ck_nt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtT_ck_nt.Value = t_ck_nt;
                    voucherlib.voucherlib.drvPh["t_ck"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtT_ck.Value = t_ck;
                    this.UpdateTotal();
                }
            }
        }

        private void txtPt_Thue_Gt_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                decimal value = FA.Global.Public.Get_Decimal(this.txtPt_Thue_Gt.Value);
                decimal oldValue = FA.Global.Public.Get_Decimal(this.txtPt_Thue_Gt.OldValue);
                if (value != oldValue)
                {
                    this.UpdateTotal();
                }
            }
        }

        /// <summary>
        /// Mirrors the discount handler for import duty. t_nk_nt and t_nk are computed from
        /// t_tien_nt0 and the percent with the same rounding and base-currency rules.
        /// </summary>
        private void txtPt_Thue_Nk_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                decimal value = FA.Global.Public.Get_Decimal(this.txtPt_Thue_Nk.Value);
                decimal oldValue = FA.Global.Public.Get_Decimal(this.txtPt_Thue_Nk.OldValue);
                if (value != oldValue)
                {
                    decimal t_tien_nt0 = FA.Global.Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                    decimal t_nk_nt = 0;
                    decimal t_nk = 0;
                    if ((t_tien_nt0 * value) != 0)
                    {
                        t_nk_nt = FA.Global.Math.Round((t_tien_nt0 * value) / 100, FA.Global.Options.Int("M_ROUND_TIEN_NT"));
                        t_nk = FA.Global.Math.Round(((t_tien_nt0 * value) / 100) * voucherlib.voucherlib.Ty_Gia, FA.Global.Options.Int("M_ROUND_TIEN"));
                    }
                    if (voucherlib.voucherlib.Ma_Nt == FA.Global.Public.Get_String(FA.Global.Options.Str("M_MA_NT0")))
                    {
                        t_nk_nt = FA.Global.Math.Round((t_tien_nt0 * value) / 100, FA.Global.Options.Int("M_ROUND_TIEN"));
                        t_nk = t_nk_nt;
                    }
                    voucherlib.voucherlib.drvPh["t_nk_nt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtT_nk_nt.Value = t_nk_nt;
                    voucherlib.voucherlib.drvPh["t_nk"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtT_nk.Value = t_nk;
                    this.UpdateTotal();
                }
            }
        }

        /// <summary>
        /// Only recomputes totals, and only when the entered foreign discount amount actually
        /// changed.
        /// </summary>
        private void txtT_ck_nt_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                decimal value = FA.Global.Public.Get_Decimal(this.txtT_ck_nt.Value);
                decimal oldValue = FA.Global.Public.Get_Decimal(this.txtT_ck_nt.OldValue);
                if (value != oldValue)
                {
                    this.UpdateTotal();
                }
            }
        }

        /// <summary>
        /// Only recomputes totals, and only when the entered foreign import-duty amount actually
        /// changed.
        /// </summary>
        private void txtT_nk_nt_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.FinishedLoad)
            {
                decimal value = FA.Global.Public.Get_Decimal(this.txtT_nk_nt.Value);
                decimal oldValue = FA.Global.Public.Get_Decimal(this.txtT_nk_nt.OldValue);
                if (value != oldValue)
                {
                    this.UpdateTotal();
                }
            }
        }

        private void txtT_thue_nt_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only "ngay_ct" is handled; any other column name leaves the rows untouched.
        /// </summary>
        private void UpdateItemsShipAndDeliveryDate(string colChanged)
        {
            string thoi_gian_ch;
            DateTime ngay_nh;
            if (colChanged == "ngay_ct")
            {
                foreach (DataRowView view in voucherlib.voucherlib.ListDataViews[1])
                {
                    thoi_gian_ch = FA.Global.Public.Get_String(view["thoi_gian_ch"]);
                    view.BeginEdit();
                    // Each row starts from its own ngay_ct, not the header's.
                    // Get_DateTimeFromFormula takes the row's thoi_gian_ch text and the date by
                    // ref, and whatever it leaves in ngay_nh is stored.
                    ngay_nh = FA.Global.Public.Get_DateTime(view["ngay_ct"]);
                    FA.Global.Public.Get_DateTimeFromFormula(thoi_gian_ch, ref ngay_nh);
                    view["ngay_nh"] = ngay_nh;
                    view.EndEdit();
                }
            }
        }

        /// <summary>
        /// Resets the detail filter to all lines of the current voucher, replacing any narrower
        /// filter. Each line's ngay_nh is then set to the earliest ngay_de_nghi_nh in
        /// ListDataTables[4] among rows with the same voucher, item code, and ln_item equal to the
        /// line's ln.
        /// </summary>
        private void UpdateNgay_NH()
        {
            voucherlib.voucherlib.ListDataViews[1].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";
            // The filter is on stt_rec only, so writing ngay_nh does not drop rows from the view
            // while it is enumerated.
            foreach (DataRowView view in voucherlib.voucherlib.ListDataViews[1])
            {
                string filter;
                DateTime ngay_nh;
                filter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ma_vt = '" + view["ma_vt"] + "'" + "AND ln_item = '" + view["ln"] + "'";
                // Compute applies the min aggregate only to rows matching the filter, so each line
                // gets its own minimum.
                ngay_nh = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.ListDataTables[4].Compute("min(ngay_de_nghi_nh)", filter));
                view.BeginEdit();
                view["ngay_nh"] = ngay_nh;
                view.EndEdit();
            }
        }
    }
}
