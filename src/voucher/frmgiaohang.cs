/*
 * Shows a dialog that splits each item line of the current voucher into delivery rows. The upper
 * grid lists the ct94 item rows read-only. Selecting one filters the lower grid to the ctkhnh rows
 * whose ln_item equals that item's ln. New delivery rows are prefilled from the selected item and
 * the voucher header. Edits recompute weight and the week code and warn when deliveries exceed the
 * item quantity. OK saves only when every item's deliveries add up exactly to its quantity, then
 * writes the earliest requested date back to ct94 and refreshes the voucher.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FA;
using PELDERIX.Business;
using FA.Form.Control;
using FA.Global;
using voucher;
using Math = FA.Global.Math;
using Message = FA.Global.Message;

namespace voucher
{
    public class frmgiaohang : FAForm
    {
        /// <summary>
        /// Holds both the ct94 (items) and ctkhnh (deliveries) tables loaded by SetDBindings;
        /// Luu_Thong_Tin saves the whole set.
        /// </summary>
        public DataSet dsCtkhnh;
        /// <summary>
        /// Default view of ct94; btnOK_Click narrows it to the current voucher.
        /// </summary>
        public DataView dvCt94;
        /// <summary>
        /// Default view of ctkhnh; its RowFilter is changed by row selection and by btnOK_Click.
        /// Code that sums rows through ToTable() only sees the filtered rows.
        /// </summary>
        public DataView dvCtkhnh;
        private FAButton btnOK;
        public FAGroupBox groupVT;
        public FAGroupBox groupGiaohang;
        FAGrid gridVT = new FAGrid();
        FAGrid gridGH = new FAGrid();
        private FAButton btnCancel;
        private IContainer components = null;
      
        public frmgiaohang()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// Both grids are created in code, not by the designer, so they must be placed and wired
        /// here before SetDBindings binds data to them.
        /// </summary>
        private void frmgiaohang_Load(object sender, EventArgs e)
        {
            this.Text = Message.Str("932");
            gridVT.Size = new Size(groupVT.Width, groupVT.Height);
            gridVT.Dock = DockStyle.Fill;
            gridVT.TabIndex = 10;
            gridVT.KeyActionTab = KeyActionEnum.MoveAcross;
            gridVT.KeyActionEnter = KeyActionEnum.MoveAcross;
            groupVT.Controls.Add(gridVT);
            gridVT.BringToFront();
            gridVT.AutoResize = false;
            gridVT.AllowEditing = false;
            gridVT.AllowDelete = false;
            gridVT.AllowAddNew = false;
            // Whole-row selection keeps RowSel pointing at one item, which the add, edit and OK
            // handlers read.
            gridVT.SelectionMode = SelectionModeEnum.Row;
            gridVT.RowColChange += new EventHandler(gridVT_RowColChange);

            gridGH.Top = groupGiaohang.Top;
            gridGH.Left = groupGiaohang.Left;
            gridGH.Height = groupGiaohang.Height;
            gridGH.Width = groupGiaohang.Width;
            gridGH.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Dock Fill overrides the position and size set just above.
            gridGH.Dock = DockStyle.Fill;
            groupGiaohang.Controls.Add(gridGH);
            gridGH.BringToFront();
            gridGH.AfterAddRow += new RowColEventHandler(gridGH_AfterAddRow);
            gridGH.AfterEdit += new RowColEventHandler(gridGH_AfterEdit);
            // Binding runs after the handlers are attached. vCaptionRefresh then sets what the
            // lower grid may edit.
            SetDBindings();
            vCaptionRefresh();
        }
        public void SetDBindings()
        {
            // Loads ctkhnh data for the current voucher's stt_rec, escaping single quotes. The
            // returned set must contain tables named "ct94" and "ctkhnh", or the lookups below
            // fail.
            ctkhnh ct = new ctkhnh();
            ct.Where = "stt_rec = '" + Public.Get_String(voucherlib.voucherlib.curVoucherID).Replace("'", "''") + "'";
            dsCtkhnh = ct.ReadData();
            dvCt94 = dsCtkhnh.Tables["ct94"].DefaultView;
            dvCtkhnh = dsCtkhnh.Tables["ctkhnh"].DefaultView;
            gridVT.SetDataBinding(dvCt94, null, false);
            // Grid layouts are applied by key: "ct94gh" for items and "ctkhnh" for deliveries.
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ct94gh", gridVT);

            gridGH.SetDataBinding(dvCtkhnh, null, false);
            voucherlib.voucherlib.SetGridDefine(voucherlib.voucherlib.Ma_Ct, "ctkhnh", gridGH);
        }
        public void vCaptionRefresh()
        {
            string vStatus = Public.Get_String(voucherlib.voucherlib.drvPh["status"]);
            // Editing is allowed when the header status is "0" or "1", or when
            // voucher._isExistsPr1 is false. Otherwise the delivery grid is read-only and OK is
            // disabled.
            if (vStatus == "0" || vStatus == "1" || !voucher._isExistsPr1)
            {
                gridGH.AllowAddNew = true;
                gridGH.AllowEditing = true;
                gridGH.AllowDelete = true;
                btnOK.Enabled = true;
            }
            else
            {
                gridGH.AllowAddNew = false;
                gridGH.AllowEditing = false;
                gridGH.AllowDelete = false;
                btnOK.Enabled = false;
            }
        }
        private static string ma_vt = "";
        private void gridGH_AfterAddRow(object sender, RowColEventArgs e)
        {
            FAGrid grd = sender as FAGrid;
            DataRowView dr; 
            dr = grd.Rows[e.Row].DataSource as DataRowView;
            // Links the new delivery to the item selected in the upper grid by its ln and ma_vt.
            dr["ln_item"] = Public.Get_Int(gridVT.Rows[gridVT.RowSel]["ln"]);
            dr["ma_vt"] = Public.Get_String(gridVT.Rows[gridVT.RowSel]["ma_vt"]);
            // Deliveries created here are always stamped with voucher type PO1, and the header
            // fields are copied from the current voucher; ln follows the highest one of the order.
            dr["stt_rec"] = voucherlib.voucherlib.curVoucherID;
            // DataTable.Compute ignores the view's RowFilter, so ln is one above the largest ln in
            // the whole ctkhnh table, not just the rows shown.
            dr["ln"] = Public.Get_Int(dvCtkhnh.Table.Compute("MAX(ln)", "")) + 1;
            dr["ma_ct"] = "PO1";
            dr["ma_gd"] = voucherlib.voucherlib.drvPh["ma_gd"];
            dr["so_ct"] = voucherlib.voucherlib.drvPh["so_ct"];
            dr["ngay_ct"] = voucherlib.voucherlib.drvPh["ngay_ct"];

            // Prefills the remaining quantity. For example, an item of 100 with existing
            // deliveries of 30 and 45 (sum rounded by M_ROUND_SL) gives 100 − 75 = 25.
            dr["so_luong"] = (Public.Get_Decimal(gridVT.Rows[gridVT.RowSel]["so_luong"]) - Math.Round(Public.Get_Decimal( dvCtkhnh.ToTable().Compute("SUM(so_luong)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + Public.Get_Int(dr["ln_item"]))), Options.Int("M_ROUND_SL")));
        }
        private void gridGH_AfterEdit(object sender, RowColEventArgs e)
        {
            FAGrid grd = sender as FAGrid;
            DataRowView drv;
            drv = grd.Rows[e.Row].DataSource as DataRowView;
            decimal vSolg = Public.Get_Decimal(drv["so_luong"]);
            decimal vWeight = Public.Get_Decimal(drv["weight"]);
            string avt = Public.Get_String(drv["ma_vt"]);
            decimal vLuongVT = Public.Get_Decimal(gridVT.Rows[gridVT.RowSel]["so_luong"]);
            int vGiaoHangLN = Public.Get_Int(gridVT.Rows[gridVT.RowSel]["ln"]);
            // Total quantity of the ct94 line whose ln equals this delivery's ln_item.
            decimal vLuongGH = Math.Round(Public.Get_Decimal(dvCt94.ToTable().Compute("SUM(so_luong)","stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln = " + Public.Get_Int(drv["ln_item"]))), Options.Int("M_ROUND_SL"));
            // Total delivered for the same item across the ctkhnh rows currently visible in the
            // view, including the row just edited.
            decimal sumHopDong = Math.Round(Public.Get_Decimal(dvCtkhnh.ToTable().Compute("SUM(so_luong)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + Public.Get_Int(drv["ln_item"]))), Options.Int("M_ROUND_SL"));
            DateTime dlng = Public.Get_DateTime(drv["ngay_de_nghi_nh"]);
            DateTime dghXNK = Public.Get_DateTime(drv["ngay_hua_nh"]);
            // Unit weight of the material from dmvt, used to set weight = unit weight × quantity.
            decimal NLieuWeightOne =
                    Public.Get_Decimal(Sql.GetValue(Public.cn, "dmvt", "weight", "ma_vt ='" + avt.Replace("'", "''") + "'"));
            switch (grd.Cols[e.Col].Name.ToLower())
            {
                case "so_luong":
                    // Returns without recalculating when the new quantity equals the value held in
                    // the grid's Tag.
                    if (vSolg == Public.Get_Decimal(grd.Tag)) return;
                    int r = gridVT.RowSel;
                    // Over-delivery check. If an item of 100 already has 80 delivered and this row
                    // is set to 30, the sum of 110 exceeds 100. The row is reset to 0 and its
                    // weight becomes 0.
                    if(sumHopDong > vLuongGH)
                    {
                        Msg.Warning(Message.Str("M01"));
                        drv["so_luong"] = 0;
                        vSolg = 0;
                    }
                    drv["weight"] = NLieuWeightOne * vSolg;
                    break;
                case "ngay_de_nghi_nh":
                    if (dlng == Public.Get_DateTime(grd.Tag)) return;
                    // The promised date follows the requested date, and weight is recomputed with
                    // the current quantity.
                    drv["ngay_hua_nh"] = dlng;
                    drv["weight"] = NLieuWeightOne * vSolg;
                    string day = Public.Convert_to_en_US(drv["ngay_de_nghi_nh"]);
                    // Both queries use PostgreSQL syntax and look up the period rows in table date
                    // containing the requested date. Type 'Y' gives the last two characters of the
                    // year period name.
                    string nam = Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "SELECT RIGHT(period_name,2) FROM date WHERE '" + day + "' BETWEEN period_start AND period_end AND period_type = 'Y';"));
                    // The week name is padded with "00" and cut to two characters. A week named
                    // "7" gives "07", so a year suffix "31" produces tuan_gh "3107".
                    string tuan = Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "SELECT RIGHT('00'||period_name,2) FROM date WHERE '" + day + "' BETWEEN period_start AND period_end AND period_type = 'W';"));
                    drv["tuan_gh"] = nam + tuan;
                    break;
                default:
                    break;
            }
        }

        private void gridVT_RowColChange(object sender, EventArgs e)
        {
            // RowSel 0 is the grid's header row, so the filter is only changed for a real data
            // row.
            if(gridVT.RowSel > 0)
            dvCtkhnh.RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + Public.Get_Int(gridVT.Rows[gridVT.RowSel]["ln"]);
        }

        private void gridVT_RowColChange1(object sender, EventArgs e)
        {
            DataView dv = new DataView();
            dv = dsCtkhnh.Tables["ctkhnh"].DefaultView;
            if (gridVT.RowSel > 0)
                dv.RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + Public.Get_Int(gridVT.Rows[gridVT.RowSel]["ln"]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Limits the item list to the current voucher before validating.
            dvCt94.RowFilter = "stt_rec='" + voucherlib.voucherlib.curVoucherID + "'";

            bool check = true;
            string vDsMaVt = "";
            foreach (DataRowView dr in dvCt94)
            {
                string vAvt = Public.Get_String(dr["ma_vt"]);
                decimal lineGH = Public.Get_Decimal(dr["ln"]);
                decimal vslgGH = Public.Get_Decimal(dr["so_luong"]);
                
                // Narrows the delivery view to this item's ma_vt and ln so that ToTable() below
                // sums only its deliveries.
                dvCtkhnh.RowFilter = "stt_rec='" + voucherlib.voucherlib.curVoucherID + "' and ma_vt='" + vAvt.Replace("'", "''") + "' and ln_item = " + lineGH;
                decimal vslgKH = Math.Round(Public.Get_Decimal(dvCtkhnh.ToTable().Compute("SUM(so_luong)", "stt_rec='" + voucherlib.voucherlib.curVoucherID + "' and ln_item = " + lineGH + " and ma_vt='" + vAvt.Replace("'", "''") + "'")), Options.Int("M_ROUND_SL"));
                // Requires an exact match. An item of 100 with deliveries 60 and 40 passes; 60 and
                // 30 fails, as does an item with no deliveries. One mismatch blocks the whole
                // save.
                if (vslgGH != vslgKH)
                {
                    
                    check = false;
                    vDsMaVt = vDsMaVt + "," + vAvt;
                }                                                 
            }
            if(check)
            {
                // The dialog stays open when the check fails, so the user can correct quantities.
                Luu_Thong_Tin();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Số lượng giao hàng không khớp với chi tiết. \nHãy kiểm tra lại.", "Thông báo");
            }
        }
        public void Luu_Thong_Tin()
        {
            ctkhnh ct = new ctkhnh();
            DataTable dt = dsCtkhnh.Tables["ctkhnh"];
            // Deliveries are saved first, because the ct94 updates below and the refresh read the
            // saved voucher state.
            ct.SaveData(dsCtkhnh);
 
            foreach (DataRow dr in  voucherlib.voucherlib.ListDataTables[1].Rows)
            {
                // Earliest requested date among this item's deliveries, taken from the whole table
                // regardless of any view filter.
                string vNgayNhan = Public.Convert_to_en_US(dt.Compute("MIN(ngay_de_nghi_nh)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' and ln_item = " + dr["ln"]));
                // When the earliest date formats as 1900-01-01, the ct94 line keeps its current
                // ngay_nh.
                if (vNgayNhan == "1900-01-01") continue;
                // Writes the date with a PostgreSQL cast to ud_ngay onto the ct94 line with the
                // same stt_rec and ln.
                string vSql = "Update ct94 set ngay_nh = '" + vNgayNhan + "'::ud_ngay where stt_rec = '" + Public.Get_String(voucherlib.voucherlib.curVoucherID).Replace("'", "''") + "' and ln = " + dr["ln"];
                Sql.SQLExecute(Public.cn, vSql);
            }

            // Reloads the voucher so the updated ct94 dates appear before the dialog closes.
            voucherlib.voucherlib.Refresh();
            Close();
            
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; unsaved grid edits are lost.
            Close();
        }

       
      




        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only created by designer-added components. The grids
            // built in code are children of the group boxes, not members of this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupVT = new FA.Form.Control.FAGroupBox();
            this.groupGiaohang = new FA.Form.Control.FAGroupBox();
            this.btnOK = new FA.Form.Control.FAButton();
            this.btnCancel = new FA.Form.Control.FAButton();
            this.SuspendLayout();
            // 
            // groupVT
            // 
            this.groupVT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupVT.Location = new System.Drawing.Point(3, -2);
            this.groupVT.Name = "groupVT";
            this.groupVT.Size = new System.Drawing.Size(768, 211);
            this.groupVT.TabIndex = 0;
            this.groupVT.TabStop = false;
            // 
            // groupGiaohang
            // 
            this.groupGiaohang.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupGiaohang.Location = new System.Drawing.Point(3, 215);
            this.groupGiaohang.Name = "groupGiaohang";
            this.groupGiaohang.Size = new System.Drawing.Size(768, 255);
            this.groupGiaohang.TabIndex = 1;
            this.groupGiaohang.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(12, 476);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "#L=116#";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(93, 476);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "#L=117#";
            this.btnCancel.Text = "Huy";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmgiaohang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 510);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupGiaohang);
            this.Controls.Add(this.groupVT);
            this.Name = "frmgiaohang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "frmGiao hang";
            this.Load += new System.EventHandler(this.frmgiaohang_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
