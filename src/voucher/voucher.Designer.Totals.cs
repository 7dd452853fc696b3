using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;

namespace voucher
{
    public partial class voucher : FA.Form.Control.FAForm
    {
        /// <summary>
        /// This method only sets properties, adds controls to containers and wires handlers. Every
        /// field it touches must already hold an instance, or the first member access throws
        /// NullReferenceException.
        /// </summary>
        private void InitializeTotalsComponents()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(voucher));
            // Each of these five style objects is new and is assigned only to txtMa_bang_gia
            // below, so changing one affects that list alone.
            C1.Win.C1List.Style captionStyle1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style evenRowStyle1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style footingStyle1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style headingStyle1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style highLightRowStyle1 = new C1.Win.C1List.Style();

            // Add order sets only the z-order. Keyboard order follows TabIndex: 69 for the box, 70
            // for its label.
            this.tabPage4.Controls.Add(this.txtGhi_chu_noi_dia);
            this.tabPage4.Controls.Add(this.faLabel63);
            // Same position and size as tabPage5 (4,22 and 1067x212), so both pages occupy one
            // area.
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1067, 212);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Tag = "#L=088#";
            this.tabPage4.Text = @"Ghi chu noi dia";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtGhi_chu_noi_dia
            // 
            this.txtGhi_chu_noi_dia.AttachInGrid = false;
            this.txtGhi_chu_noi_dia.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu_noi_dia.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu_noi_dia.Items = null;
            this.txtGhi_chu_noi_dia.Location = new System.Drawing.Point(122, 11);
            // For TextBoxBase-derived controls, a MaxLength of 0 sets no explicit length cap.
            this.txtGhi_chu_noi_dia.MaxLength = 0;
            this.txtGhi_chu_noi_dia.Multiline = true;
            this.txtGhi_chu_noi_dia.Name = "txtGhi_chu_noi_dia";
            this.txtGhi_chu_noi_dia.OldValue = null;
            this.txtGhi_chu_noi_dia.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtGhi_chu_noi_dia.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtGhi_chu_noi_dia.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtGhi_chu_noi_dia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // Worked fit: 122 + 898 = 1020 ≤ 1067 and 11 + 175 = 186 ≤ 212, so the box lies inside
            // tabPage4's client area.
            this.txtGhi_chu_noi_dia.Size = new System.Drawing.Size(898, 175);
            this.txtGhi_chu_noi_dia.TabIndex = 69;
            this.txtGhi_chu_noi_dia.Tag = null;
            this.txtGhi_chu_noi_dia.Value = "txtGhi_chu_noi_dia";
            // 
            // faLabel63
            // 
            this.faLabel63.AutoSize = true;
            this.faLabel63.Location = new System.Drawing.Point(21, 13);
            this.faLabel63.Name = "faLabel63";
            this.faLabel63.Size = new System.Drawing.Size(54, 13);
            this.faLabel63.TabIndex = 70;
            this.faLabel63.Tag = "#L=088#";
            this.faLabel63.Value = "Nguoi giao hang";

            // Each box is added just before its label, and each box's TabIndex is one less than
            // its label's (233/234, 231/232 and so on).
            this.tabPage5.Controls.Add(this.txtNg_dai_dien);
            this.tabPage5.Controls.Add(this.faLabel68);
            this.tabPage5.Controls.Add(this.txtSo_tk);
            this.tabPage5.Controls.Add(this.faLabel69);
            this.tabPage5.Controls.Add(this.txtTt_ngan_hang1);
            this.tabPage5.Controls.Add(this.faLabel70);
            this.tabPage5.Controls.Add(this.txtTt_ngan_hang);
            this.tabPage5.Controls.Add(this.faLabel71);
            this.tabPage5.Controls.Add(this.txtCang_dich);
            this.tabPage5.Controls.Add(this.faLabel73);
            this.tabPage5.Controls.Add(this.txtCang_xep_hang);
            this.tabPage5.Controls.Add(this.faLabel74);
            this.tabPage5.Controls.Add(this.txtGiao_hang_tung_phan);
            this.tabPage5.Controls.Add(this.faLabel75);
            this.tabPage5.Controls.Add(this.txtVan_chuyen);
            this.tabPage5.Controls.Add(this.faLabel76);
            this.tabPage5.Controls.Add(this.txtPhuong_thuc_thanh_toan);
            this.tabPage5.Controls.Add(this.faLabel77);
            // Two-column layout. Left labels sit at x 13 and boxes at x 128, width 303, ending at
            // 431. Right labels sit at x 452 and boxes at x 585, width 459, ending at 1044, inside
            // the 1067 page width.
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1067, 212);
            this.tabPage5.TabIndex = 9;
            this.tabPage5.Tag = "#L=812#";
            this.tabPage5.Text = @"Thông tin giao hàng";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // txtNg_dai_dien
            // 
            this.txtNg_dai_dien.AttachInGrid = false;
            this.txtNg_dai_dien.BackColor = System.Drawing.Color.White;
            this.txtNg_dai_dien.BorderColor = System.Drawing.Color.Gray;
            this.txtNg_dai_dien.Items = null;
            this.txtNg_dai_dien.Location = new System.Drawing.Point(585, 153);
            this.txtNg_dai_dien.MaxLength = 0;
            this.txtNg_dai_dien.Name = "txtNg_dai_dien";
            this.txtNg_dai_dien.OldValue = null;
            this.txtNg_dai_dien.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtNg_dai_dien.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtNg_dai_dien.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtNg_dai_dien.Size = new System.Drawing.Size(459, 20);
            this.txtNg_dai_dien.TabIndex = 233;
            this.txtNg_dai_dien.Tag = null;
            // 
            // faLabel68
            // 
            this.faLabel68.AutoSize = true;
            this.faLabel68.Location = new System.Drawing.Point(452, 156);
            this.faLabel68.Name = "faLabel68";
            this.faLabel68.Size = new System.Drawing.Size(54, 13);
            this.faLabel68.TabIndex = 234;
            this.faLabel68.Tag = "#L=135#";
            this.faLabel68.Value = "Nguoi giao hang";
            // 
            // txtSo_tk
            // 
            this.txtSo_tk.AttachInGrid = false;
            this.txtSo_tk.BackColor = System.Drawing.Color.White;
            this.txtSo_tk.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_tk.Items = null;
            this.txtSo_tk.Location = new System.Drawing.Point(585, 129);
            this.txtSo_tk.MaxLength = 0;
            this.txtSo_tk.Name = "txtSo_tk";
            this.txtSo_tk.OldValue = null;
            this.txtSo_tk.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtSo_tk.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtSo_tk.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtSo_tk.Size = new System.Drawing.Size(459, 20);
            this.txtSo_tk.TabIndex = 231;
            this.txtSo_tk.Tag = null;
            // 
            // faLabel69
            // 
            this.faLabel69.AutoSize = true;
            this.faLabel69.Location = new System.Drawing.Point(452, 132);
            this.faLabel69.Name = "faLabel69";
            this.faLabel69.Size = new System.Drawing.Size(54, 13);
            this.faLabel69.TabIndex = 232;
            this.faLabel69.Tag = "#L=134#";
            this.faLabel69.Value = "Nguoi giao hang";
            // 
            // txtTt_ngan_hang1
            // 
            this.txtTt_ngan_hang1.AttachInGrid = false;
            this.txtTt_ngan_hang1.BackColor = System.Drawing.Color.White;
            this.txtTt_ngan_hang1.BorderColor = System.Drawing.Color.Gray;
            this.txtTt_ngan_hang1.Items = null;
            this.txtTt_ngan_hang1.Location = new System.Drawing.Point(585, 81);
            this.txtTt_ngan_hang1.MaxLength = 0;
            this.txtTt_ngan_hang1.Multiline = true;
            this.txtTt_ngan_hang1.Name = "txtTt_ngan_hang1";
            this.txtTt_ngan_hang1.OldValue = null;
            this.txtTt_ngan_hang1.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtTt_ngan_hang1.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtTt_ngan_hang1.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtTt_ngan_hang1.Size = new System.Drawing.Size(459, 44);
            this.txtTt_ngan_hang1.TabIndex = 229;
            this.txtTt_ngan_hang1.Tag = null;
            // 
            // faLabel70
            // 
            this.faLabel70.AutoSize = true;
            this.faLabel70.Location = new System.Drawing.Point(452, 84);
            this.faLabel70.Name = "faLabel70";
            this.faLabel70.Size = new System.Drawing.Size(54, 13);
            this.faLabel70.TabIndex = 230;
            this.faLabel70.Tag = "#L=133#";
            this.faLabel70.Value = "Nguoi giao hang";
            // 
            // txtTt_ngan_hang
            // 
            this.txtTt_ngan_hang.AttachInGrid = false;
            this.txtTt_ngan_hang.BackColor = System.Drawing.Color.White;
            this.txtTt_ngan_hang.BorderColor = System.Drawing.Color.Gray;
            this.txtTt_ngan_hang.Items = null;
            this.txtTt_ngan_hang.Location = new System.Drawing.Point(585, 9);
            this.txtTt_ngan_hang.MaxLength = 0;
            // This box is multiline with no ScrollBars set. Text beyond its 68 px height is
            // reached only by moving the caret; the same applies to txtTt_ngan_hang1 at 44 px.
            this.txtTt_ngan_hang.Multiline = true;
            this.txtTt_ngan_hang.Name = "txtTt_ngan_hang";
            this.txtTt_ngan_hang.OldValue = null;
            this.txtTt_ngan_hang.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtTt_ngan_hang.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtTt_ngan_hang.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            // Right column, worked out: 9 + 68 = 77, then 81 + 44 = 125, then 129 + 20 = 149, then
            // 153 + 20 = 173. Each row starts 4 px below the previous bottom, and 173 stays under
            // the 212 page height.
            this.txtTt_ngan_hang.Size = new System.Drawing.Size(459, 68);
            this.txtTt_ngan_hang.TabIndex = 227;
            this.txtTt_ngan_hang.Tag = null;
            // 
            // faLabel71
            // 
            this.faLabel71.AutoSize = true;
            this.faLabel71.Location = new System.Drawing.Point(452, 12);
            this.faLabel71.Name = "faLabel71";
            this.faLabel71.Size = new System.Drawing.Size(54, 13);
            this.faLabel71.TabIndex = 228;
            this.faLabel71.Tag = "#L=132#";
            this.faLabel71.Value = "Nguoi giao hang";
            // 
            // txtCang_dich
            // 
            this.txtCang_dich.AttachInGrid = false;
            this.txtCang_dich.BackColor = System.Drawing.Color.White;
            this.txtCang_dich.BorderColor = System.Drawing.Color.Gray;
            this.txtCang_dich.Items = null;
            this.txtCang_dich.Location = new System.Drawing.Point(128, 81);
            this.txtCang_dich.MaxLength = 0;
            this.txtCang_dich.Name = "txtCang_dich";
            this.txtCang_dich.OldValue = null;
            this.txtCang_dich.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtCang_dich.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtCang_dich.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtCang_dich.Size = new System.Drawing.Size(303, 20);
            this.txtCang_dich.TabIndex = 225;
            this.txtCang_dich.Tag = null;
            // 
            // faLabel73
            // 
            this.faLabel73.AutoSize = true;
            this.faLabel73.Location = new System.Drawing.Point(13, 84);
            this.faLabel73.Name = "faLabel73";
            this.faLabel73.Size = new System.Drawing.Size(54, 13);
            this.faLabel73.TabIndex = 226;
            this.faLabel73.Tag = "#L=130#";
            this.faLabel73.Value = "Nguoi giao hang";
            // 
            // txtCang_xep_hang
            // 
            this.txtCang_xep_hang.AttachInGrid = false;
            this.txtCang_xep_hang.BackColor = System.Drawing.Color.White;
            this.txtCang_xep_hang.BorderColor = System.Drawing.Color.Gray;
            this.txtCang_xep_hang.Items = null;
            this.txtCang_xep_hang.Location = new System.Drawing.Point(128, 57);
            this.txtCang_xep_hang.MaxLength = 0;
            this.txtCang_xep_hang.Name = "txtCang_xep_hang";
            this.txtCang_xep_hang.OldValue = null;
            this.txtCang_xep_hang.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtCang_xep_hang.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtCang_xep_hang.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtCang_xep_hang.Size = new System.Drawing.Size(303, 20);
            this.txtCang_xep_hang.TabIndex = 223;
            this.txtCang_xep_hang.Tag = null;
            // 
            // faLabel74
            // 
            this.faLabel74.AutoSize = true;
            this.faLabel74.Location = new System.Drawing.Point(13, 60);
            this.faLabel74.Name = "faLabel74";
            this.faLabel74.Size = new System.Drawing.Size(54, 13);
            this.faLabel74.TabIndex = 224;
            this.faLabel74.Tag = "#L=129#";
            this.faLabel74.Value = "Nguoi giao hang";
            // 
            // txtGiao_hang_tung_phan
            // 
            this.txtGiao_hang_tung_phan.AttachInGrid = false;
            this.txtGiao_hang_tung_phan.BackColor = System.Drawing.Color.White;
            this.txtGiao_hang_tung_phan.BorderColor = System.Drawing.Color.Gray;
            this.txtGiao_hang_tung_phan.Items = null;
            this.txtGiao_hang_tung_phan.Location = new System.Drawing.Point(128, 33);
            this.txtGiao_hang_tung_phan.MaxLength = 0;
            this.txtGiao_hang_tung_phan.Name = "txtGiao_hang_tung_phan";
            this.txtGiao_hang_tung_phan.OldValue = null;
            this.txtGiao_hang_tung_phan.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtGiao_hang_tung_phan.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtGiao_hang_tung_phan.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtGiao_hang_tung_phan.Size = new System.Drawing.Size(303, 20);
            this.txtGiao_hang_tung_phan.TabIndex = 221;
            this.txtGiao_hang_tung_phan.Tag = null;
            // 
            // faLabel75
            // 
            this.faLabel75.AutoSize = true;
            this.faLabel75.Location = new System.Drawing.Point(13, 36);
            this.faLabel75.Name = "faLabel75";
            this.faLabel75.Size = new System.Drawing.Size(54, 13);
            this.faLabel75.TabIndex = 222;
            this.faLabel75.Tag = "#L=128#";
            this.faLabel75.Value = "Nguoi giao hang";
            // 
            // txtVan_chuyen
            // 
            this.txtVan_chuyen.AttachInGrid = false;
            this.txtVan_chuyen.BackColor = System.Drawing.Color.White;
            this.txtVan_chuyen.BorderColor = System.Drawing.Color.Gray;
            this.txtVan_chuyen.Items = null;
            this.txtVan_chuyen.Location = new System.Drawing.Point(128, 9);
            this.txtVan_chuyen.MaxLength = 0;
            this.txtVan_chuyen.Name = "txtVan_chuyen";
            this.txtVan_chuyen.OldValue = null;
            this.txtVan_chuyen.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtVan_chuyen.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtVan_chuyen.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtVan_chuyen.Size = new System.Drawing.Size(303, 20);
            this.txtVan_chuyen.TabIndex = 219;
            this.txtVan_chuyen.Tag = null;
            // 
            // faLabel76
            // 
            this.faLabel76.AutoSize = true;
            this.faLabel76.Location = new System.Drawing.Point(13, 10);
            this.faLabel76.Name = "faLabel76";
            this.faLabel76.Size = new System.Drawing.Size(54, 13);
            this.faLabel76.TabIndex = 220;
            this.faLabel76.Tag = "#L=127#";
            this.faLabel76.Value = "Nguoi giao hang";
            // 
            // txtPhuong_thuc_thanh_toan
            // 
            this.txtPhuong_thuc_thanh_toan.AttachInGrid = false;
            this.txtPhuong_thuc_thanh_toan.BackColor = System.Drawing.Color.White;
            this.txtPhuong_thuc_thanh_toan.BorderColor = System.Drawing.Color.Gray;
            this.txtPhuong_thuc_thanh_toan.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPhuong_thuc_thanh_toan.Items = null;
            this.txtPhuong_thuc_thanh_toan.Location = new System.Drawing.Point(128, 105);
            this.txtPhuong_thuc_thanh_toan.MaxLength = 0;
            this.txtPhuong_thuc_thanh_toan.Multiline = true;
            this.txtPhuong_thuc_thanh_toan.Name = "txtPhuong_thuc_thanh_toan";
            this.txtPhuong_thuc_thanh_toan.OldValue = null;
            this.txtPhuong_thuc_thanh_toan.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtPhuong_thuc_thanh_toan.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtPhuong_thuc_thanh_toan.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtPhuong_thuc_thanh_toan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 105 + 51 = 156, which ends the left column above the 212 page height.
            this.txtPhuong_thuc_thanh_toan.Size = new System.Drawing.Size(303, 51);
            // TabIndex 217 is the lowest on this page. Focus therefore starts at this bottom-left
            // box, then goes to txtVan_chuyen at the top (219), down the left column to 225, and
            // on to the right column, 227 to 233.
            this.txtPhuong_thuc_thanh_toan.TabIndex = 217;
            this.txtPhuong_thuc_thanh_toan.Tag = null;
            this.txtPhuong_thuc_thanh_toan.Value = "";
            // 
            // faLabel77
            // 
            this.faLabel77.AutoSize = true;
            this.faLabel77.Location = new System.Drawing.Point(13, 108);
            this.faLabel77.Name = "faLabel77";
            this.faLabel77.Size = new System.Drawing.Size(54, 13);
            this.faLabel77.TabIndex = 218;
            this.faLabel77.Tag = "#L=131#";
            this.faLabel77.Value = "Dieu kien thanh toan";

            // The totals are anchored to the bottom so they keep their gap to the bottom edge when
            // the form resizes. Left-anchored ones stay at the left; right-anchored ones follow
            // the right edge.
            this.faLabel35.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.faLabel35.AutoSize = true;
            this.faLabel35.Location = new System.Drawing.Point(17, 539);
            this.faLabel35.Name = "faLabel35";
            this.faLabel35.Size = new System.Drawing.Size(54, 13);
            this.faLabel35.TabIndex = 106;
            this.faLabel35.Tag = "#L=906#";
            this.faLabel35.Value = "Tiền tính thuế";
            // 
            // txtT_tien_mua_nt
            // 
            this.txtT_tien_mua_nt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtT_tien_mua_nt.BackColor = System.Drawing.Color.White;
            // Every numeric total here uses the same FormatType value, so they format alike only
            // while these values stay equal.
            this.txtT_tien_mua_nt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            // Left block columns: txtT_So_Luong runs 79 + 84 = 163, the *_nt column 167 + 91 =
            // 258, and the other column 262 + 91 = 353. There are 4 px between columns, and rows
            // sit at y 512/513, 536 and 560. Labels sit at x 17, about 3 px lower than their row.
            this.txtT_tien_mua_nt.Location = new System.Drawing.Point(167, 513);
            this.txtT_tien_mua_nt.Name = "txtT_tien_mua_nt";
            this.txtT_tien_mua_nt.OldValue = null;
            // ReadOnly is used rather than disabling, so the box stays focusable and its text
            // selectable while typing is blocked. BackColor is set explicitly, so the background
            // does not depend on the read-only default.
            this.txtT_tien_mua_nt.ReadOnly = true;
            this.txtT_tien_mua_nt.Size = new System.Drawing.Size(91, 20);
            this.txtT_tien_mua_nt.TabIndex = 7;
            this.txtT_tien_mua_nt.Tag = null;
            this.txtT_tien_mua_nt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // With VisibleButtons None, no drop-down or spin button is shown to change the value.
            this.txtT_tien_mua_nt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_tien_mua.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtT_tien_mua.BackColor = System.Drawing.Color.White;
            this.txtT_tien_mua.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_tien_mua.Location = new System.Drawing.Point(262, 513);
            this.txtT_tien_mua.Name = "txtT_tien_mua";
            this.txtT_tien_mua.OldValue = null;
            this.txtT_tien_mua.ReadOnly = true;
            this.txtT_tien_mua.Size = new System.Drawing.Size(91, 20);
            this.txtT_tien_mua.TabIndex = 8;
            this.txtT_tien_mua.Tag = null;
            this.txtT_tien_mua.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_tien_mua.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.faNumericHeSo2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.faNumericHeSo2.BackColor = System.Drawing.Color.White;
            // Disabled boxes take no focus and raise no Validated, unlike the ReadOnly totals,
            // which stay focusable.
            this.faNumericHeSo2.Enabled = false;
            this.faNumericHeSo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.faNumericHeSo2.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            // Right block: labels at x 761, percentage boxes at x 845 with width 37 ending at 882,
            // the *_nt column 886 + 91 = 977, and the other column 981 + 91 = 1072. Rows sit at y
            // 512, 536, 559 and 583.
            this.faNumericHeSo2.Location = new System.Drawing.Point(845, 583);
            this.faNumericHeSo2.Name = "faNumericHeSo2";
            this.faNumericHeSo2.OldValue = null;
            this.faNumericHeSo2.Size = new System.Drawing.Size(37, 20);
            this.faNumericHeSo2.TabIndex = 23;
            this.faNumericHeSo2.Tag = null;
            this.faNumericHeSo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.faNumericHeSo2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            // faNumericHeSo1 is anchored Bottom|Left with the left block, while faNumericHeSo2 is
            // Bottom|Right. They move independently when the form is resized.
            this.faNumericHeSo1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.faNumericHeSo1.BackColor = System.Drawing.Color.White;
            this.faNumericHeSo1.Enabled = false;
            this.faNumericHeSo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.faNumericHeSo1.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.faNumericHeSo1.Location = new System.Drawing.Point(126, 560);
            this.faNumericHeSo1.Name = "faNumericHeSo1";
            this.faNumericHeSo1.OldValue = null;
            this.faNumericHeSo1.Size = new System.Drawing.Size(37, 20);
            this.faNumericHeSo1.TabIndex = 11;
            this.faNumericHeSo1.Tag = null;
            this.faNumericHeSo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.faNumericHeSo1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtPt_Ck_Hd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtPt_Ck_Hd.BackColor = System.Drawing.Color.White;
            this.txtPt_Ck_Hd.Enabled = false;
            this.txtPt_Ck_Hd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPt_Ck_Hd.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtPt_Ck_Hd.Location = new System.Drawing.Point(845, 559);
            this.txtPt_Ck_Hd.Name = "txtPt_Ck_Hd";
            this.txtPt_Ck_Hd.OldValue = null;
            this.txtPt_Ck_Hd.Size = new System.Drawing.Size(37, 20);
            this.txtPt_Ck_Hd.TabIndex = 20;
            this.txtPt_Ck_Hd.Tag = null;
            this.txtPt_Ck_Hd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPt_Ck_Hd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // Validated is raised only for a control that held focus. With Enabled false above,
            // the user cannot focus this box, so txtPt_Ck_Hd_Validated runs only after other code
            // enables it.
            this.txtPt_Ck_Hd.Validated += new System.EventHandler(this.txtPt_Ck_Hd_Validated);

            this.txtPt_Thue_Nk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtPt_Thue_Nk.BackColor = System.Drawing.Color.White;
            this.txtPt_Thue_Nk.Enabled = false;
            this.txtPt_Thue_Nk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPt_Thue_Nk.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtPt_Thue_Nk.Location = new System.Drawing.Point(845, 512);
            this.txtPt_Thue_Nk.Name = "txtPt_Thue_Nk";
            this.txtPt_Thue_Nk.OldValue = null;
            this.txtPt_Thue_Nk.Size = new System.Drawing.Size(37, 20);
            // TabIndex runs row by row, left to right. The left block uses 6 to 13 (row y 512:
            // 6–8, y 536: 9–10, y 560: 11–13). The right block uses 14 to 25, three per row from y
            // 512 down to y 583. The labels' values, 98 to 106, sit after all boxes.
            this.txtPt_Thue_Nk.TabIndex = 14;
            this.txtPt_Thue_Nk.Tag = null;
            this.txtPt_Thue_Nk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPt_Thue_Nk.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // Disabled like txtPt_Ck_Hd, so txtPt_Thue_Nk_Validated cannot run from user input
            // until the box is enabled elsewhere.
            this.txtPt_Thue_Nk.Validated += new System.EventHandler(this.txtPt_Thue_Nk_Validated);

            this.txtPt_Thue_Gt.AcceptsEscape = false;
            this.txtPt_Thue_Gt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtPt_Thue_Gt.BackColor = System.Drawing.Color.White;
            this.txtPt_Thue_Gt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPt_Thue_Gt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtPt_Thue_Gt.Location = new System.Drawing.Point(845, 536);
            this.txtPt_Thue_Gt.Name = "txtPt_Thue_Gt";
            this.txtPt_Thue_Gt.OldValue = null;
            this.txtPt_Thue_Gt.Size = new System.Drawing.Size(37, 20);
            this.txtPt_Thue_Gt.TabIndex = 17;
            this.txtPt_Thue_Gt.Tag = null;
            this.txtPt_Thue_Gt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPt_Thue_Gt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // This box has no Enabled = false, unlike its two percentage neighbours, so its
            // Validated handler can run from plain user input. It is also the only one here with
            // AcceptsEscape set to false.
            this.txtPt_Thue_Gt.Validated += new System.EventHandler(this.txtPt_Thue_Gt_Validated);

            this.faLabel42.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.faLabel42.AutoSize = true;
            this.faLabel42.Location = new System.Drawing.Point(761, 562);
            this.faLabel42.Name = "faLabel42";
            this.faLabel42.Size = new System.Drawing.Size(54, 13);
            this.faLabel42.TabIndex = 103;
            this.faLabel42.Tag = "#L=069#";
            this.faLabel42.Value = "Tong TT";
            // 
            // txtT_ck
            // 
            this.txtT_ck.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_ck.BackColor = System.Drawing.Color.White;
            this.txtT_ck.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_ck.Location = new System.Drawing.Point(981, 559);
            this.txtT_ck.Name = "txtT_ck";
            this.txtT_ck.OldValue = null;
            this.txtT_ck.ReadOnly = true;
            this.txtT_ck.Size = new System.Drawing.Size(91, 20);
            this.txtT_ck.TabIndex = 22;
            this.txtT_ck.Tag = null;
            this.txtT_ck.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_ck.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_ck_nt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_ck_nt.BackColor = System.Drawing.Color.White;
            this.txtT_ck_nt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_ck_nt.Location = new System.Drawing.Point(886, 559);
            this.txtT_ck_nt.Name = "txtT_ck_nt";
            this.txtT_ck_nt.OldValue = null;
            this.txtT_ck_nt.ReadOnly = true;
            this.txtT_ck_nt.Size = new System.Drawing.Size(91, 20);
            this.txtT_ck_nt.TabIndex = 21;
            this.txtT_ck_nt.Tag = null;
            this.txtT_ck_nt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_ck_nt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // ReadOnly blocks typing but keeps the box focusable. Its Validated handler therefore
            // still runs whenever focus passes through and leaves it.
            this.txtT_ck_nt.Validated += new System.EventHandler(this.txtT_ck_nt_Validated);

            this.txtT_thue.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_thue.BackColor = System.Drawing.Color.White;
            this.txtT_thue.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_thue.Location = new System.Drawing.Point(981, 536);
            this.txtT_thue.Name = "txtT_thue";
            this.txtT_thue.OldValue = null;
            this.txtT_thue.ReadOnly = true;
            this.txtT_thue.Size = new System.Drawing.Size(91, 20);
            this.txtT_thue.TabIndex = 19;
            this.txtT_thue.Tag = null;
            this.txtT_thue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_thue.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_thue_nt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_thue_nt.BackColor = System.Drawing.Color.White;
            this.txtT_thue_nt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_thue_nt.Location = new System.Drawing.Point(886, 536);
            this.txtT_thue_nt.Name = "txtT_thue_nt";
            this.txtT_thue_nt.OldValue = null;
            this.txtT_thue_nt.ReadOnly = true;
            this.txtT_thue_nt.Size = new System.Drawing.Size(91, 20);
            this.txtT_thue_nt.TabIndex = 18;
            this.txtT_thue_nt.Tag = null;
            this.txtT_thue_nt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_thue_nt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.faLabel39.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.faLabel39.AutoSize = true;
            this.faLabel39.Location = new System.Drawing.Point(761, 538);
            this.faLabel39.Name = "faLabel39";
            this.faLabel39.Size = new System.Drawing.Size(54, 13);
            this.faLabel39.TabIndex = 102;
            this.faLabel39.Tag = "#L=026#";
            this.faLabel39.Value = "Chiet khau";
            // 
            // txtT_nk
            // 
            this.txtT_nk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_nk.BackColor = System.Drawing.Color.White;
            this.txtT_nk.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_nk.Location = new System.Drawing.Point(981, 512);
            this.txtT_nk.Name = "txtT_nk";
            this.txtT_nk.OldValue = null;
            this.txtT_nk.ReadOnly = true;
            this.txtT_nk.Size = new System.Drawing.Size(91, 20);
            this.txtT_nk.TabIndex = 16;
            this.txtT_nk.Tag = null;
            this.txtT_nk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_nk.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_nk_nt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_nk_nt.BackColor = System.Drawing.Color.White;
            this.txtT_nk_nt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_nk_nt.Location = new System.Drawing.Point(886, 512);
            this.txtT_nk_nt.Name = "txtT_nk_nt";
            this.txtT_nk_nt.OldValue = null;
            this.txtT_nk_nt.ReadOnly = true;
            this.txtT_nk_nt.Size = new System.Drawing.Size(91, 20);
            this.txtT_nk_nt.TabIndex = 15;
            this.txtT_nk_nt.Tag = null;
            this.txtT_nk_nt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_nk_nt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // Like txtT_ck_nt, this box is read-only yet focusable, so txtT_nk_nt_Validated can
            // still be raised on focus leave.
            this.txtT_nk_nt.Validated += new System.EventHandler(this.txtT_nk_nt_Validated);

            this.faLabel38.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.faLabel38.AutoSize = true;
            this.faLabel38.Location = new System.Drawing.Point(761, 515);
            this.faLabel38.Name = "faLabel38";
            this.faLabel38.Size = new System.Drawing.Size(54, 13);
            this.faLabel38.TabIndex = 101;
            this.faLabel38.Tag = "#L=053#";
            this.faLabel38.Value = "Chiet khau";
            // 
            // txtT_Cp
            // 
            this.txtT_Cp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtT_Cp.BackColor = System.Drawing.Color.White;
            this.txtT_Cp.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_Cp.Location = new System.Drawing.Point(262, 560);
            this.txtT_Cp.Name = "txtT_Cp";
            this.txtT_Cp.OldValue = null;
            this.txtT_Cp.ReadOnly = true;
            this.txtT_Cp.Size = new System.Drawing.Size(91, 20);
            this.txtT_Cp.TabIndex = 13;
            this.txtT_Cp.Tag = null;
            this.txtT_Cp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_Cp.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_Cp_Nt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtT_Cp_Nt.BackColor = System.Drawing.Color.White;
            this.txtT_Cp_Nt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_Cp_Nt.Location = new System.Drawing.Point(167, 560);
            this.txtT_Cp_Nt.Name = "txtT_Cp_Nt";
            this.txtT_Cp_Nt.OldValue = null;
            this.txtT_Cp_Nt.ReadOnly = true;
            this.txtT_Cp_Nt.Size = new System.Drawing.Size(91, 20);
            this.txtT_Cp_Nt.TabIndex = 12;
            this.txtT_Cp_Nt.Tag = null;
            this.txtT_Cp_Nt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_Cp_Nt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.faLabel16.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.faLabel16.AutoSize = true;
            this.faLabel16.Location = new System.Drawing.Point(761, 586);
            this.faLabel16.Name = "faLabel16";
            this.faLabel16.Size = new System.Drawing.Size(54, 13);
            this.faLabel16.TabIndex = 100;
            this.faLabel16.Tag = "#L=028#";
            this.faLabel16.Value = "Tong TT";
            // 
            // faLabel14
            // 
            this.faLabel14.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.faLabel14.AutoSize = true;
            this.faLabel14.Location = new System.Drawing.Point(17, 563);
            this.faLabel14.Name = "faLabel14";
            this.faLabel14.Size = new System.Drawing.Size(54, 13);
            this.faLabel14.TabIndex = 99;
            this.faLabel14.Tag = "#L=067#";
            this.faLabel14.Value = "Chiet khau";
            // 
            // faLabel12
            // 
            this.faLabel12.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.faLabel12.AutoSize = true;
            this.faLabel12.Location = new System.Drawing.Point(17, 516);
            this.faLabel12.Name = "faLabel12";
            this.faLabel12.Size = new System.Drawing.Size(54, 13);
            this.faLabel12.TabIndex = 98;
            this.faLabel12.Tag = "#L=010#";
            this.faLabel12.Value = "Tong cong";
            // 
            // txtT_So_Luong
            // 
            this.txtT_So_Luong.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // This is the only total that is disabled and has no BackColor set, so it draws with
            // the disabled colours rather than white.
            this.txtT_So_Luong.Enabled = false;
            this.txtT_So_Luong.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_So_Luong.Location = new System.Drawing.Point(79, 512);
            this.txtT_So_Luong.Name = "txtT_So_Luong";
            this.txtT_So_Luong.OldValue = null;
            this.txtT_So_Luong.Size = new System.Drawing.Size(84, 20);
            this.txtT_So_Luong.TabIndex = 6;
            this.txtT_So_Luong.Tag = null;
            this.txtT_So_Luong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_So_Luong.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_Tt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_Tt.BackColor = System.Drawing.Color.White;
            this.txtT_Tt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_Tt.Location = new System.Drawing.Point(981, 583);
            this.txtT_Tt.Name = "txtT_Tt";
            this.txtT_Tt.OldValue = null;
            this.txtT_Tt.ReadOnly = true;
            this.txtT_Tt.Size = new System.Drawing.Size(91, 20);
            this.txtT_Tt.TabIndex = 25;
            this.txtT_Tt.Tag = null;
            this.txtT_Tt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_Tt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_Tt_Nt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtT_Tt_Nt.BackColor = System.Drawing.Color.White;
            this.txtT_Tt_Nt.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_Tt_Nt.Location = new System.Drawing.Point(886, 583);
            this.txtT_Tt_Nt.Name = "txtT_Tt_Nt";
            this.txtT_Tt_Nt.OldValue = null;
            this.txtT_Tt_Nt.ReadOnly = true;
            this.txtT_Tt_Nt.Size = new System.Drawing.Size(91, 20);
            this.txtT_Tt_Nt.TabIndex = 24;
            this.txtT_Tt_Nt.Tag = null;
            this.txtT_Tt_Nt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_Tt_Nt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_Tien0.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtT_Tien0.BackColor = System.Drawing.Color.White;
            this.txtT_Tien0.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_Tien0.Location = new System.Drawing.Point(262, 536);
            this.txtT_Tien0.Name = "txtT_Tien0";
            this.txtT_Tien0.OldValue = null;
            this.txtT_Tien0.ReadOnly = true;
            this.txtT_Tien0.Size = new System.Drawing.Size(91, 20);
            this.txtT_Tien0.TabIndex = 10;
            this.txtT_Tien0.Tag = null;
            this.txtT_Tien0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_Tien0.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            this.txtT_Tien_Nt0.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtT_Tien_Nt0.BackColor = System.Drawing.Color.White;
            this.txtT_Tien_Nt0.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtT_Tien_Nt0.Location = new System.Drawing.Point(167, 536);
            this.txtT_Tien_Nt0.Name = "txtT_Tien_Nt0";
            this.txtT_Tien_Nt0.OldValue = null;
            this.txtT_Tien_Nt0.ReadOnly = true;
            this.txtT_Tien_Nt0.Size = new System.Drawing.Size(91, 20);
            this.txtT_Tien_Nt0.TabIndex = 9;
            this.txtT_Tien_Nt0.Tag = null;
            this.txtT_Tien_Nt0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT_Tien_Nt0.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;

            // 
            // txtMa_kho
            // 
            this.txtMa_kho.AttachInGrid = false;
            // The background is built from components 255, 255 and 192. The byte-to-int casts only
            // express those component values.
            this.txtMa_kho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMa_kho.BorderColor = System.Drawing.Color.Gray;
            // Upper casing converts letters as they are typed, so typed text reaches Value in
            // upper case.
            this.txtMa_kho.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_kho.Items = null;
            this.txtMa_kho.Location = new System.Drawing.Point(724, 53);
            this.txtMa_kho.MaxLength = 0;
            this.txtMa_kho.Name = "txtMa_kho";
            this.txtMa_kho.OldValue = null;
            this.txtMa_kho.PostValidation.Validation = (C1.Win.C1Input.PostValidationTypeEnum)1;
            this.txtMa_kho.PreValidation.Inherit = (C1.Win.C1Input.PreValidationInheritFlags)224;
            this.txtMa_kho.PreValidation.Validation = (C1.Win.C1Input.PreValidationTypeEnum)1;
            this.txtMa_kho.Size = new System.Drawing.Size(96, 20);
            this.txtMa_kho.TabIndex = 2;
            this.txtMa_kho.TabStop = false;
            this.txtMa_kho.Tag = null;
            this.txtMa_kho.Visible = false;
            // The box is hidden and has TabStop false, so the user cannot give it focus.
            // txtMa_kho_Validated can run only after code makes it visible and focus passes
            // through it.
            this.txtMa_kho.Validated += new System.EventHandler(this.txtMa_kho_Validated);
            // 
            // faLabel33
            // 
            this.faLabel33.AutoSize = true;
            this.faLabel33.Location = new System.Drawing.Point(640, 57);
            this.faLabel33.Name = "faLabel33";
            this.faLabel33.Size = new System.Drawing.Size(54, 13);
            this.faLabel33.TabIndex = 70;
            this.faLabel33.Tag = "#L=803#";
            this.faLabel33.Value = "Ma thue";
            // Hidden like txtMa_kho, which sits on the same row (label at y 57, box at y 53).
            this.faLabel33.Visible = false;
            this.txtLoai_gia.AutoSize = true;
            this.txtLoai_gia.BackColor = System.Drawing.Color.Transparent;
            this.txtLoai_gia.Location = new System.Drawing.Point(160, 269);
            this.txtLoai_gia.Name = "txtLoai_gia";
            this.txtLoai_gia.Size = new System.Drawing.Size(110, 17);
            this.txtLoai_gia.TabIndex = 1;
            this.txtLoai_gia.Tag = "#L=901#";
            this.txtLoai_gia.Text = @"Giá bao gồm thuế";
            this.txtLoai_gia.UseVisualStyleBackColor = false;
            // MouseClick is raised only by the mouse. Toggling this box with the Space key changes
            // its state without running txtLoai_gia_MouseClick.
            this.txtLoai_gia.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtLoai_gia_MouseClick);
            // 
            // txtCach_tinh_thue
            // 
            this.txtCach_tinh_thue.AutoSize = true;
            this.txtCach_tinh_thue.BackColor = System.Drawing.Color.Transparent;
            this.txtCach_tinh_thue.Enabled = false;
            this.txtCach_tinh_thue.Location = new System.Drawing.Point(301, 269);
            this.txtCach_tinh_thue.Name = "txtCach_tinh_thue";
            this.txtCach_tinh_thue.Size = new System.Drawing.Size(146, 17);
            this.txtCach_tinh_thue.TabIndex = 2;
            this.txtCach_tinh_thue.Tag = "#L=902#";
            this.txtCach_tinh_thue.Text = @"Tính thuế sau chiết khấu";
            this.txtCach_tinh_thue.UseVisualStyleBackColor = false;
            // While Enabled is false no mouse click reaches this control, so
            // txtCach_tinh_thue_MouseClick cannot run until code enables it. A keyboard toggle
            // never raises MouseClick either.
            this.txtCach_tinh_thue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCach_tinh_thue_MouseClick);
            // 
            // txtHide_col_yn
            // 
            this.txtHide_col_yn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtHide_col_yn.AutoSize = true;
            this.txtHide_col_yn.BackColor = System.Drawing.Color.Transparent;
            this.txtHide_col_yn.Location = new System.Drawing.Point(955, 291);
            this.txtHide_col_yn.Name = "txtHide_col_yn";
            this.txtHide_col_yn.Size = new System.Drawing.Size(116, 17);
            this.txtHide_col_yn.TabIndex = 4;
            this.txtHide_col_yn.Tag = "#L=904#";
            this.txtHide_col_yn.Text = @"Hiển thị các cột ần";
            this.txtHide_col_yn.UseVisualStyleBackColor = false;
            // Same mouse-only rule as the two boxes above. Top|Right anchoring keeps its right
            // edge (955 + 116 = 1071) at a fixed distance from the container's right edge.
            this.txtHide_col_yn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHide_col_yn_MouseClick);

            // 
            // txtMa_bang_gia
            // 
            this.txtMa_bang_gia.AddItemSeparator = ';';
            this.txtMa_bang_gia.Caption = "";
            this.txtMa_bang_gia.CaptionHeight = 17;
            this.txtMa_bang_gia.CaptionStyle = captionStyle1;
            this.txtMa_bang_gia.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMa_bang_gia.ColumnCaptionHeight = 17;
            this.txtMa_bang_gia.ColumnFooterHeight = 17;
            // ContentHeight, EditorHeight and ItemHeight are all 15. Changing only one makes the
            // editor and the rows differ in height.
            this.txtMa_bang_gia.ContentHeight = 15;
            this.txtMa_bang_gia.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.txtMa_bang_gia.EditorBackColor = System.Drawing.SystemColors.Window;
            this.txtMa_bang_gia.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMa_bang_gia.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMa_bang_gia.EditorHeight = 15;
            // The list starts disabled, so it cannot be opened or changed by the user until code
            // enables it.
            this.txtMa_bang_gia.Enabled = false;
            this.txtMa_bang_gia.EvenRowStyle = evenRowStyle1;
            this.txtMa_bang_gia.FooterStyle = footingStyle1;
            this.txtMa_bang_gia.HeadingStyle = headingStyle1;
            this.txtMa_bang_gia.HighLightRowStyle = highLightRowStyle1;
            // ResourceManager.GetObject returns null for a key it cannot find, so this key must
            // stay in step with the form's resource file.
            this.txtMa_bang_gia.Images.Add(((System.Drawing.Image)(resources.GetObject("txtMa_bang_gia.Images"))));
            this.txtMa_bang_gia.ItemHeight = 15;
            // A null ItemsString adds no items here. The list starts empty until it is filled at
            // run time.
            this.txtMa_bang_gia.ItemsString = null;
        }
    }
}
