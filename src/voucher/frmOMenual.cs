/*
 * Lets the user filter order candidates, type order quantities into the top grid and copy the
 * nonzero lines into a detail table that OK passes to voucher.dtImp. The Load handler is wired
 * only when Public.isRun is true; it creates both grids over the group boxes and calls
 * SetDataBinding(true). The filter button rebinds through SetDataBinding(false), and cmdAdd_Click
 * merges the top grid into dtCt1. ds, dt, dv, dtCt1 and dvCt1 are static, so every open instance
 * of this form reads and replaces the same tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PELDERIX.Business;
using FA.Form;
using FA.Form.Control;
using FA.Global;
using Message = FA.Global.Message;

namespace voucher
{
	public class frmOMenual : FA.Form.Control.FAForm
	{
		public frmOMenual()
		{
			InitializeComponent();
			if (Public.isRun)
			{
				this.Load +=new EventHandler(this_Load);
			}
		}

		FAButton btnOk;
		FAButton btnCancel;
		public FATabControl tabList;
		public FATabPage tabPage1;
		public StatusBarPanel pnContent;
		FALabel faLabel5;
		FADateTime txtNgay_Ct2;
		FATextBox txtMa_Dvcs;
		FALabel faLabel1;
		FAButton btnFilter;
		FAGroupBox grpGridCt1;
		FALabel lblTen_kh0;
		FALabel faLabel3;
		FATextBox txtMa_kh0;
		FALabel faLabel7;
		FATextBox txtMa_kho;
		FAButton cmdAdd;
		FAButton cmdDel;
		FAGroupBox grpGrid;
		FALabel faLabel2;
		FALabel faLabel4;
		FALabel faLabel6;
		FATextBox txtNh_Vt3;
		FATextBox txtNh_Vt2;
		FATextBox txtNh_Vt1;
		public FAGrid grdPh = new FAGrid();
		public FAGrid grdCt1 = new FAGrid();
		FAGrid grdFilter = new FAGrid();
		public static bool bRun = false;
		public static DataSet ds = new DataSet();
		public static DataTable dt = new DataTable();
		public static DataView dv = new DataView();
		public static DataRowView drv = null;
		private DataSet dsPOCreate = new DataSet();
		private DataTable dtPOCreate = new DataTable();
		private DataView dvPOCreate = new DataView();
		public static DataTable dtCt1 = new DataTable();
		public static DataView dvCt1 = new DataView();

		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnOk = new FA.Form.Control.FAButton();
			this.btnCancel = new FA.Form.Control.FAButton();
			this.tabList = new FA.Form.Control.FATabControl();
			this.tabPage1 = new FA.Form.Control.FATabPage();
			this.grpGrid = new FA.Form.Control.FAGroupBox();
			this.grpGridCt1 = new FA.Form.Control.FAGroupBox();
			this.cmdDel = new FA.Form.Control.FAButton();
			this.cmdAdd = new FA.Form.Control.FAButton();
			this.faLabel7 = new FA.Form.Control.FALabel();
			this.txtMa_kho = new FA.Form.Control.FATextBox();
			this.lblTen_kh0 = new FA.Form.Control.FALabel();
			this.faLabel3 = new FA.Form.Control.FALabel();
			this.txtMa_kh0 = new FA.Form.Control.FATextBox();
			this.btnFilter = new FA.Form.Control.FAButton();
			this.faLabel5 = new FA.Form.Control.FALabel();
			this.txtNgay_Ct2 = new FA.Form.Control.FADateTime();
			this.txtMa_Dvcs = new FA.Form.Control.FATextBox();
			this.faLabel1 = new FA.Form.Control.FALabel();
			this.faLabel2 = new FA.Form.Control.FALabel();
			this.faLabel4 = new FA.Form.Control.FALabel();
			this.faLabel6 = new FA.Form.Control.FALabel();
			this.txtNh_Vt3 = new FA.Form.Control.FATextBox();
			this.txtNh_Vt2 = new FA.Form.Control.FATextBox();
			this.txtNh_Vt1 = new FA.Form.Control.FATextBox();
			this.tabList.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.faLabel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa_kho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTen_kh0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa_kh0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa_Dvcs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNh_Vt3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNh_Vt2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNh_Vt1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(4, 495);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(88, 24);
			this.btnOk.TabIndex = 9;
			this.btnOk.Tag = "#L=603#";
			this.btnOk.Text = "&Nhận";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(100, 495);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Tag = "#L=604#";
			this.btnCancel.Text = "&Hủy";
			// 
			// tabList
			// 
			this.tabList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabList.Controls.Add(this.tabPage1);
			this.tabList.Location = new System.Drawing.Point(0, 79);
			this.tabList.Name = "tabList";
			this.tabList.SelectedIndex = 0;
			this.tabList.Size = new System.Drawing.Size(784, 410);
			this.tabList.TabIndex = 8;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.grpGrid);
			this.tabPage1.Controls.Add(this.grpGridCt1);
			this.tabPage1.Controls.Add(this.cmdDel);
			this.tabPage1.Controls.Add(this.cmdAdd);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(776, 384);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "#L=931#";
			this.tabPage1.Text = "Chi tiết";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// grpGrid
			// 
			this.grpGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpGrid.Location = new System.Drawing.Point(3, 3);
			this.grpGrid.Name = "grpGrid";
			this.grpGrid.Size = new System.Drawing.Size(765, 153);
			this.grpGrid.TabIndex = 11;
			this.grpGrid.TabStop = false;
			// 
			// grpGridCt1
			// 
			this.grpGridCt1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpGridCt1.Location = new System.Drawing.Point(3, 191);
			this.grpGridCt1.Name = "grpGridCt1";
			this.grpGridCt1.Size = new System.Drawing.Size(765, 190);
			this.grpGridCt1.TabIndex = 2;
			this.grpGridCt1.TabStop = false;
			// 
			// cmdDel
			// 
			this.cmdDel.Location = new System.Drawing.Point(181, 162);
			this.cmdDel.Name = "cmdDel";
			this.cmdDel.Size = new System.Drawing.Size(84, 23);
			this.cmdDel.TabIndex = 0;
			this.cmdDel.Tag = "#L=930#";
			this.cmdDel.Text = "<<<Xóa bỏ ";
			this.cmdDel.Visible = false;
			// 
			// cmdAdd
			// 
			this.cmdAdd.Location = new System.Drawing.Point(4, 161);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(84, 23);
			this.cmdAdd.TabIndex = 1;
			this.cmdAdd.Tag = "#L=929#";
			this.cmdAdd.Text = "Thêm vào>>>";
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// faLabel7
			// 
			this.faLabel7.AutoSize = true;
			this.faLabel7.Location = new System.Drawing.Point(11, 31);
			this.faLabel7.Name = "faLabel7";
			this.faLabel7.Size = new System.Drawing.Size(48, 13);
			this.faLabel7.TabIndex = 180;
			this.faLabel7.Tag = "#L=922#";
			this.faLabel7.Value = "Mã kho";
			// 
			// txtMa_kho
			// 
			this.txtMa_kho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtMa_kho.Items = null;
			this.txtMa_kho.Location = new System.Drawing.Point(100, 27);
			this.txtMa_kho.MaxLength = 0;
			this.txtMa_kho.Name = "txtMa_kho";
			this.txtMa_kho.OldValue = null;
			this.txtMa_kho.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
			this.txtMa_kho.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
			this.txtMa_kho.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
			this.txtMa_kho.Size = new System.Drawing.Size(71, 20);
			this.txtMa_kho.TabIndex = 1;
			this.txtMa_kho.Tag = null;
			// 
			// lblTen_kh0
			// 
			this.lblTen_kh0.AutoSize = true;
			this.lblTen_kh0.Location = new System.Drawing.Point(555, 9);
			this.lblTen_kh0.Name = "lblTen_kh0";
			this.lblTen_kh0.Size = new System.Drawing.Size(60, 13);
			this.lblTen_kh0.TabIndex = 169;
			this.lblTen_kh0.Tag = null;
			this.lblTen_kh0.Value = "";
			// 
			// faLabel3
			// 
			this.faLabel3.AutoSize = true;
			this.faLabel3.Location = new System.Drawing.Point(365, 9);
			this.faLabel3.Name = "faLabel3";
			this.faLabel3.Size = new System.Drawing.Size(48, 13);
			this.faLabel3.TabIndex = 168;
			this.faLabel3.Tag = "#L=926#";
			this.faLabel3.Value = "Nhà SX";
			// 
			// txtMa_kh0
			// 
			this.txtMa_kh0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtMa_kh0.Items = null;
			this.txtMa_kh0.Location = new System.Drawing.Point(450, 5);
			this.txtMa_kh0.MaxLength = 0;
			this.txtMa_kh0.Name = "txtMa_kh0";
			this.txtMa_kh0.OldValue = null;
			this.txtMa_kh0.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
			this.txtMa_kh0.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
			this.txtMa_kh0.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
			this.txtMa_kh0.Size = new System.Drawing.Size(98, 20);
			this.txtMa_kh0.TabIndex = 5;
			this.txtMa_kh0.Tag = null;
			// 
			// btnFilter
			// 
			this.btnFilter.Location = new System.Drawing.Point(549, 27);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(83, 21);
			this.btnFilter.TabIndex = 7;
			this.btnFilter.Tag = "#L=928#";
			this.btnFilter.Text = "&Lọc";
			// 
			// faLabel5
			// 
			this.faLabel5.AutoSize = true;
			this.faLabel5.Location = new System.Drawing.Point(364, 31);
			this.faLabel5.Name = "faLabel5";
			this.faLabel5.Size = new System.Drawing.Size(48, 13);
			this.faLabel5.TabIndex = 7;
			this.faLabel5.Tag = "#L=927#";
			this.faLabel5.Value = "Đến ngày";
			// 
			// txtNgay_Ct2
			// 
			this.txtNgay_Ct2.EmptyAsNull = true;
			this.txtNgay_Ct2.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
			this.txtNgay_Ct2.Location = new System.Drawing.Point(450, 27);
			this.txtNgay_Ct2.Name = "txtNgay_Ct2";
			this.txtNgay_Ct2.OldValue = null;
			this.txtNgay_Ct2.Size = new System.Drawing.Size(98, 20);
			this.txtNgay_Ct2.TabIndex = 6;
			this.txtNgay_Ct2.Tag = null;
			this.txtNgay_Ct2.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
			// 
			// txtMa_Dvcs
			// 
			this.txtMa_Dvcs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtMa_Dvcs.Items = null;
			this.txtMa_Dvcs.Location = new System.Drawing.Point(100, 5);
			this.txtMa_Dvcs.MaxLength = 0;
			this.txtMa_Dvcs.Name = "txtMa_Dvcs";
			this.txtMa_Dvcs.OldValue = null;
			this.txtMa_Dvcs.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
			this.txtMa_Dvcs.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
			this.txtMa_Dvcs.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
			this.txtMa_Dvcs.Size = new System.Drawing.Size(71, 20);
			this.txtMa_Dvcs.TabIndex = 0;
			this.txtMa_Dvcs.Tag = null;
			// 
			// faLabel1
			// 
			this.faLabel1.AutoSize = true;
			this.faLabel1.Location = new System.Drawing.Point(11, 9);
			this.faLabel1.Name = "faLabel1";
			this.faLabel1.Size = new System.Drawing.Size(48, 13);
			this.faLabel1.TabIndex = 0;
			this.faLabel1.Tag = "#L=001#";
			this.faLabel1.Value = "Dvcs";
			// 
			// faLabel2
			// 
			this.faLabel2.AutoSize = true;
			this.faLabel2.Location = new System.Drawing.Point(185, 31);
			this.faLabel2.Name = "faLabel2";
			this.faLabel2.Size = new System.Drawing.Size(48, 13);
			this.faLabel2.TabIndex = 186;
			this.faLabel2.Tag = "#L=925#";
			this.faLabel2.Value = "Nhóm hàng 3";
			// 
			// faLabel4
			// 
			this.faLabel4.AutoSize = true;
			this.faLabel4.Location = new System.Drawing.Point(185, 9);
			this.faLabel4.Name = "faLabel4";
			this.faLabel4.Size = new System.Drawing.Size(48, 13);
			this.faLabel4.TabIndex = 185;
			this.faLabel4.Tag = "#L=924#";
			this.faLabel4.Value = "Nhóm hàng 2";
			// 
			// faLabel6
			// 
			this.faLabel6.AutoSize = true;
			this.faLabel6.Location = new System.Drawing.Point(11, 54);
			this.faLabel6.Name = "faLabel6";
			this.faLabel6.Size = new System.Drawing.Size(48, 13);
			this.faLabel6.TabIndex = 184;
			this.faLabel6.Tag = "#L=923#";
			this.faLabel6.Value = "Nhóm hàng 1";
			// 
			// txtNh_Vt3
			// 
			this.txtNh_Vt3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtNh_Vt3.Items = null;
			this.txtNh_Vt3.Location = new System.Drawing.Point(273, 27);
			this.txtNh_Vt3.MaxLength = 0;
			this.txtNh_Vt3.Name = "txtNh_Vt3";
			this.txtNh_Vt3.OldValue = null;
			this.txtNh_Vt3.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
			this.txtNh_Vt3.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
			this.txtNh_Vt3.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
			this.txtNh_Vt3.Size = new System.Drawing.Size(71, 20);
			this.txtNh_Vt3.TabIndex = 4;
			this.txtNh_Vt3.Tag = null;
			// 
			// txtNh_Vt2
			// 
			this.txtNh_Vt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtNh_Vt2.Items = null;
			this.txtNh_Vt2.Location = new System.Drawing.Point(273, 5);
			this.txtNh_Vt2.MaxLength = 0;
			this.txtNh_Vt2.Name = "txtNh_Vt2";
			this.txtNh_Vt2.OldValue = null;
			this.txtNh_Vt2.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
			this.txtNh_Vt2.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
			this.txtNh_Vt2.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
			this.txtNh_Vt2.Size = new System.Drawing.Size(71, 20);
			this.txtNh_Vt2.TabIndex = 3;
			this.txtNh_Vt2.Tag = null;
			// 
			// txtNh_Vt1
			// 
			this.txtNh_Vt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtNh_Vt1.Items = null;
			this.txtNh_Vt1.Location = new System.Drawing.Point(100, 50);
			this.txtNh_Vt1.MaxLength = 0;
			this.txtNh_Vt1.Name = "txtNh_Vt1";
			this.txtNh_Vt1.OldValue = null;
			this.txtNh_Vt1.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(1));
			this.txtNh_Vt1.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
			this.txtNh_Vt1.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(1));
			this.txtNh_Vt1.Size = new System.Drawing.Size(71, 20);
			this.txtNh_Vt1.TabIndex = 2;
			this.txtNh_Vt1.Tag = null;
			// 
			// frmOMenual
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(784, 542);
			this.Controls.Add(this.faLabel2);
			this.Controls.Add(this.faLabel4);
			this.Controls.Add(this.faLabel6);
			this.Controls.Add(this.txtNh_Vt3);
			this.Controls.Add(this.txtNh_Vt2);
			this.Controls.Add(this.txtNh_Vt1);
			this.Controls.Add(this.btnFilter);
			this.Controls.Add(this.tabList);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.faLabel7);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtMa_Dvcs);
			this.Controls.Add(this.txtMa_kho);
			this.Controls.Add(this.faLabel1);
			this.Controls.Add(this.txtNgay_Ct2);
			this.Controls.Add(this.lblTen_kh0);
			this.Controls.Add(this.faLabel5);
			this.Controls.Add(this.faLabel3);
			this.Controls.Add(this.txtMa_kh0);
			this.Name = "frmOMenual";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "#L=000#";
			this.Text = "Form1";
			this.tabList.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.faLabel7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa_kho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTen_kh0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa_kh0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNgay_Ct2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa_Dvcs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNh_Vt3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNh_Vt2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNh_Vt1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Each lookup is bound to its text box when it is built; the three item-group boxes share
		/// the dmnhvt list, filtered by loai_nh 1, 2 or 3. The grids from the field initializers
		/// are replaced here and placed over the group boxes' bounds.
		/// </summary>
		private void this_Load(object sender, EventArgs e)
		{
			LookUpLib oLookDvcs = new LookUpLib(this.txtMa_Dvcs, null, false, true, "dmdvcs");
			LookUpLib oLookNsx = new LookUpLib(this.txtMa_kh0, this.lblTen_kh0, false, true, "dmnsx");
			LookUpLib oLookKho = new LookUpLib(this.txtMa_kho, null, false, true, "dmkho");
			LookUpLib oLookNhvt1 = new LookUpLib(this.txtNh_Vt1, null, false, true, "loai_nh = 1", "dmnhvt");
			LookUpLib oLookNhvt2 = new LookUpLib(this.txtNh_Vt2, null, false, true, "loai_nh = 2", "dmnhvt");
			LookUpLib oLookNhvt3 = new LookUpLib(this.txtNh_Vt3, null, false, true, "loai_nh = 3", "dmnhvt");

			this.Text = Message.Str("000");
			this.txtNgay_Ct2.Value = DateTime.Today;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			this.pnContent = Public.AddStb(this);

			this.grdFilter = new FAGrid();
			FilterRow oFilterRow = new FilterRow(this.grdFilter);
			this.tabPage1.Controls.Add(this.grdFilter);
			this.grdFilter.Location= this.grpGrid.Location;
			this.grdFilter.Size = new System.Drawing.Size(this.grpGrid.Width,this.grpGrid.Height);
			this.grdFilter.AllowDelete = this.grdFilter.AllowAddNew = this.grdFilter.AutoResize = false; 
			this.grdFilter.AllowEditing = true;
			this.grdFilter.Dock = DockStyle.Top;
			this.grdFilter.BringToFront();
			this.grdFilter.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler( grdFilter_BeforeEdit );
			this.grdFilter.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler( grdFilter_AfterEdit );
			this.grdCt1 = new FAGrid();
			this.grdCt1.Location= this.grpGridCt1.Location;
			this.grdCt1.Size = new System.Drawing.Size(this.grpGridCt1.Width,this.grpGridCt1.Height);
			this.grdCt1.AllowDelete = this.grdCt1.AllowAddNew = this.grdCt1.AutoResize = false;
			this.grdCt1.AllowEditing = true;
			this.tabPage1.Controls.Add(this.grdCt1);
			this.grdCt1.BringToFront();
			// Binding must come after both grids exist, because SetDataBinding sets the data and
			// definitions of both.
			this.SetDataBinding(true);
			this.txtMa_kh0.Focus();
		}

		/// <summary>
		/// Editing sl_dat_hang recomputes both amounts in the edited row, rounded to M_ROUND_TIEN
		/// places; for example, quantity 3 at gia_mua 12.5 gives tien_mua 37.5. Any exception is
		/// swallowed, so a failed recompute leaves the old amounts.
		/// </summary>
		private void grdFilter_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				DataRowView drh = this.grdFilter.Rows[e.Row].DataSource as DataRowView;
				if(this.grdFilter.Cols["sl_dat_hang"].Index == e.Col)
				{
					drh["tien_net"]=System.Math.Round(Public.Get_Decimal(drh["sl_dat_hang"]) * Public.Get_Decimal(drh["gia_net"]),Options.Int("M_ROUND_TIEN"));
					drh["tien_mua"]=System.Math.Round(Public.Get_Decimal(drh["sl_dat_hang"]) * Public.Get_Decimal(drh["gia_mua"]),Options.Int("M_ROUND_TIEN"));
				}
			}
			catch{}
		}

		/// <summary>
		/// Cancels the edit for every column except sl_dat_hang, so quantity is the only editable
		/// value in the top grid.
		/// </summary>
		private void grdFilter_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				DataRowView drh = this.grdFilter.Rows[e.Row].DataSource as DataRowView;
				e.Cancel = this.grdFilter.Cols["sl_dat_hang"].Index != e.Col;
			}
			catch{}
		}

		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			SetDataBinding(false);
			this.grdFilter.Refresh();
			this.grdCt1.Refresh();
		}

		/// <summary>
		/// Assigns the reference to the shared dtCt1, so later changes to that table show through
		/// voucher.dtImp.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			pnContent.Text = Options.Str("m_process");
			voucher.dtImp=dtCt1;
			pnContent.Text = "Chương trình đã thực hiện xong";
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Reads the current filter fields into a POCreate request and binds its POCreate table to
		/// the top grid. dtCt1 and dvCt1 are then replaced with the table built by GetStructCt1, so
		/// the detail grid shows that new table and no longer the one cmdAdd filled before.
		/// </summary>
		private void SetDataBinding(bool firstload)
		{
			POCreate oRef = new POCreate();
			oRef.Firstload = firstload;
			oRef.Ma_dvcs = Public.Get_String(this.txtMa_Dvcs.Value);
			oRef.Ma_kho = Public.Get_String(this.txtMa_kho.Value);
			oRef.Nh_vt1 = Public.Get_String(this.txtNh_Vt1.Value);
			oRef.Nh_vt2 = Public.Get_String(this.txtNh_Vt2.Value);
			oRef.Nh_vt3 = Public.Get_String(this.txtNh_Vt3.Value);
			oRef.Ma_kh0 = Public.Get_String(this.txtMa_kh0.Value);
			oRef.Ngay_ct2 = Public.Get_DateTime(this.txtNgay_Ct2.Value);
			ds = oRef.ReadData();
			dt = ds.Tables["POCreate"];
			dv = new DataView(dt);
			this.grdFilter.SetDataBinding(dv, null);
			this.grdFilter.SetGridDefine("POCreate");

			dtCt1 = POCreate.GetStructCt1(voucherlib.voucherlib.ListDataViews[1]);
			dvCt1 = new DataView(dtCt1);
			this.grdCt1.SetDataBinding(dvCt1, null,false);
			this.grdCt1.SetGridDefine("POCreateCt1");
		}

		/// <summary>
		/// Sorting on ma_kho then ma_vt is required for FindRows, whose key array must follow the
		/// sort columns in the same order.
		/// </summary>
		private void cmdAdd_Click(object sender, System.EventArgs e)
		{
			dvCt1.Sort="ma_kho,ma_vt";
			// The filter keeps negative quantities too, so they can overwrite existing detail
			// lines even though they never create new ones.
			dv.RowFilter="sl_dat_hang <> 0";
			foreach(DataRowView drh in dv)
			{
				string ma_kho=Public.Get_String(drh["ma_kho"]);
				string ma_kh=Public.Get_String(drh["ma_kh"]);
				string ma_vt=Public.Get_String(drh["ma_vt"]);
				string ten_vt=Public.Get_String(drh["ten_vt"]);
				string dvt=Public.Get_String(drh["dvt"]);
				decimal sl_dat_hang=Public.Get_Decimal(drh["sl_dat_hang"]);
				decimal gia_mua=Public.Get_Decimal(drh["gia_mua"]);
				decimal tien_mua=Public.Get_Decimal(drh["tien_mua"]);
				// When a detail line with the same warehouse and item exists, its quantity is
				// overwritten rather than added to, and tien_mua is recomputed; entering 5 twice
				// leaves 5.
				DataRowView[] findRows = dvCt1.FindRows(new object[] { ma_kho, ma_vt });
				if( findRows.Length>0 )
				{
					foreach ( DataRowView drvct1 in findRows )
					{
						drvct1["so_luong"]=sl_dat_hang;
						drvct1["tien_mua"]=FA.Global.Math.Round(sl_dat_hang * gia_mua,Options.Int("M_ROUND_TIEN"));
					}
				}
				else
				{
					if(sl_dat_hang>0)
					{
						DataRow drct1 = dtCt1.NewRow();
						drct1["tag"]=1;
						drct1["ma_kh"]=ma_kh;
						drct1["ma_kho"]=ma_kho;
						drct1["ma_vt"]=ma_vt;
						drct1["ten_vt"]=ten_vt;
						drct1["dvt"]=dvt;
						drct1["so_luong"]=sl_dat_hang;
						drct1["gia_mua"]=gia_mua;
						// Copies tien_mua from the top row, which AfterEdit computed when the
						// quantity was typed.
						drct1["tien_mua"]=tien_mua;
						dtCt1.Rows.Add(drct1);
					}
				}
			}

			this.grdCt1.Refresh();
			// Clears the quantity filter so the top grid shows all rows again.
			dv.RowFilter="1=1";
		}
	}
}
