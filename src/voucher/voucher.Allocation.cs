/*
 * Spreads a voucher's header-level charges and discounts over its detail rows, and provides a
 * modal dialog for editing per-row charge amounts by hand, plus a few menu, toolbar and
 * lookup-grid handlers. All state is shared through the static voucherlib.voucherlib: drvPh is the
 * header row, ListDataViews[1] the detail rows, [2] the charge rows and [3] the discount rows.
 * Each charge row's code is looked up in the DmCp catalogue. The catalogue decides which component
 * column pair receives the charge and which basis the AllocateBy overloads use to split it.
 * Allocation runs only in mode 'A' or 'E'. Afterwards the rows and totals are recalculated and
 * user_id2, date2 and time2 are stamped on the header.
 */
using System;
using System.Data;
using System.Windows.Forms;			
using FA.Form.Control;
using FA.Form;
using FA.Global;
using PELDERIX.Business;

namespace voucher
{
	public partial class voucher : FAForm
	{
		/// <summary>
		/// Shows or hides the import-duty columns of the first detail grid from header ma_gd. When
		/// ma_gd is 1, all four columns are hidden; any other value shows them. Any exception is
		/// swallowed, so a missing column or header row can leave the grid partly updated with no
		/// message.
		/// </summary>
		private void Ma_gd_refresh()
		{
			try
			{
				int ma_gd = Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]);
				if (ma_gd == 1) // mua noi dia
				{
                    voucherlib.voucherlib.ListGridDetails[0].Cols["nk"].Visible = false;
                    voucherlib.voucherlib.ListGridDetails[0].Cols["nk_nt"].Visible = false;
                    voucherlib.voucherlib.ListGridDetails[0].Cols["ma_thue_nk"].Visible = false;
                    voucherlib.voucherlib.ListGridDetails[0].Cols["thue_suat_nk"].Visible = false;
				}
				else // mua nhap khau
                {
                    // The foreign-currency duty column is shown only when the voucher currency
                    // differs from the base currency option M_MA_NT0.
                    voucherlib.voucherlib.ListGridDetails[0].Cols["nk_nt"].Visible = Public.Get_String(voucherlib.voucherlib.drvPh["ma_nt"]) != Options.Str("M_MA_NT0");

                    voucherlib.voucherlib.ListGridDetails[0].Cols["nk"].Visible = true;
                    voucherlib.voucherlib.ListGridDetails[0].Cols["ma_thue_nk"].Visible = true;
                    voucherlib.voucherlib.ListGridDetails[0].Cols["thue_suat_nk"].Visible = true;

                    // Editability of ma_thue is set only in this branch; when ma_gd is 1 it keeps
                    // whatever setting it had before.
                    voucherlib.voucherlib.ListGridDetails[0].Cols["ma_thue"].AllowEditing = voucherlib.voucherlib.CheckRights("edit");
				}
            }
			catch { }
        }
        /// <summary>
        /// Dispatches on the menu item's position: item 0 imports, item 2 closes the active form,
        /// and item 1 does nothing.
        /// </summary>
        private void Main_mnuItems_Click(Object sender, System.EventArgs e)
        {
            switch ((sender as MenuItem).Index)
            {
                case 0://import
                    ImportItem();
                    break;
                case 1:
                    break;
                case 2:
                    Form.ActiveForm.Close();
                    break;
            }
        }
        /// <summary>
        /// Dispatches on the button's ImageIndex rather than its position; the import button also
        /// closes formMain after ImportItem returns.
        /// </summary>
        private void Main_tbFile_ButtonClick(Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (e.Button.ImageIndex)
            {
                case 0://import
                    ImportItem();
                    formMain.Close();
                    break;
                case 1:
                    break;
                case 2:
                    Form.ActiveForm.Close();
                    break;
            }
        }

        /// <summary>
        /// Ctrl+U clears the tag of every row in the lookup list. The grid is refreshed on every
        /// key-up, whether or not the tag values changed.
        /// </summary>
        private static void grdKeyup(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.U))
            {
                SelectRows(0);
            }
            frmList.FormList.grdLookUp.Refresh();
        }
        /// <summary>
        /// Writes the given tag value to every row of frmList.dv, walking from the last row to the
        /// first.
        /// </summary>
        private static void SelectRows(int tag)
        {
            for (int i = frmList.dv.Count - 1; i >= 0; i--)
            {
                frmList.dv[i]["tag"] = tag;
            }
        }
        /// <summary>
        /// Toggles the current row's tag: 1 becomes 0, and any other value, including an empty one,
        /// becomes 1.
        /// </summary>
        private static void SelectRow()
        {
            if (Public.Get_Int(frmList.drv["tag"]) == 1)
            {
                frmList.drv["tag"] = 0;
            }
            else
            {
                frmList.drv["tag"] = 1;
            }
        }

        /// <summary>
        /// A single click in the column named TAG (trimmed, compared in upper case) toggles the
        /// current row. The non-short-circuit &amp; means the column name is read even on a double
        /// click.
        /// </summary>
        private static void grdMouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Clicks == 1) & (Strings.Trim(frmList.FormList.grdLookUp.Cols[frmList.FormList.grdLookUp.Col].Name.ToUpper()) == "TAG"))
            {
                SelectRow();
            }
            frmList.FormList.grdLookUp.Refresh();
        }

        /// <summary>
        /// Opens a modal dialog bound directly to the detail rows so the user can adjust each row's
        /// charge components. OK keeps the edits; Cancel restores the values captured before the
        /// dialog opened.
        /// </summary>
        private void EditAllocatedCharge(object sender, System.EventArgs e)
        {
            if (((voucherlib.voucherlib.M_MODE != 'A') && (voucherlib.voucherlib.M_MODE != 'E')))
                return;

            // The dialog takes this form's size. The grid and buttons are placed relative to
            // this.Height and anchored so they follow any resize.
            Form form = new Form();
            form.Left = form.Top = 0;
            form.Width = this.Width;
            form.Height = this.Height;
            form.Text = FA.Global.Message.Str("203");
            form.StartPosition = FormStartPosition.CenterParent;
            FAGrid grdDetail = new FAGrid();
            grdDetail.AllowAddNew = grdDetail.AllowDelete = false;
			grdDetail.Left = grdDetail.Top = 0;
            grdDetail.Width = this.Width - 5;
			grdDetail.Height = this.Height - 80;
            grdDetail.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            grdDetail.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gridCharge_AfterEdit);
            // Enter and Tab both move down, so the user steps through one charge column row by
            // row.
            grdDetail.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            grdDetail.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;

            Button btnOK = new Button();
            btnOK.Top = this.Height - 75;
            btnOK.Left = 0;
            btnOK.Width = 75;
            btnOK.Text = FA.Global.Message.Str("205");
            btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            // Setting DialogResult on the buttons makes ShowDialog close and return that value
            // without any click handler.
            btnOK.DialogResult = DialogResult.OK;
            
            Button btnCancel = new Button();
            btnCancel.Top = btnOK.Top;
            btnCancel.Left = btnOK.Left + btnOK.Width + 1;
            btnCancel.Width = btnOK.Width;
            btnCancel.Text = FA.Global.Message.Str("206");
            btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            btnCancel.DialogResult = DialogResult.Cancel;

            form.Controls.Add(grdDetail);
            form.Controls.Add(btnOK);
            form.Controls.Add(btnCancel);
            //them vo dataview...
            grdDetail.SetDataBinding(voucherlib.voucherlib.ListDataViews[1], null);
            grdDetail.SetGridDefine("echarge");

            // Item, quantity, volume and weight columns are read-only, leaving only the charge
            // amounts editable.
            grdDetail.Cols["ma_vt"].AllowEditing = grdDetail.Cols["ten_vt"].AllowEditing
                = grdDetail.Cols["so_luong"].AllowEditing = grdDetail.Cols["volume"].AllowEditing = false;
            grdDetail.Cols["weight"].AllowEditing = false;

            // Adds six "2"-suffixed snapshot columns to the detail table. Exactly one of
            // RemoveColGridCp or RestoreGridCp must drop them again; otherwise the next
            // Columns.Add with the same name throws.
            SaveGridCp();
            // When the voucher is in the base currency, the base-currency charge columns are
            // hidden and only the _nt amounts are shown.
            if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
            {
                grdDetail.Cols["tien"].Visible = grdDetail.Cols["cp_bh"].Visible
                    = grdDetail.Cols["cp_khac"].Visible = grdDetail.Cols["cp_vc"].Visible = false;
            }

            // The snapshot columns just added become part of the bound table, so they are hidden
            // here.
            grdDetail.Cols["cp_vc_nt2"].Visible = grdDetail.Cols["cp_bh_nt2"].Visible =
                grdDetail.Cols["cp_khac_nt2"].Visible = grdDetail.Cols["cp_vc2"].Visible =
                grdDetail.Cols["cp_bh2"].Visible = grdDetail.Cols["cp_khac2"].Visible = false;

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // On OK, each row's cp and cp_nt are rebuilt as the sum of their three components.
                // For example, cp_vc 100, cp_bh 20 and cp_khac 5 give cp 125.
                for (int k = 0; k < voucherlib.voucherlib.ListDataViews[1].Count; k++)
                {
                    decimal cp_vc_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][k]["cp_vc_nt"]);
                    decimal cp_bh_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][k]["cp_bh_nt"]);
                    decimal cp_khac_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][k]["cp_khac_nt"]);

                    #region Vận chuyển, bảo hiểm, khác
                    decimal cp_vc = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][k]["cp_vc"]);
                    decimal cp_bh = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][k]["cp_bh"]);
                    decimal cp_khac = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][k]["cp_khac"]);
                    #endregion

                    voucherlib.voucherlib.ListDataViews[1][k]["cp"] = cp_vc + cp_bh + cp_khac;
                    voucherlib.voucherlib.ListDataViews[1][k]["cp_nt"] = cp_vc_nt + cp_bh_nt + cp_khac_nt;
                }
                ReCalAllOnRows();
                UpdateTotal();
                #region BEGIN check
                // Compares header t_cp with the sum of tien_cp on this voucher's charge rows,
                // rounded to M_ROUND_TIEN. A mismatch only raises an alert; the edits are kept
                // either way.
                decimal tongpb = Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[2].Compute("SUM(tien_cp)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'"));
                decimal t_cp = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp"]);
                if (FA.Global.Math.Round(t_cp - tongpb, Options.Int("M_ROUND_TIEN")) != 0)
                {
                    Msg.Alert(FA.Global.Message.Str("207"));
                }
                #endregion

                // The snapshot is no longer needed once the edits are accepted.
                RemoveColGridCp();

                // Stamps the header with the current user and time as the last modifier.
                voucherlib.voucherlib.drvPh.BeginEdit();
                voucherlib.voucherlib.drvPh["user_id2"] = FA.Global.Session.CurrUserId;
                voucherlib.voucherlib.drvPh["date2"] = DateTime.Now;
                voucherlib.voucherlib.drvPh["time2"] = DateTime.Now;
                voucherlib.voucherlib.drvPh.EndEdit();
            }
            else
            {
                // Cancel copies the snapshot back into the six charge columns and drops the
                // snapshot columns.
                RestoreGridCp();
            }
            form.Dispose();
            // Reapplies the main detail grid's "ct94" definition and fires the header
            // position-changed handler with null arguments to refresh dependent display.
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ct94", voucherlib.voucherlib.ListGridDetails[0]);
		    voucherlib.voucherlib.cmPh_PositionChanged(null,null);
        }

        /// <summary>
        /// Drops the six snapshot columns; this throws if SaveGridCp has not added them first.
        /// </summary>
        private void RemoveColGridCp()
        {
            string[] colName = { "cp_vc_nt", "cp_vc", "cp_bh_nt", "cp_bh", "cp_khac_nt", "cp_khac" };
            for (int j = 0; j < colName.Length; j++)
            {
                voucherlib.voucherlib.ListDataViews[1].Table.Columns.Remove(colName[j] + "2");
            }
        }
        /// <summary>
        /// Copies each snapshot value back, column by column, then removes that snapshot column.
        /// Only rows visible through the view are restored, which matches the rows SaveGridCp
        /// copied.
        /// </summary>
        private void RestoreGridCp()
        {
            string[] colName = { "cp_vc_nt", "cp_vc", "cp_bh_nt", "cp_bh", "cp_khac_nt", "cp_khac" };
            for (int j = 0; j < colName.Length; j++)
            {
                for (int k = 0; k < voucherlib.voucherlib.ListDataViews[1].Count; k++)
                {
                    voucherlib.voucherlib.ListDataViews[1][k][colName[j]] = voucherlib.voucherlib.ListDataViews[1][k][colName[j] + "2"];
                }
                voucherlib.voucherlib.ListDataViews[1].Table.Columns.Remove(colName[j] + "2");
            }
        }
        /// <summary>
        /// For each charge column, adds a "&lt;name&gt;2" column of the same DataType and copies
        /// every view row's value into it.
        /// </summary>
        private void SaveGridCp()
        {
            string[] colName = { "cp_vc_nt", "cp_vc", "cp_bh_nt", "cp_bh", "cp_khac_nt", "cp_khac" };
            for (int j = 0; j < colName.Length; j++)
            {
                voucherlib.voucherlib.ListDataViews[1].Table.Columns.Add(colName[j] + "2", voucherlib.voucherlib.ListDataViews[1].Table.Columns[colName[j]].DataType);
                for (int k = 0; k < voucherlib.voucherlib.ListDataViews[1].Count; k++)
                {
                    voucherlib.voucherlib.ListDataViews[1][k][colName[j] + "2"] = voucherlib.voucherlib.ListDataViews[1][k][colName[j]];
                }
            }

         }

		/// <summary>
		/// Recomputes all six charge component columns on the detail rows from scratch. Each charge
		/// row's ma_cp is matched against ma_loai in DmCp, with quotes doubled. The first match's
		/// loai_cp selects the target column pair, and its loai_pb selects the allocation basis.
		/// </summary>
		private void AllocateCharge()
		{
			if ((voucherlib.voucherlib.M_MODE != 'A') && (voucherlib.voucherlib.M_MODE != 'E'))
				return;
            voucherlib.voucherlib.SetNotify(Options.Str("m_process"));

            // Weight and volume totals are built here from converted quantities (value × so_luong
            // × he_so) because the header holds no such totals. Quantity and value bases use
            // header totals instead.
            decimal TotalTrongLuongQuyDoiTheoVon = 0;
            decimal TotalKhoiLuongQuyDoiTheoVon = 0;
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
			{
				DataRowView rV = voucherlib.voucherlib.ListDataViews[1][i];
				// The reset is required because AllocateBy adds to the current value; without it,
				// rerunning the allocation would accumulate charges.
				rV["cp_vc_nt"] = 0;
				rV["cp_vc"] = 0;
				rV["cp_bh_nt"] = 0;
				rV["cp_bh"] = 0;
				rV["cp_khac_nt"] = 0;
				rV["cp_khac"] = 0;
				decimal so_luong = Public.Get_Decimal(rV["so_luong"]);
                decimal he_so = Public.Get_Decimal(rV["he_so"]);
                decimal volume = Public.Get_Decimal(rV["volume"]);
                decimal weight = Public.Get_Decimal(rV["weight"]);
                TotalTrongLuongQuyDoiTheoVon += weight * so_luong * he_so;
                TotalKhoiLuongQuyDoiTheoVon += volume * so_luong * he_so;
            }
			for (int i = 0; i < voucherlib.voucherlib.ListDataViews[2].Count; i++)
			{
				DataRowView rV = voucherlib.voucherlib.ListDataViews[2][i];
				string ma_cp = Public.Get_String(rV["ma_cp"]);
				decimal tien_cp = Public.Get_Decimal(rV["tien_cp"]);
				decimal tien_cp_nt = Public.Get_Decimal(rV["tien_cp_nt"]);
				// lay tu ct
				BusinessTier bt = new DmCp();
				bt.Where = String.Format("ma_loai = '{0}'", ma_cp.Replace("'", "''"));
				bt.First = 1;
				DataSet dsTmp = bt.ReadData();
				// An unknown charge code ends the whole allocation. Charges already processed stay
				// allocated, later ones are not, and the audit, recalculation and header stamp are
				// skipped.
				if (dsTmp.Tables["dmcp"].Rows.Count == 0) // khong tim thay => thoat vong lap
				{
                    voucherlib.voucherlib.SetNotify(Options.Str(""));
                    return;
				}
				DataRow drCp = dsTmp.Tables["dmcp"].Rows[0];
				string loaiCp = Public.Get_String(drCp["loai_cp"]);
				string loaiPb = Public.Get_String(drCp["loai_pb"]);
				string mapt = "";
				string mapt_nt = "";
				// loai_cp 1, 2 and 3 direct the charge into the cp_vc, cp_bh or cp_khac pair
				// respectively.
				if (loaiCp == "1")
				{
					mapt = "cp_vc";
					mapt_nt = "cp_vc_nt";
				}
				else if (loaiCp == "2")
				{
					mapt = "cp_bh";
					mapt_nt = "cp_bh_nt";
				}
				else if (loaiCp == "3")
				{
					mapt = "cp_khac";
					mapt_nt = "cp_khac_nt";
				}
				string Q = "";
				string Q2 = "";
				decimal tQ, tQ2;

				// Splits by quantity against header t_so_luong for both currencies. For example,
				// tien_cp 1000 with t_so_luong 10 gives a row with so_luong 3 a share of 300.
				if (loaiPb == "1")
				{
					Q = "so_luong";
					Q2 = "so_luong";
					tQ = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_so_luong"]);
					tQ2 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_so_luong"]);
                    AllocateBy(tien_cp, tQ, Q, mapt, FA.Global.Public.M_ROUND_TIEN);
                    AllocateBy(tien_cp_nt, tQ2, Q2, mapt_nt, FA.Global.Public.M_ROUND_TIEN_NT);
				}
                else if (loaiPb == "2")//trong luong
                {
                    // Splits by converted weight. For example, a row with weight 2, so_luong 5 and
                    // he_so 1 contributes 10; if the total is 40, it receives 25% of the charge.
                    Q = "weight";
                    Q2 = "weight";
                    tQ = TotalTrongLuongQuyDoiTheoVon;
                    tQ2 = TotalTrongLuongQuyDoiTheoVon;
                    AllocateBy(tien_cp, tQ, Q, mapt, FA.Global.Public.M_ROUND_TIEN, "so_luong");
                    AllocateBy(tien_cp_nt, tQ2, Q2, mapt_nt, FA.Global.Public.M_ROUND_TIEN_NT, "so_luong");
                }
                else if (loaiPb == "3")//khoi luong
                {
                    // Splits the same way as weight, but using volume × so_luong × he_so against
                    // the volume total.
                    Q = "volume";
                    Q2 = "volume";
                    tQ = TotalKhoiLuongQuyDoiTheoVon;
                    tQ2 = TotalKhoiLuongQuyDoiTheoVon;
                    AllocateBy(tien_cp, tQ, Q, mapt, FA.Global.Public.M_ROUND_TIEN, "so_luong");
                    AllocateBy(tien_cp_nt, tQ2, Q2, mapt_nt, FA.Global.Public.M_ROUND_TIEN_NT, "so_luong");
                }
                else if (loaiPb == "4")//theo tri so von
                {
                    // Splits by value: the base amount over tien0 against t_tien0, and the foreign
                    // amount over tien_nt0 against t_tien_nt0. Any other loai_pb allocates
                    // nothing.
                    Q = "tien0";
                    Q2 = "tien_nt0";
                    tQ = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien0"]);
                    tQ2 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_nt0"]);
                    AllocateBy(tien_cp, tQ, Q, mapt, FA.Global.Public.M_ROUND_TIEN);
                    AllocateBy(tien_cp_nt, tQ2, Q2, mapt_nt, FA.Global.Public.M_ROUND_TIEN_NT);
                }
				
			}
			// Runs only after every charge row has been distributed, so the audit sees the
			// complete per-row amounts before rows and totals are recalculated.
			AuditCharge();
            ReCalAllOnRows();
            UpdateTotal();
            voucherlib.voucherlib.drvPh.BeginEdit();
            voucherlib.voucherlib.drvPh["user_id2"] = FA.Global.Session.CurrUserId;
            voucherlib.voucherlib.drvPh["date2"] = DateTime.Now;
            voucherlib.voucherlib.drvPh["time2"] = DateTime.Now;
            voucherlib.voucherlib.drvPh.EndEdit();
            voucherlib.voucherlib.SetNotify(Options.Str(""));
		}

        /// <summary>
        /// Event entry point; AllocateCharge repeats the same mode check itself.
        /// </summary>
        private void AllocateCharge(object sender, System.EventArgs e)
        {
            if ((voucherlib.voucherlib.M_MODE != 'A') && (voucherlib.voucherlib.M_MODE != 'E'))
                return;
            AllocateCharge();
        }
        /// <summary>
        /// Adds each detail row's share, nAmount × row[cQ] / nTQ rounded to nRound, onto cField. A
        /// zero total returns with no change and avoids division by zero. Each share is rounded
        /// separately, so 100 split over three equal rows at 0 decimals gives 33 each, totalling
        /// 99.
        /// </summary>
        private void AllocateBy(decimal nAmount, decimal nTQ, string cQ, string cField, int nRound)
        {
            if (nTQ == 0) return;
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
            {
                DataRowView rV = voucherlib.voucherlib.ListDataViews[1][i];
                decimal nQuantity = Public.Get_Decimal(rV[cQ]);
                decimal nPer = nQuantity / nTQ;
                decimal nAmountP = nAmount * nPer;
                rV[cField] =
                    Public.Get_Decimal(rV[cField]) +
                    FA.Global.Math.Round(nAmountP, nRound);
                // Commits the row's pending edit before moving on to the next row.
                rV.EndEdit();
            }
        }

        /// <summary>
        /// Same as the overload above, except the row basis is cQ × so_luong × he_so, matching the
        /// converted weight and volume totals built in AllocateCharge.
        /// </summary>
        private void AllocateBy(decimal nAmount, decimal nTQ, string cQ, string cField, int nRound, string cQty)
        {
            if (nTQ == 0) return;
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
            {
                DataRowView rV = voucherlib.voucherlib.ListDataViews[1][i];
                decimal nQuantity = Public.Get_Decimal(rV[cQ]) * Public.Get_Decimal(rV["so_luong"]) * Public.Get_Decimal(rV["he_so"]);
                decimal nPer = nQuantity / nTQ;
                decimal nAmountP = nAmount * nPer;
                rV[cField] =
                    Public.Get_Decimal(rV[cField]) +
                    FA.Global.Math.Round(nAmountP, nRound);
                rV.EndEdit();
            }
        }

        /// <summary>
        /// Sums the charge rows per loai_cp in base and foreign currency, then passes each total,
        /// its detail column and its rounding precision to AuditAmounts. It reads the same
        /// catalogue as AllocateCharge and likewise stops at the first unknown code, in which case
        /// no audit is done.
        /// </summary>
        private void AuditCharge()
        {
            decimal cp_vc_nt = 0;
            decimal cp_vc = 0;
            decimal cp_bh_nt = 0;
            decimal cp_bh = 0;
            decimal cp_khac_nt = 0;
            decimal cp_khac = 0;
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[2].Count; i++)
            {
                DataRowView rV = voucherlib.voucherlib.ListDataViews[2][i];
                string ma_cp = Public.Get_String(rV["ma_cp"]);
                decimal tien_cp = Public.Get_Decimal(rV["tien_cp"]);
                decimal tien_cp_nt = Public.Get_Decimal(rV["tien_cp_nt"]);
                // lay tu ct
                BusinessTier bt = new DmCp();
                bt.Where = String.Format("ma_loai = '{0}'", ma_cp.Replace("'", "''"));
                bt.First = 1;
                DataSet dsTmp = bt.ReadData();
                if (dsTmp.Tables["dmcp"].Rows.Count == 0) // khong tim thay => thoat vong lap
                    return;
                DataRow drCp = dsTmp.Tables["dmcp"].Rows[0];
                string loaiCp = Public.Get_String(drCp["loai_cp"]);
                string loaiPb = Public.Get_String(drCp["loai_pb"]);
                if (loaiCp == "1") // van chuyen
                {
                    cp_vc += tien_cp;
                    cp_vc_nt += tien_cp_nt;
                }
                else if (loaiCp == "2") // bao hiem
                {
                    cp_bh += tien_cp;
                    cp_bh_nt += tien_cp_nt;
                }
                else if (loaiCp == "3") // cp khac
                {
                    cp_khac += tien_cp;
                    cp_khac_nt += tien_cp_nt;
                }
            }
            auditamount.auditamount.AuditAmounts(cp_vc_nt, "cp_vc_nt", voucherlib.voucherlib.ListDataViews[1], FA.Global.Public.M_ROUND_TIEN_NT);
            auditamount.auditamount.AuditAmounts(cp_vc, "cp_vc", voucherlib.voucherlib.ListDataViews[1], FA.Global.Public.M_ROUND_TIEN);
            auditamount.auditamount.AuditAmounts(cp_bh_nt, "cp_bh_nt", voucherlib.voucherlib.ListDataViews[1], FA.Global.Public.M_ROUND_TIEN_NT);
            auditamount.auditamount.AuditAmounts(cp_bh, "cp_bh", voucherlib.voucherlib.ListDataViews[1], FA.Global.Public.M_ROUND_TIEN);
            auditamount.auditamount.AuditAmounts(cp_khac_nt, "cp_khac_nt", voucherlib.voucherlib.ListDataViews[1], FA.Global.Public.M_ROUND_TIEN_NT);
            auditamount.auditamount.AuditAmounts(cp_khac, "cp_khac", voucherlib.voucherlib.ListDataViews[1], FA.Global.Public.M_ROUND_TIEN);

            // After the audit, rebuilds each row's cp and cp_nt from the three components. The
            // local variables hold cp_vc, cp_bh and cp_khac values despite their names.
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
            {
                decimal nk_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][i]["cp_vc_nt"]);
                decimal thue_khac_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][i]["cp_bh_nt"]);
                decimal thue_tt_dac_biet_nt = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][i]["cp_khac_nt"]);
                decimal nk = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][i]["cp_vc"]);
                decimal thue_khac = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][i]["cp_bh"]);
                decimal thue_tt_dac_biet = Public.Get_Decimal(voucherlib.voucherlib.ListDataViews[1][i]["cp_khac"]);
                voucherlib.voucherlib.ListDataViews[1][i]["cp"] = nk + thue_khac + thue_tt_dac_biet;
                voucherlib.voucherlib.ListDataViews[1][i]["cp_nt"] = nk_nt + thue_khac_nt + thue_tt_dac_biet_nt;
            }
            
        }

        // Chiết khấu
        private void AllocateDiscount(object sender, System.EventArgs e)
        {
            // Sets the completion notice after UpdateTotal even when AllocateDiscount returned
            // early because of the mode.
            AllocateDiscount();
            UpdateTotal();
            voucherlib.voucherlib.SetNotify("Hoan thanh");
        }
        /// <summary>
        /// Clears the ck2/ck3 pairs on every detail row, then spreads each qualifying discount row
        /// over purchase value. Unlike charge allocation, there is no audit step, so rounding
        /// remainders stay in place, and rows are not recalculated here.
        /// </summary>
        private void AllocateDiscount()
        {
            if ((voucherlib.voucherlib.M_MODE != 'A') && (voucherlib.voucherlib.M_MODE != 'E'))
                return;
            voucherlib.voucherlib.SetNotify(Options.Str("m_process"));
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[1].Count; i++)
            {
                DataRowView rV = voucherlib.voucherlib.ListDataViews[1][i];
                rV["ck_nt2"] = 0;
                rV["ck2"] = 0;
                rV["ck_nt3"] = 0;
                rV["ck3"] = 0;
            }
            for (int i = 0; i < voucherlib.voucherlib.ListDataViews[3].Count; i++)
            {
                DataRowView rV = voucherlib.voucherlib.ListDataViews[3][i];
                string ma_ck = Public.Get_String(rV["ma_ck"]);
                int loai_ck = Public.Get_Int(rV["loai_ck"]);
                int loai_ck3 = Public.Get_Int(rV["loai_ck3"]);
                // Discount rows with loai_ck3 of 0 or loai_ck of 2 are not allocated to the detail
                // rows.
                if (loai_ck3 == 0 || loai_ck == 2)
                    continue;
                decimal tien_ck = Public.Get_Decimal(rV["tien_ck"]);
                decimal tien_ck_nt = Public.Get_Decimal(rV["tien_ck_nt"]);
                string mapt = "";
                string mapt_nt = "";
                // loai_ck3 2 fills the ck2/ck_nt2 pair and loai_ck3 3 fills the ck3/ck_nt3 pair.
                if (loai_ck3 == 2) // tien hang
                {
                    mapt = "ck2";
                    mapt_nt = "ck_nt2";
                }
                else if (loai_ck3 == 3)
                {
                    mapt = "ck3";
                    mapt_nt = "ck_nt3";
                }
                string Q = "";
                string Q2 = "";
                decimal tQ, tQ2;
                // loaiPb is fixed at "1", so discounts are always split by tien_mua. For example,
                // tien_ck 50 with t_tien_mua 1000 gives a row with tien_mua 200 a share of 10.
                string loaiPb = "1";
                if (loaiPb == "1")
                {
                    voucherlib.voucherlib.SetNotify("Dang phan bo chiet khau....");
                    Q = "tien_mua";
                    Q2 = "tien_mua_nt";
                    tQ = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua"]);
                    tQ2 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]);
                    AllocateBy(tien_ck, tQ, Q, mapt, FA.Global.Public.M_ROUND_TIEN);
                    AllocateBy(tien_ck_nt, tQ2, Q2, mapt_nt, FA.Global.Public.M_ROUND_TIEN_NT);
                }
            }
            // Stamps the header with the current user and time, as the charge allocation does.
            voucherlib.voucherlib.drvPh.BeginEdit();
            voucherlib.voucherlib.drvPh["user_id2"] = FA.Global.Session.CurrUserId;
            voucherlib.voucherlib.drvPh["date2"] = DateTime.Now;
            voucherlib.voucherlib.drvPh["time2"] = DateTime.Now;
            voucherlib.voucherlib.drvPh.EndEdit();
            voucherlib.voucherlib.SetNotify(Options.Str(""));
        }

    }
}
