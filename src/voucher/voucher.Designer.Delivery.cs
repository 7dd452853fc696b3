namespace voucher
{
    public partial class voucher : FA.Form.Control.FAForm
    {
        /// <summary>
        /// Lays out the delivery fields and the three note pages. Most delivery boxes start hidden,
        /// and a hidden control can't take focus, so none of their Validated handlers runs from
        /// user input until code shows the control.
        /// </summary>
        private void InitializeDeliveryComponents()
        {
            // 
            // faLabel54
            //
            this.faLabel54.Value = "Nguoi giao hang";


            // 
            // txtTransportation
            //
            this.txtTransportation.AttachInGrid = false;
            this.txtTransportation.BackColor = System.Drawing.Color.White;
            this.txtTransportation.BorderColor = System.Drawing.Color.Gray;
            this.txtTransportation.Items = null;
            this.txtTransportation.Location = new System.Drawing.Point( 128, 8 );
            this.txtTransportation.MaxLength = 0;
            this.txtTransportation.Name = "txtTransportation";
            this.txtTransportation.OldValue = null;
            this.txtTransportation.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)( C1.Win.C1Input.PostValidationTypeEnum.InheritSettings ));
            // Every rule group (required, forced selection, foreign key, max length, not-null,
            // regex) is inherited, and Validation = InheritSettings applies those inherited
            // settings rather than rules of the box's own. The same flag set repeats on each text
            // box here, so a change meant for all of them must be made in every block.
            this.txtTransportation.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)( C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex ));
            this.txtTransportation.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)( C1.Win.C1Input.PreValidationTypeEnum.InheritSettings ));
            this.txtTransportation.Size = new System.Drawing.Size( 303, 20 );
            this.txtTransportation.TabIndex = 201;
            this.txtTransportation.Tag = null;
            // Validated fires only after the value has passed validation and focus has left, so
            // the handler sees accepted input.
            this.txtTransportation.Validated += new System.EventHandler( this.txtTransportation_Validated );
            // 
            // faLabel53
            //
            this.faLabel53.AutoSize = true;
            this.faLabel53.Location = new System.Drawing.Point( 13, 9 );
            this.faLabel53.Name = "faLabel53";
            this.faLabel53.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel53.TabIndex = 202;
            this.faLabel53.Tag = "#L=080#";
            this.faLabel53.Value = "Nguoi giao hang";
            // 
            // txtDk_tt
            //
            this.txtDk_tt.AttachInGrid = false;
            this.txtDk_tt.BackColor = System.Drawing.Color.White;
            this.txtDk_tt.BorderColor = System.Drawing.Color.Gray;
            this.txtDk_tt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDk_tt.Items = null;
            this.txtDk_tt.Location = new System.Drawing.Point( 128, 104 );
            this.txtDk_tt.MaxLength = 0;
            // Multiline with the vertical ScrollBars below lets this 51-pixel-high box hold more
            // text than it shows.
            this.txtDk_tt.Multiline = true;
            this.txtDk_tt.Name = "txtDk_tt";
            this.txtDk_tt.OldValue = null;
            this.txtDk_tt.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)( C1.Win.C1Input.PostValidationTypeEnum.InheritSettings ));
            this.txtDk_tt.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)( C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex ));
            this.txtDk_tt.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)( C1.Win.C1Input.PreValidationTypeEnum.InheritSettings ));
            this.txtDk_tt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDk_tt.Size = new System.Drawing.Size( 303, 51 );
            this.txtDk_tt.TabIndex = 199;
            this.txtDk_tt.Tag = null;
            this.txtDk_tt.Validated += new System.EventHandler( this.txtDk_tt_Validated );
            // 
            // faLabel51
            //
            this.faLabel51.AutoSize = true;
            this.faLabel51.Location = new System.Drawing.Point( 13, 107 );
            this.faLabel51.Name = "faLabel51";
            this.faLabel51.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel51.TabIndex = 200;
            this.faLabel51.Tag = "#L=078#";
            this.faLabel51.Value = "Dieu kien thanh toan";
            // 
            // txtThoi_han_tt
            //
            this.txtThoi_han_tt.AttachInGrid = false;
            this.txtThoi_han_tt.BackColor = System.Drawing.Color.White;
            this.txtThoi_han_tt.BorderColor = System.Drawing.Color.Gray;
            this.txtThoi_han_tt.Items = null;
            this.txtThoi_han_tt.Location = new System.Drawing.Point( 761, 225 );
            this.txtThoi_han_tt.MaxLength = 0;
            this.txtThoi_han_tt.Name = "txtThoi_han_tt";
            this.txtThoi_han_tt.OldValue = null;
            this.txtThoi_han_tt.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)( C1.Win.C1Input.PostValidationTypeEnum.InheritSettings ));
            this.txtThoi_han_tt.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)( C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex )
                        );
            this.txtThoi_han_tt.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)( C1.Win.C1Input.PreValidationTypeEnum.InheritSettings ));
            this.txtThoi_han_tt.Size = new System.Drawing.Size( 96, 20 );
            this.txtThoi_han_tt.TabIndex = 198;
            this.txtThoi_han_tt.Tag = null;
            // It is hidden together with faLabel49; unlike most boxes here it has no Validated
            // handler.
            this.txtThoi_han_tt.Visible = false;
            // 
            // faLabel49
            //
            this.faLabel49.AutoSize = true;
            this.faLabel49.Location = new System.Drawing.Point( 703, 228 );
            this.faLabel49.Name = "faLabel49";
            this.faLabel49.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel49.TabIndex = 197;
            this.faLabel49.Tag = null;
            this.faLabel49.Value = "Thời han tt";
            this.faLabel49.Visible = false;
            // 
            // txtTen_httt
            //
            this.txtTen_httt.AutoSize = true;
            this.txtTen_httt.Location = new System.Drawing.Point( 699, 275 );
            this.txtTen_httt.Name = "txtTen_httt";
            this.txtTen_httt.Size = new System.Drawing.Size( 58, 13 );
            this.txtTen_httt.TabIndex = 196;
            this.txtTen_httt.Tag = null;
            this.txtTen_httt.Value = "MST";
            this.txtTen_httt.Visible = false;
            // 
            // txtMa_httt
            //
            this.txtMa_httt.AttachInGrid = false;
            this.txtMa_httt.BackColor = System.Drawing.Color.White;
            this.txtMa_httt.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_httt.Items = null;
            this.txtMa_httt.Location = new System.Drawing.Point( 597, 270 );
            this.txtMa_httt.MaxLength = 0;
            this.txtMa_httt.Name = "txtMa_httt";
            this.txtMa_httt.OldValue = null;
            this.txtMa_httt.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtMa_httt.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtMa_httt.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtMa_httt.Size = new System.Drawing.Size( 96, 20 );
            this.txtMa_httt.TabIndex = 194;
            this.txtMa_httt.Tag = null;
            this.txtMa_httt.Visible = false;
            this.txtMa_httt.Validated += new System.EventHandler(this.txtMa_httt_Validated_1);
            // 
            // faLabel28
            //
            this.faLabel28.AutoSize = true;
            this.faLabel28.Location = new System.Drawing.Point( 482, 275 );
            this.faLabel28.Name = "faLabel28";
            this.faLabel28.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel28.TabIndex = 195;
            this.faLabel28.Tag = "#L=712#";
            this.faLabel28.Value = "MST";
            this.faLabel28.Visible = false;
            // 
            // faLabel47
            //
            this.faLabel47.AutoSize = true;
            this.faLabel47.Location = new System.Drawing.Point( 482, 251 );
            this.faLabel47.Name = "faLabel47";
            this.faLabel47.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel47.TabIndex = 193;
            this.faLabel47.Tag = "#L=406#";
            this.faLabel47.Value = "Dien giai";
            this.faLabel47.Visible = false;
            // 
            // txtDk_thuong_mai
            //
            this.txtDk_thuong_mai.AttachInGrid = false;
            this.txtDk_thuong_mai.BackColor = System.Drawing.Color.White;
            this.txtDk_thuong_mai.BorderColor = System.Drawing.Color.Gray;
            this.txtDk_thuong_mai.Items = null;
            this.txtDk_thuong_mai.Location = new System.Drawing.Point( 597, 247 );
            this.txtDk_thuong_mai.MaxLength = 0;
            this.txtDk_thuong_mai.Name = "txtDk_thuong_mai";
            this.txtDk_thuong_mai.OldValue = null;
            this.txtDk_thuong_mai.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtDk_thuong_mai.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtDk_thuong_mai.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtDk_thuong_mai.Size = new System.Drawing.Size( 260, 20 );
            this.txtDk_thuong_mai.TabIndex = 192;
            this.txtDk_thuong_mai.Tag = null;
            this.txtDk_thuong_mai.Visible = false;
            // 
            // faLabel25
            //
            this.faLabel25.AutoSize = true;
            this.faLabel25.Location = new System.Drawing.Point( 482, 228 );
            this.faLabel25.Name = "faLabel25";
            this.faLabel25.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel25.TabIndex = 191;
            this.faLabel25.Tag = "#L=709#";
            this.faLabel25.Value = "Ma thue";
            this.faLabel25.Visible = false;
            // 
            // txtNgay_tt
            //
            this.txtNgay_tt.AttachInGrid = false;
            this.txtNgay_tt.BackColor = System.Drawing.Color.White;
            // EmptyAsNull makes a cleared box read as null rather than as some default date.
            this.txtNgay_tt.EmptyAsNull = true;
            // LongDate shows the date in the current culture's long pattern, so the text differs
            // between machines with different regional settings.
            this.txtNgay_tt.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.txtNgay_tt.Location = new System.Drawing.Point( 597, 225 );
            this.txtNgay_tt.Name = "txtNgay_tt";
            this.txtNgay_tt.OldValue = null;
            this.txtNgay_tt.Size = new System.Drawing.Size( 96, 20 );
            this.txtNgay_tt.TabIndex = 190;
            this.txtNgay_tt.Tag = null;
            this.txtNgay_tt.Visible = false;
            // Only the drop-down button shows, and it opens a calendar for picking the date.
            this.txtNgay_tt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtMa_huyen
            //
            this.txtMa_huyen.AttachInGrid = false;
            this.txtMa_huyen.BackColor = System.Drawing.Color.White;
            this.txtMa_huyen.BorderColor = System.Drawing.Color.Gray;
            // Upper casing converts letters as they are typed, so typed codes reach
            // txtMa_Huyen_Validated in capitals; txtMa_tinh and txtMa_Loai_Vc do the same.
            this.txtMa_huyen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_huyen.Items = null;
            this.txtMa_huyen.Location = new System.Drawing.Point( 1088, 97 );
            this.txtMa_huyen.MaxLength = 0;
            this.txtMa_huyen.Name = "txtMa_huyen";
            this.txtMa_huyen.OldValue = null;
            this.txtMa_huyen.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtMa_huyen.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtMa_huyen.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtMa_huyen.Size = new System.Drawing.Size( 96, 20 );
            this.txtMa_huyen.TabIndex = 4;
            this.txtMa_huyen.Tag = null;
            this.txtMa_huyen.Visible = false;
            this.txtMa_huyen.Validated += new System.EventHandler( this.txtMa_Huyen_Validated );
            // 
            // faLabel60
            //
            this.faLabel60.AutoSize = true;
            this.faLabel60.Location = new System.Drawing.Point( 793, 253 );
            this.faLabel60.Name = "faLabel60";
            this.faLabel60.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel60.TabIndex = 189;
            this.faLabel60.Tag = "#L=908#";
            this.faLabel60.Value = "TP/Tỉnh";
            this.faLabel60.Visible = false;
            // 
            // txtMa_tinh
            //
            this.txtMa_tinh.AttachInGrid = false;
            this.txtMa_tinh.BackColor = System.Drawing.Color.White;
            this.txtMa_tinh.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_tinh.Items = null;
            this.txtMa_tinh.Location = new System.Drawing.Point( 924, 97 );
            this.txtMa_tinh.MaxLength = 0;
            this.txtMa_tinh.Name = "txtMa_tinh";
            this.txtMa_tinh.OldValue = null;
            this.txtMa_tinh.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtMa_tinh.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtMa_tinh.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtMa_tinh.Size = new System.Drawing.Size( 96, 20 );
            this.txtMa_tinh.TabIndex = 3;
            this.txtMa_tinh.Tag = null;
            this.txtMa_tinh.Visible = false;
            this.txtMa_tinh.Validated += new System.EventHandler( this.txtMa_Tinh_Validated );
            // 
            // faLabel59
            //
            this.faLabel59.AutoSize = true;
            this.faLabel59.Location = new System.Drawing.Point( 1026, 101 );
            this.faLabel59.Name = "faLabel59";
            this.faLabel59.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel59.TabIndex = 188;
            this.faLabel59.Tag = "#L=909#";
            this.faLabel59.Value = "Quận/Huyện";
            this.faLabel59.Visible = false;
            // 
            // faLabel41
            //
            this.faLabel41.AutoSize = true;
            this.faLabel41.Location = new System.Drawing.Point( 982, 187 );
            this.faLabel41.Name = "faLabel41";
            this.faLabel41.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel41.TabIndex = 185;
            this.faLabel41.Tag = "#L=915#";
            this.faLabel41.Value = "Số chuyến";
            this.faLabel41.Visible = false;
            // 
            // txtSo_chuyen
            //
            this.txtSo_chuyen.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            this.txtSo_chuyen.FormatType = C1.Win.C1Input.FormatTypeEnum.Numeric;
            this.txtSo_chuyen.Location = new System.Drawing.Point( 1131, 184 );
            this.txtSo_chuyen.Name = "txtSo_chuyen";
            this.txtSo_chuyen.OldValue = null;
            this.txtSo_chuyen.Size = new System.Drawing.Size( 51, 20 );
            this.txtSo_chuyen.TabIndex = 11;
            this.txtSo_chuyen.Tag = null;
            this.txtSo_chuyen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSo_chuyen.Visible = false;
            // None hides every button, so the count can only be typed.
            this.txtSo_chuyen.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtSo_phieu_yc
            //
            this.txtSo_phieu_yc.AttachInGrid = false;
            this.txtSo_phieu_yc.BackColor = System.Drawing.Color.White;
            this.txtSo_phieu_yc.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_phieu_yc.Items = null;
            this.txtSo_phieu_yc.Location = new System.Drawing.Point( 597, 160 );
            this.txtSo_phieu_yc.MaxLength = 0;
            this.txtSo_phieu_yc.Name = "txtSo_phieu_yc";
            this.txtSo_phieu_yc.OldValue = null;
            this.txtSo_phieu_yc.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtSo_phieu_yc.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtSo_phieu_yc.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            // ReadOnly stops typing, but the box still takes focus and its text can still be
            // selected and copied.
            this.txtSo_phieu_yc.ReadOnly = true;
            this.txtSo_phieu_yc.Size = new System.Drawing.Size( 85, 20 );
            // TabIndex 0 to 15 orders the delivery fields: txtSo_phieu_yc, txtOng_ba3,
            // txtDia_chi3, txtMa_tinh, txtMa_huyen, txtNgay_Nh, txtGio_nh, txtVc_yn,
            // txtMa_Loai_Vc, lblTen_loai_vc, txtSo_km, txtSo_chuyen, txtMa_htvc, txtThoi_gian_ch,
            // txtNgay_de_nghi_nh, txtNgay_hua_nh. Tab follows this order among controls of one
            // container, so insert a field by renumbering the block.
            this.txtSo_phieu_yc.TabIndex = 0;
            this.txtSo_phieu_yc.Tag = null;
            this.txtSo_phieu_yc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // TrimStart removes leading spaces from the value.
            this.txtSo_phieu_yc.TrimStart = true;
            this.txtSo_phieu_yc.Visible = false;
            // 
            // faLabel36
            //
            this.faLabel36.AutoSize = true;
            this.faLabel36.Location = new System.Drawing.Point( 482, 163 );
            this.faLabel36.Name = "faLabel36";
            this.faLabel36.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel36.TabIndex = 183;
            this.faLabel36.Tag = "#L=907#";
            this.faLabel36.Value = "Số phiếu yc";
            this.faLabel36.Visible = false;
            // 
            // txtGio_nh
            //
            this.txtGio_nh.AttachInGrid = false;
            // The 255, 255, 192 back color is shared by txtGio_nh, txtSo_km, txtSo_chuyen,
            // txtMa_Loai_Vc, lblTen_loai_vc, txtVc_yn and txtNgay_Nh, while the other boxes are
            // white, so change the group together.
            this.txtGio_nh.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            // EmptyAsNull lets this numeric box be left blank as null; txtSo_km and txtSo_chuyen
            // don't set it.
            this.txtGio_nh.EmptyAsNull = true;
            this.txtGio_nh.FormatType = C1.Win.C1Input.FormatTypeEnum.Numeric;
            this.txtGio_nh.Location = new System.Drawing.Point( 1096, 119 );
            this.txtGio_nh.Name = "txtGio_nh";
            this.txtGio_nh.OldValue = null;
            this.txtGio_nh.Size = new System.Drawing.Size( 50, 20 );
            this.txtGio_nh.TabIndex = 6;
            this.txtGio_nh.Tag = null;
            this.txtGio_nh.Visible = false;
            this.txtGio_nh.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // faLabel37
            //
            this.faLabel37.AutoSize = true;
            this.faLabel37.Location = new System.Drawing.Point( 1015, 123 );
            this.faLabel37.Name = "faLabel37";
            this.faLabel37.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel37.TabIndex = 181;
            this.faLabel37.Tag = "#L=910#";
            this.faLabel37.Value = "Giờ nhận hàng";
            this.faLabel37.Visible = false;
            // 
            // lblSo_km
            //
            this.lblSo_km.AutoSize = true;
            this.lblSo_km.Location = new System.Drawing.Point( 809, 187 );
            this.lblSo_km.Name = "lblSo_km";
            this.lblSo_km.Size = new System.Drawing.Size( 50, 13 );
            this.lblSo_km.TabIndex = 177;
            this.lblSo_km.Tag = "#L=914#";
            this.lblSo_km.Value = "Số km";
            this.lblSo_km.Visible = false;
            // 
            // txtSo_km
            //
            this.txtSo_km.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            this.txtSo_km.FormatType = C1.Win.C1Input.FormatTypeEnum.Numeric;
            this.txtSo_km.Location = new System.Drawing.Point( 924, 183 );
            this.txtSo_km.Name = "txtSo_km";
            this.txtSo_km.OldValue = null;
            this.txtSo_km.Size = new System.Drawing.Size( 51, 20 );
            this.txtSo_km.TabIndex = 10;
            this.txtSo_km.Tag = null;
            this.txtSo_km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSo_km.Visible = false;
            this.txtSo_km.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblTen_loai_vc
            //
            this.lblTen_loai_vc.AutoSize = true;
            this.lblTen_loai_vc.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            // The sunken border and the shared back color make this label look like part of the
            // box beside it.
            this.lblTen_loai_vc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // The font is set explicitly, so this label no longer follows a font change on its
            // parent.
            this.lblTen_loai_vc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
            // x = 1019 places it 2 pixels right of txtMa_Loai_Vc, which ends at 924 + 93 = 1017.
            this.lblTen_loai_vc.Location = new System.Drawing.Point( 1019, 164 );
            this.lblTen_loai_vc.Name = "lblTen_loai_vc";
            this.lblTen_loai_vc.Size = new System.Drawing.Size( 78, 15 );
            this.lblTen_loai_vc.TabIndex = 9;
            this.lblTen_loai_vc.Tag = null;
            this.lblTen_loai_vc.Value = "";
            this.lblTen_loai_vc.Visible = false;
            // 
            // txtMa_Loai_Vc
            //
            this.txtMa_Loai_Vc.AttachInGrid = false;
            this.txtMa_Loai_Vc.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            this.txtMa_Loai_Vc.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_Loai_Vc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_Loai_Vc.Items = null;
            this.txtMa_Loai_Vc.Location = new System.Drawing.Point( 924, 161 );
            this.txtMa_Loai_Vc.MaxLength = 0;
            this.txtMa_Loai_Vc.Name = "txtMa_Loai_Vc";
            this.txtMa_Loai_Vc.OldValue = null;
            this.txtMa_Loai_Vc.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtMa_Loai_Vc.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtMa_Loai_Vc.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtMa_Loai_Vc.Size = new System.Drawing.Size( 93, 20 );
            this.txtMa_Loai_Vc.TabIndex = 8;
            this.txtMa_Loai_Vc.Tag = null;
            this.txtMa_Loai_Vc.Visible = false;
            this.txtMa_Loai_Vc.Validated += new System.EventHandler( this.txtMa_Loai_Vc_Validated );
            // 
            // faLabel19
            //
            this.faLabel19.AutoSize = true;
            this.faLabel19.Location = new System.Drawing.Point( 809, 165 );
            this.faLabel19.Name = "faLabel19";
            this.faLabel19.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel19.TabIndex = 174;
            this.faLabel19.Tag = "#L=913#";
            this.faLabel19.Value = "Loại xe";
            this.faLabel19.Visible = false;
            // 
            // faLabel18
            //
            this.faLabel18.AutoSize = true;
            this.faLabel18.Location = new System.Drawing.Point( 809, 144 );
            this.faLabel18.Name = "faLabel18";
            this.faLabel18.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel18.TabIndex = 164;
            this.faLabel18.Tag = "#L=911#";
            this.faLabel18.Value = "Điều vận";
            this.faLabel18.Visible = false;
            // 
            // txtVc_yn
            //
            this.txtVc_yn.AutoSize = true;
            this.txtVc_yn.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            this.txtVc_yn.Location = new System.Drawing.Point( 924, 143 );
            this.txtVc_yn.Name = "txtVc_yn";
            this.txtVc_yn.Size = new System.Drawing.Size( 160, 17 );
            this.txtVc_yn.TabIndex = 7;
            this.txtVc_yn.Tag = "#L=912#";
            this.txtVc_yn.Text = "Đề nghị điều xe vận chuyển";
            // This must stay false for the yellow BackColor to show; when true, the visual style
            // paints over it.
            this.txtVc_yn.UseVisualStyleBackColor = false;
            this.txtVc_yn.Visible = false;
            // 
            // faLabel15
            //
            this.faLabel15.AutoSize = true;
            this.faLabel15.Location = new System.Drawing.Point( 793, 274 );
            this.faLabel15.Name = "faLabel15";
            this.faLabel15.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel15.TabIndex = 92;
            this.faLabel15.Tag = "#L=808#";
            this.faLabel15.Value = "Ngay nhan hang";
            this.faLabel15.Visible = false;
            // 
            // txtNgay_Nh
            //
            this.txtNgay_Nh.AttachInGrid = false;
            this.txtNgay_Nh.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))) );
            this.txtNgay_Nh.EmptyAsNull = true;
            this.txtNgay_Nh.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.txtNgay_Nh.Location = new System.Drawing.Point( 924, 119 );
            this.txtNgay_Nh.Name = "txtNgay_Nh";
            this.txtNgay_Nh.OldValue = null;
            this.txtNgay_Nh.Size = new System.Drawing.Size( 86, 20 );
            this.txtNgay_Nh.TabIndex = 5;
            this.txtNgay_Nh.Tag = null;
            this.txtNgay_Nh.Visible = false;
            this.txtNgay_Nh.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtNgay_Nh.Validated += new System.EventHandler( this.txtNgay_Nh_Validated );
            // 
            // txtThoi_gian_ch
            //
            this.txtThoi_gian_ch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            // This box and the rest of its column (faLabel13, faLabel34, faLabel32, faLabel31,
            // txtNgay_de_nghi_nh, txtNgay_hua_nh, txtMa_htvc) are anchored Top and Right. They
            // keep their distance from the right edge when the container widens, so a control
            // added to the column without the same anchor drifts away from it.
            this.txtThoi_gian_ch.AttachInGrid = false;
            // The column's boxes sit 23 pixels apart: y = 6, 29, 52 and 75 for txtMa_htvc, this
            // box, txtNgay_de_nghi_nh and txtNgay_hua_nh, matching TabIndex 12 to 15 from top to
            // bottom.
            this.txtThoi_gian_ch.Location = new System.Drawing.Point( 911, 29 );
            this.txtThoi_gian_ch.MaxLength = 0;
            this.txtThoi_gian_ch.Name = "txtThoi_gian_ch";
            this.txtThoi_gian_ch.OldValue = null;
            this.txtThoi_gian_ch.Size = new System.Drawing.Size( 124, 20 );
            this.txtThoi_gian_ch.TabIndex = 13;
            this.txtThoi_gian_ch.Tag = null;
            this.txtThoi_gian_ch.Visible = false;
            this.txtThoi_gian_ch.Validated += new System.EventHandler( this.txtThoi_gian_ch_Validated );
            // 
            // faLabel13
            //
            this.faLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.faLabel13.AutoSize = true;
            this.faLabel13.Location = new System.Drawing.Point( 783, 32 );
            this.faLabel13.Name = "faLabel13";
            this.faLabel13.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel13.TabIndex = 89;
            this.faLabel13.Tag = "#L=805#";
            this.faLabel13.Value = "Thoi gian van chuyen";
            this.faLabel13.Visible = false;
            // 
            // faLabel34
            //
            this.faLabel34.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.faLabel34.AutoSize = true;
            this.faLabel34.Location = new System.Drawing.Point( 783, 61 );
            this.faLabel34.Name = "faLabel34";
            this.faLabel34.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel34.TabIndex = 88;
            this.faLabel34.Tag = "#L=806#";
            this.faLabel34.Value = "Ngay de nghi nhan hang";
            this.faLabel34.Visible = false;
            // 
            // txtNgay_de_nghi_nh
            //
            this.txtNgay_de_nghi_nh.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtNgay_de_nghi_nh.AttachInGrid = false;
            this.txtNgay_de_nghi_nh.EmptyAsNull = true;
            this.txtNgay_de_nghi_nh.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.txtNgay_de_nghi_nh.Location = new System.Drawing.Point( 911, 52 );
            this.txtNgay_de_nghi_nh.Name = "txtNgay_de_nghi_nh";
            this.txtNgay_de_nghi_nh.OldValue = null;
            this.txtNgay_de_nghi_nh.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtNgay_de_nghi_nh.Size = new System.Drawing.Size( 124, 20 );
            this.txtNgay_de_nghi_nh.TabIndex = 14;
            this.txtNgay_de_nghi_nh.Tag = null;
            this.txtNgay_de_nghi_nh.Visible = false;
            this.txtNgay_de_nghi_nh.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // PostValidating runs while the value is being checked, before Validated, so the
            // handler can still mark the date as failing there; Validated comes too late for that.
            this.txtNgay_de_nghi_nh.PostValidating += new C1.Win.C1Input.PostValidationEventHandler( this.txtNgay_de_nghi_nh_PostValidating );
            this.txtNgay_de_nghi_nh.Validated += new System.EventHandler( this.txtNgay_de_nghi_nh_Validated );
            // 
            // faLabel32
            //
            this.faLabel32.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.faLabel32.AutoSize = true;
            this.faLabel32.Location = new System.Drawing.Point( 783, 85 );
            this.faLabel32.Name = "faLabel32";
            this.faLabel32.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel32.TabIndex = 69;
            this.faLabel32.Tag = "#L=807#";
            this.faLabel32.Value = "Ngay hua nhan hang";
            this.faLabel32.Visible = false;
            // 
            // txtNgay_hua_nh
            //
            this.txtNgay_hua_nh.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtNgay_hua_nh.AttachInGrid = false;
            this.txtNgay_hua_nh.EmptyAsNull = true;
            this.txtNgay_hua_nh.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.txtNgay_hua_nh.Location = new System.Drawing.Point( 911, 75 );
            this.txtNgay_hua_nh.Name = "txtNgay_hua_nh";
            this.txtNgay_hua_nh.OldValue = null;
            this.txtNgay_hua_nh.Size = new System.Drawing.Size( 124, 20 );
            this.txtNgay_hua_nh.TabIndex = 15;
            this.txtNgay_hua_nh.Tag = null;
            this.txtNgay_hua_nh.Visible = false;
            this.txtNgay_hua_nh.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtNgay_hua_nh.Validated += new System.EventHandler( this.txtNgay_hua_nh_Validated );
            // 
            // txtMa_htvc
            //
            this.txtMa_htvc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.txtMa_htvc.AttachInGrid = false;
            this.txtMa_htvc.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_htvc.Items = null;
            this.txtMa_htvc.Location = new System.Drawing.Point( 911, 6 );
            this.txtMa_htvc.MaxLength = 0;
            this.txtMa_htvc.Name = "txtMa_htvc";
            this.txtMa_htvc.OldValue = null;
            this.txtMa_htvc.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtMa_htvc.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtMa_htvc.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtMa_htvc.Size = new System.Drawing.Size( 124, 20 );
            this.txtMa_htvc.TabIndex = 12;
            this.txtMa_htvc.Tag = null;
            this.txtMa_htvc.Visible = false;
            // 
            // faLabel31
            //
            this.faLabel31.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.faLabel31.AutoSize = true;
            this.faLabel31.Location = new System.Drawing.Point( 783, 8 );
            this.faLabel31.Name = "faLabel31";
            this.faLabel31.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel31.TabIndex = 68;
            this.faLabel31.Tag = "#L=804#";
            this.faLabel31.Value = "Ma thue";
            this.faLabel31.Visible = false;
            // 
            // txtOng_ba3
            //
            this.txtOng_ba3.AttachInGrid = false;
            this.txtOng_ba3.BackColor = System.Drawing.Color.White;
            this.txtOng_ba3.BorderColor = System.Drawing.Color.Gray;
            this.txtOng_ba3.Items = null;
            this.txtOng_ba3.Location = new System.Drawing.Point( 597, 181 );
            this.txtOng_ba3.MaxLength = 0;
            this.txtOng_ba3.Name = "txtOng_ba3";
            this.txtOng_ba3.OldValue = null;
            this.txtOng_ba3.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtOng_ba3.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtOng_ba3.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtOng_ba3.Size = new System.Drawing.Size( 260, 20 );
            this.txtOng_ba3.TabIndex = 1;
            this.txtOng_ba3.Tag = null;
            this.txtOng_ba3.Visible = false;
            // 
            // faLabel29
            //
            this.faLabel29.AutoSize = true;
            this.faLabel29.Location = new System.Drawing.Point( 482, 206 );
            this.faLabel29.Name = "faLabel29";
            this.faLabel29.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel29.TabIndex = 67;
            this.faLabel29.Tag = "#L=802#";
            this.faLabel29.Value = "Dien giai";
            this.faLabel29.Visible = false;
            // 
            // faLabel30
            //
            this.faLabel30.AutoSize = true;
            this.faLabel30.Location = new System.Drawing.Point( 482, 185 );
            this.faLabel30.Name = "faLabel30";
            this.faLabel30.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel30.TabIndex = 66;
            this.faLabel30.Tag = "#L=801#";
            this.faLabel30.Value = "Nguoi giao hang";
            this.faLabel30.Visible = false;
            // 
            // txtDia_chi3
            //
            this.txtDia_chi3.AttachInGrid = false;
            this.txtDia_chi3.BackColor = System.Drawing.Color.White;
            this.txtDia_chi3.BorderColor = System.Drawing.Color.Gray;
            this.txtDia_chi3.Items = null;
            // Boxes in this column sit at x = 597 with labels at 482, each label 3 or 4 pixels
            // below its box (box 181, label 185; box 202, label 206) so the texts line up.
            this.txtDia_chi3.Location = new System.Drawing.Point( 597, 202 );
            this.txtDia_chi3.MaxLength = 0;
            this.txtDia_chi3.Name = "txtDia_chi3";
            this.txtDia_chi3.OldValue = null;
            this.txtDia_chi3.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtDia_chi3.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtDia_chi3.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtDia_chi3.Size = new System.Drawing.Size( 260, 20 );
            this.txtDia_chi3.TabIndex = 2;
            this.txtDia_chi3.Tag = null;
            this.txtDia_chi3.Visible = false;
            // 
            // tabPage1
            //
            this.tabPage1.Controls.Add( this.faLabel67 );
            this.tabPage1.Controls.Add( this.txtGhi_chu1 );
            this.tabPage1.Controls.Add( this.txtGhi_chu );
            this.tabPage1.Controls.Add( this.faLabel72 );
            // A TabControl places and sizes its pages to its display area, so this location and
            // the 1067 by 212 size follow the tab control; change the control, not these values.
            this.tabPage1.Location = new System.Drawing.Point( 4, 22 );
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage1.Size = new System.Drawing.Size( 1067, 212 );
            // Page order in the tab strip comes from the TabPages collection, not from TabIndex 5,
            // 6 and 7 on these pages.
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Tag = "#L=077#";
            this.tabPage1.Text = "Ghi chu";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // faLabel67
            //
            this.faLabel67.AutoSize = true;
            this.faLabel67.Location = new System.Drawing.Point( 13, 113 );
            this.faLabel67.Name = "faLabel67";
            this.faLabel67.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel67.TabIndex = 68;
            this.faLabel67.Tag = "#L=136#";
            this.faLabel67.Value = "Nguoi giao hang";
            // 
            // txtGhi_chu1
            //
            this.txtGhi_chu1.AttachInGrid = false;
            this.txtGhi_chu1.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu1.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu1.Items = null;
            // txtGhi_chu ends at 11 + 87 = 98, leaving 12 pixels above this box at 110; its label
            // faLabel67 sits 3 pixels lower, at 113.
            this.txtGhi_chu1.Location = new System.Drawing.Point( 122, 110 );
            this.txtGhi_chu1.MaxLength = 0;
            this.txtGhi_chu1.Multiline = true;
            this.txtGhi_chu1.Name = "txtGhi_chu1";
            this.txtGhi_chu1.OldValue = null;
            this.txtGhi_chu1.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtGhi_chu1.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtGhi_chu1.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtGhi_chu1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 122 + 915 = 1037, which is 27 pixels short of the page's inner right edge at 1067 -
            // 3 = 1064; txtGhi_chu and txtGhi_chu_ncc end at the same 1037.
            this.txtGhi_chu1.Size = new System.Drawing.Size( 915, 87 );
            this.txtGhi_chu1.TabIndex = 67;
            this.txtGhi_chu1.Tag = null;
            this.txtGhi_chu1.Value = "";
            // 
            // txtGhi_chu
            //
            this.txtGhi_chu.AttachInGrid = false;
            this.txtGhi_chu.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu.Items = null;
            this.txtGhi_chu.Location = new System.Drawing.Point( 122, 11 );
            this.txtGhi_chu.MaxLength = 0;
            this.txtGhi_chu.Multiline = true;
            this.txtGhi_chu.Name = "txtGhi_chu";
            this.txtGhi_chu.OldValue = null;
            this.txtGhi_chu.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtGhi_chu.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
            C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
            C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
            C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
            C1.Win.C1Input.PreValidationInheritFlags.NotNull |
            C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                        );
            this.txtGhi_chu.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtGhi_chu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGhi_chu.Size = new System.Drawing.Size( 915, 87 );
            // TabIndex 1 puts this box before txtGhi_chu1 (67), matching their top-to-bottom
            // layout.
            this.txtGhi_chu.TabIndex = 1;
            this.txtGhi_chu.Tag = null;
            this.txtGhi_chu.Value = "txtGhi_chu";
            // 
            // faLabel72
            //
            this.faLabel72.AutoSize = true;
            this.faLabel72.Location = new System.Drawing.Point( 13, 15 );
            this.faLabel72.Name = "faLabel72";
            this.faLabel72.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel72.TabIndex = 66;
            this.faLabel72.Tag = "#L=077#";
            this.faLabel72.Value = "Nguoi giao hang";
            // 
            // tabPage2
            //
            this.tabPage2.Controls.Add( this.txtGhi_chu_ncc );
            this.tabPage2.Controls.Add( this.faLabel50 );
            this.tabPage2.Location = new System.Drawing.Point( 4, 22 );
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage2.Size = new System.Drawing.Size( 1067, 212 );
            this.tabPage2.TabIndex = 6;
            this.tabPage2.Tag = "#L=810#";
            this.tabPage2.Text = "Danh gia NCC";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtGhi_chu_ncc
            //
            this.txtGhi_chu_ncc.AttachInGrid = false;
            this.txtGhi_chu_ncc.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu_ncc.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu_ncc.Items = null;
            this.txtGhi_chu_ncc.Location = new System.Drawing.Point( 145, 10 );
            this.txtGhi_chu_ncc.MaxLength = 0;
            this.txtGhi_chu_ncc.Multiline = true;
            this.txtGhi_chu_ncc.Name = "txtGhi_chu_ncc";
            this.txtGhi_chu_ncc.OldValue = null;
            this.txtGhi_chu_ncc.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtGhi_chu_ncc.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                            );
            this.txtGhi_chu_ncc.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtGhi_chu_ncc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 145 + 892 = 1037 matches the right edge of the notes on tabPage1, and 10 + 176 = 186
            // stays inside the 212-pixel page.
            this.txtGhi_chu_ncc.Size = new System.Drawing.Size( 892, 176 );
            this.txtGhi_chu_ncc.TabIndex = 67;
            this.txtGhi_chu_ncc.Tag = null;
            this.txtGhi_chu_ncc.Value = "";
            // 
            // faLabel50
            //
            this.faLabel50.AutoSize = true;
            this.faLabel50.Location = new System.Drawing.Point( 16, 14 );
            this.faLabel50.Name = "faLabel50";
            this.faLabel50.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel50.TabIndex = 68;
            this.faLabel50.Tag = "#L=811#";
            this.faLabel50.Value = "Nguoi giao hang";
            // 
            // tabPage3
            //
            this.tabPage3.Controls.Add( this.faLabel65 );
            this.tabPage3.Controls.Add( this.txtBen_thu_ba_tv );
            this.tabPage3.Controls.Add( this.txtGhi_chu3_tv );
            this.tabPage3.Controls.Add( this.faLabel66 );
            this.tabPage3.Controls.Add( this.faLabel64 );
            this.tabPage3.Controls.Add( this.txtBen_thu_ba );
            this.tabPage3.Controls.Add( this.txtGhi_chu3 );
            this.tabPage3.Controls.Add( this.faLabel52 );
            this.tabPage3.Location = new System.Drawing.Point( 4, 22 );
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage3.Size = new System.Drawing.Size( 1067, 212 );
            this.tabPage3.TabIndex = 7;
            this.tabPage3.Tag = "#L=079#";
            this.tabPage3.Text = "Ghi chu ben thu ba";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // faLabel65
            //
            this.faLabel65.AutoSize = true;
            this.faLabel65.Location = new System.Drawing.Point( 549, 13 );
            this.faLabel65.Name = "faLabel65";
            this.faLabel65.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel65.TabIndex = 74;
            this.faLabel65.Tag = "#L=605#";
            this.faLabel65.Value = "Ben thu 3";
            // 
            // txtBen_thu_ba_tv
            //
            this.txtBen_thu_ba_tv.AttachInGrid = false;
            this.txtBen_thu_ba_tv.BorderColor = System.Drawing.Color.Gray;
            this.txtBen_thu_ba_tv.Items = "";
            // The right half mirrors the left. The label-to-box offset 549 to 658 is the same 109
            // as 13 to 122, and the left boxes end at 122 + 391 = 513, before faLabel65 at 549.
            this.txtBen_thu_ba_tv.Location = new System.Drawing.Point( 658, 10 );
            this.txtBen_thu_ba_tv.MaxLength = 0;
            this.txtBen_thu_ba_tv.Name = "txtBen_thu_ba_tv";
            this.txtBen_thu_ba_tv.OldValue = null;
            this.txtBen_thu_ba_tv.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtBen_thu_ba_tv.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                            );
            this.txtBen_thu_ba_tv.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtBen_thu_ba_tv.Size = new System.Drawing.Size( 267, 20 );
            this.txtBen_thu_ba_tv.TabIndex = 73;
            this.txtBen_thu_ba_tv.Tag = null;
            // 
            // txtGhi_chu3_tv
            //
            this.txtGhi_chu3_tv.AttachInGrid = false;
            this.txtGhi_chu3_tv.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu3_tv.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu3_tv.Items = null;
            this.txtGhi_chu3_tv.Location = new System.Drawing.Point( 658, 36 );
            this.txtGhi_chu3_tv.MaxLength = 0;
            this.txtGhi_chu3_tv.Multiline = true;
            this.txtGhi_chu3_tv.Name = "txtGhi_chu3_tv";
            this.txtGhi_chu3_tv.OldValue = null;
            this.txtGhi_chu3_tv.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtGhi_chu3_tv.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                            );
            this.txtGhi_chu3_tv.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtGhi_chu3_tv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 658 + 391 = 1049 and 36 + 149 = 185 keep the box inside the page's inner area of
            // 1064 by 209.
            this.txtGhi_chu3_tv.Size = new System.Drawing.Size( 391, 149 );
            // With 67, 69, 71 and 73, Tab visits txtGhi_chu3, txtBen_thu_ba, txtGhi_chu3_tv and
            // then txtBen_thu_ba_tv, so each note box is reached before the box above it.
            this.txtGhi_chu3_tv.TabIndex = 71;
            this.txtGhi_chu3_tv.Tag = null;
            this.txtGhi_chu3_tv.Value = "";
            // 
            // faLabel66
            //
            this.faLabel66.AutoSize = true;
            this.faLabel66.Location = new System.Drawing.Point( 549, 39 );
            this.faLabel66.Name = "faLabel66";
            this.faLabel66.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel66.TabIndex = 72;
            this.faLabel66.Tag = "#L=606#";
            this.faLabel66.Value = "Nguoi giao hang";
            // 
            // faLabel64
            //
            this.faLabel64.AutoSize = true;
            this.faLabel64.Location = new System.Drawing.Point( 13, 13 );
            this.faLabel64.Name = "faLabel64";
            this.faLabel64.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel64.TabIndex = 70;
            this.faLabel64.Tag = "#L=988#";
            this.faLabel64.Value = "Ben thu 3";
            // 
            // txtBen_thu_ba
            //
            this.txtBen_thu_ba.AttachInGrid = false;
            this.txtBen_thu_ba.BorderColor = System.Drawing.Color.Gray;
            this.txtBen_thu_ba.Items = "";
            this.txtBen_thu_ba.Location = new System.Drawing.Point( 122, 10 );
            this.txtBen_thu_ba.MaxLength = 0;
            this.txtBen_thu_ba.Name = "txtBen_thu_ba";
            this.txtBen_thu_ba.OldValue = null;
            this.txtBen_thu_ba.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtBen_thu_ba.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                            );
            this.txtBen_thu_ba.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtBen_thu_ba.Size = new System.Drawing.Size( 267, 20 );
            this.txtBen_thu_ba.TabIndex = 69;
            this.txtBen_thu_ba.Tag = null;
            // 
            // txtGhi_chu3
            //
            this.txtGhi_chu3.AttachInGrid = false;
            this.txtGhi_chu3.BackColor = System.Drawing.Color.White;
            this.txtGhi_chu3.BorderColor = System.Drawing.Color.Gray;
            this.txtGhi_chu3.Items = null;
            this.txtGhi_chu3.Location = new System.Drawing.Point( 122, 36 );
            this.txtGhi_chu3.MaxLength = 0;
            this.txtGhi_chu3.Multiline = true;
            this.txtGhi_chu3.Name = "txtGhi_chu3";
            this.txtGhi_chu3.OldValue = null;
            this.txtGhi_chu3.PostValidation.Validation = ((C1.Win.C1Input.PostValidationTypeEnum)(C1.Win.C1Input.PostValidationTypeEnum.InheritSettings));
            this.txtGhi_chu3.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(C1.Win.C1Input.PreValidationInheritFlags.ValidateRequired |
                C1.Win.C1Input.PreValidationInheritFlags.ForceSelection |
                C1.Win.C1Input.PreValidationInheritFlags.ForeignKey |
                C1.Win.C1Input.PreValidationInheritFlags.MaxLength |
                C1.Win.C1Input.PreValidationInheritFlags.NotNull |
                C1.Win.C1Input.PreValidationInheritFlags.InheritRegex)
                            );
            this.txtGhi_chu3.PreValidation.Validation = ((C1.Win.C1Input.PreValidationTypeEnum)(C1.Win.C1Input.PreValidationTypeEnum.InheritSettings));
            this.txtGhi_chu3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGhi_chu3.Size = new System.Drawing.Size( 391, 149 );
            this.txtGhi_chu3.TabIndex = 67;
            this.txtGhi_chu3.Tag = null;
            this.txtGhi_chu3.Value = "";
            // 
            // faLabel52
            //
            this.faLabel52.AutoSize = true;
            this.faLabel52.Location = new System.Drawing.Point( 13, 39 );
            this.faLabel52.Name = "faLabel52";
            this.faLabel52.Size = new System.Drawing.Size( 54, 13 );
            this.faLabel52.TabIndex = 68;
            this.faLabel52.Tag = "#L=091#";
            this.faLabel52.Value = "Nguoi giao hang";
        }
    }
}
