/*
 * Lets the user adjust voucher filter values. On load the inputs are seeded from voucher's stored
 * date and request number, plus the session's default unit. OK writes all three back through
 * Public conversions and closes the form.
 */
using FA.Global;
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;

namespace voucher
{
	public class frmDataFilter: FA.Form.Control.FAForm
	{
        private FA.Form.Control.FAGroupBox faGroupBox1;
        public FA.Form.Control.FADateTime txtNgay_Ct1;
        private FA.Form.Control.FALabel faLabel2;
        private FA.Form.Control.FALabel faLabel22;
        public FA.Form.Control.FATextBox txtMa_dvcs;
        private FA.Form.Control.FALabel lblTen_dvcs;
        private FA.Form.Control.FALabel faLabel1;
        public FA.Form.Control.FATextBoxPadL txtSo_phieu_yc;
        public FA.Form.Control.FADateTime txtNgay_Ct2;
        private FA.Form.Control.FAButton btnOk;

		public frmDataFilter()
		{
            InitializeComponent();
        }
        private void frmDataFilter_Load(object sender, System.EventArgs e)
        {
            txtNgay_Ct1.Value = voucher.ngay_ct_loc;
            txtSo_phieu_yc.Value = voucher.so_ct_loc;
            txtMa_dvcs.Value = FA.Global.Session.DfUnit;
            // The LookUpLib instance is not stored; constructing it links the unit code box to its
            // name label using "dmdvcs".
            new FA.Form.LookUpLib(txtMa_dvcs, lblTen_dvcs, false, true, "dmdvcs");
        }
        private void btnOk_Click(object sender, System.EventArgs e)
        {            
            voucher.so_ct_loc = Public.Get_String(txtSo_phieu_yc.Value);
            voucher.ngay_ct_loc = Public.Get_DateTime(txtNgay_Ct1.Value);
            // txtMa_dvcs is disabled in InitializeComponent, so this normally stores the session
            // default unit seeded in Load.
            voucher.ma_dvcs_loc = Public.Get_String(txtMa_dvcs.Value);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.faGroupBox1 = new FA.Form.Control.FAGroupBox();
            this.txtNgay_Ct2 = new FA.Form.Control.FADateTime();
            this.txtNgay_Ct1 = new FA.Form.Control.FADateTime();
            this.faLabel2 = new FA.Form.Control.FALabel();
            this.faLabel22 = new FA.Form.Control.FALabel();
            this.btnOk = new FA.Form.Control.FAButton();
            this.txtMa_dvcs = new FA.Form.Control.FATextBox();
            this.lblTen_dvcs = new FA.Form.Control.FALabel();
            this.faLabel1 = new FA.Form.Control.FALabel();
            this.txtSo_phieu_yc = new FA.Form.Control.FATextBoxPadL();
            this.faGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_phieu_yc)).BeginInit();
            this.SuspendLayout();
            // 
            // faGroupBox1
            // 
            this.faGroupBox1.Controls.Add(this.txtNgay_Ct2);
            this.faGroupBox1.Location = new System.Drawing.Point(5, -2);
            this.faGroupBox1.Name = "faGroupBox1";
            this.faGroupBox1.Size = new System.Drawing.Size(377, 89);
            this.faGroupBox1.TabIndex = 0;
            this.faGroupBox1.TabStop = false;
            this.faGroupBox1.Tag = "917";
            // 
            // txtNgay_Ct2
            // 
            this.txtNgay_Ct2.AttachInGrid = false;
            this.txtNgay_Ct2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtNgay_Ct2.EmptyAsNull = true;
            this.txtNgay_Ct2.FormatType = C1.Win.C1Input.FormatTypeEnum.DateLong;
            this.txtNgay_Ct2.Location = new System.Drawing.Point(192, 14);
            this.txtNgay_Ct2.Name = "txtNgay_Ct2";
            this.txtNgay_Ct2.OldValue = null;
            this.txtNgay_Ct2.Size = new System.Drawing.Size(85, 20);
            this.txtNgay_Ct2.TabIndex = 155;
            this.txtNgay_Ct2.Tag = null;
            this.txtNgay_Ct2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtNgay_Ct1
            // 
            this.txtNgay_Ct1.AttachInGrid = false;
            this.txtNgay_Ct1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtNgay_Ct1.EmptyAsNull = true;
            this.txtNgay_Ct1.FormatType = C1.Win.C1Input.FormatTypeEnum.DateLong;
            this.txtNgay_Ct1.Location = new System.Drawing.Point(106, 12);
            this.txtNgay_Ct1.Name = "txtNgay_Ct1";
            this.txtNgay_Ct1.OldValue = null;
            this.txtNgay_Ct1.Size = new System.Drawing.Size(85, 20);
            this.txtNgay_Ct1.TabIndex = 0;
            this.txtNgay_Ct1.Tag = null;
            this.txtNgay_Ct1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // faLabel2
            // 
            this.faLabel2.AutoSize = true;
            this.faLabel2.Location = new System.Drawing.Point(17, 15);
            this.faLabel2.Name = "faLabel2";
            this.faLabel2.Size = new System.Drawing.Size(48, 13);
            this.faLabel2.TabIndex = 56;
            this.faLabel2.Tag = "#L=919#";
            this.faLabel2.Value = "Đến ngày";
            // 
            // faLabel22
            // 
            this.faLabel22.AutoSize = true;
            this.faLabel22.Location = new System.Drawing.Point(17, 36);
            this.faLabel22.Name = "faLabel22";
            this.faLabel22.Size = new System.Drawing.Size(54, 13);
            this.faLabel22.TabIndex = 58;
            this.faLabel22.Tag = "#L=920#";
            this.faLabel22.UseWaitCursor = true;
            this.faLabel22.Value = "Số phiếu yc";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(13, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 5;
            this.btnOk.Tag = "#L=921#";
            this.btnOk.Text = "&Nhận";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtMa_dvcs
            // 
            this.txtMa_dvcs.AttachInGrid = false;
            this.txtMa_dvcs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMa_dvcs.Enabled = false;
            this.txtMa_dvcs.Items = null;
            this.txtMa_dvcs.Location = new System.Drawing.Point(106, 55);
            this.txtMa_dvcs.MaxLength = 0;
            this.txtMa_dvcs.Name = "txtMa_dvcs";
            this.txtMa_dvcs.OldValue = null;
            this.txtMa_dvcs.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.Required;
            this.txtMa_dvcs.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.InheritMask | C1.Win.C1Input.PreValidationInheritFlags.InheritMask1)
                        | C1.Win.C1Input.PreValidationInheritFlags.InheritMask2)
                        | C1.Win.C1Input.PreValidationInheritFlags.InheritInputMask3)));
            this.txtMa_dvcs.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.Mandatory;
            this.txtMa_dvcs.Size = new System.Drawing.Size(85, 20);
            this.txtMa_dvcs.TabIndex = 3;
            this.txtMa_dvcs.Tag = null;
            // 
            // lblTen_dvcs
            // 
            this.lblTen_dvcs.AutoSize = true;
            this.lblTen_dvcs.Location = new System.Drawing.Point(197, 59);
            this.lblTen_dvcs.Name = "lblTen_dvcs";
            this.lblTen_dvcs.Size = new System.Drawing.Size(65, 13);
            this.lblTen_dvcs.TabIndex = 154;
            this.lblTen_dvcs.Tag = null;
            this.lblTen_dvcs.Value = "faLabel11";
            // 
            // faLabel1
            // 
            this.faLabel1.AutoSize = true;
            this.faLabel1.Location = new System.Drawing.Point(18, 59);
            this.faLabel1.Name = "faLabel1";
            this.faLabel1.Size = new System.Drawing.Size(48, 13);
            this.faLabel1.TabIndex = 153;
            this.faLabel1.Tag = "#L=917#";
            this.faLabel1.UseWaitCursor = true;
            this.faLabel1.Value = "Mã đvcs";
            // 
            // txtSo_phieu_yc
            // 
            this.txtSo_phieu_yc.AttachInGrid = false;
            this.txtSo_phieu_yc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSo_phieu_yc.Items = null;
            this.txtSo_phieu_yc.Location = new System.Drawing.Point(106, 33);
            this.txtSo_phieu_yc.MaxLength = 0;
            this.txtSo_phieu_yc.Name = "txtSo_phieu_yc";
            this.txtSo_phieu_yc.OldValue = null;
            this.txtSo_phieu_yc.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.Required;
            this.txtSo_phieu_yc.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)((((C1.Win.C1Input.PreValidationInheritFlags.InheritMask | C1.Win.C1Input.PreValidationInheritFlags.InheritMask1)
                        | C1.Win.C1Input.PreValidationInheritFlags.InheritMask2)
                        | C1.Win.C1Input.PreValidationInheritFlags.InheritInputMask3)));
            this.txtSo_phieu_yc.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.Mandatory;
            this.txtSo_phieu_yc.Size = new System.Drawing.Size(85, 20);
            this.txtSo_phieu_yc.TabIndex = 1;
            this.txtSo_phieu_yc.Tag = null;
            this.txtSo_phieu_yc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSo_phieu_yc.TrimStart = true;
            // 
            // frmDataFilter
            // 
            this.ClientSize = new System.Drawing.Size(385, 124);
            this.Controls.Add(this.txtMa_dvcs);
            this.Controls.Add(this.lblTen_dvcs);
            this.Controls.Add(this.faLabel1);
            this.Controls.Add(this.txtNgay_Ct1);
            this.Controls.Add(this.faLabel2);
            this.Controls.Add(this.faLabel22);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSo_phieu_yc);
            this.Controls.Add(this.faGroupBox1);
            this.Name = "frmDataFilter";
            this.Load += new System.EventHandler(this.frmDataFilter_Load);
            this.faGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTen_dvcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_phieu_yc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	}
}
