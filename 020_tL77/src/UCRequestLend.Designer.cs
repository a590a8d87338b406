namespace tL77 {
    partial class UCRequestLend {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose ( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent () {
            this.tbOwnerFirstName = new DevExpress.XtraEditors.TextEdit();
            this.tbOwnerLastName = new DevExpress.XtraEditors.TextEdit();
            this.lueLenderProduct = new DevExpress.XtraEditors.LookUpEdit();
            this.tbOwnerPhone = new DevExpress.XtraEditors.TextEdit();
            this.lbLabel = new DevExpress.XtraEditors.LabelControl();
            this.tbOwnerRegno = new DevExpress.XtraEditors.TextEdit();
            this.btCreateLend = new DevExpress.XtraEditors.SimpleButton();
            this.lbLimit = new DevExpress.XtraEditors.LabelControl();
            this.spin_limit = new DevExpress.XtraEditors.CalcEdit();
            this.spin_rate = new DevExpress.XtraEditors.CalcEdit();
            this.spin_amount = new DevExpress.XtraEditors.CalcEdit();
            this.lbRate = new DevExpress.XtraEditors.LabelControl();
            this.lbAmount = new DevExpress.XtraEditors.LabelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbOwnerPhone = new DevExpress.XtraEditors.LabelControl();
            this.lbOwnerFirstName = new DevExpress.XtraEditors.LabelControl();
            this.lbOwnerRegno = new DevExpress.XtraEditors.LabelControl();
            this.lbOwnerLastName = new DevExpress.XtraEditors.LabelControl();
            this.GB_lender_or_borrower_producer_info = new DevExpress.XtraEditors.MemoEdit();
            this.btOpenGeree = new DevExpress.XtraEditors.SimpleButton();
            this.btChooseOrders = new DevExpress.XtraEditors.SimpleButton();
            this.tbChosenOrderIds = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLenderProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerRegno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_limit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_lender_or_borrower_producer_info.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbChosenOrderIds.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbOwnerFirstName
            // 
            this.tbOwnerFirstName.EditValue = "";
            this.tbOwnerFirstName.Location = new System.Drawing.Point(201, 172);
            this.tbOwnerFirstName.Name = "tbOwnerFirstName";
            this.tbOwnerFirstName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbOwnerFirstName.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.tbOwnerFirstName.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.tbOwnerFirstName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.tbOwnerFirstName.Properties.Appearance.Options.UseBackColor = true;
            this.tbOwnerFirstName.Properties.Appearance.Options.UseBorderColor = true;
            this.tbOwnerFirstName.Properties.Appearance.Options.UseFont = true;
            this.tbOwnerFirstName.Properties.Appearance.Options.UseForeColor = true;
            this.tbOwnerFirstName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.tbOwnerFirstName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tbOwnerFirstName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tbOwnerFirstName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOwnerFirstName.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbOwnerFirstName.Size = new System.Drawing.Size(103, 22);
            this.tbOwnerFirstName.TabIndex = 219;
            this.tbOwnerFirstName.ToolTip = "";
            this.tbOwnerFirstName.EditValueChanged += new System.EventHandler(this.tbOwnerFirstName_TextChanged);
            // 
            // tbOwnerLastName
            // 
            this.tbOwnerLastName.EditValue = "";
            this.tbOwnerLastName.Location = new System.Drawing.Point(58, 172);
            this.tbOwnerLastName.Name = "tbOwnerLastName";
            this.tbOwnerLastName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbOwnerLastName.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.tbOwnerLastName.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.tbOwnerLastName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.tbOwnerLastName.Properties.Appearance.Options.UseBackColor = true;
            this.tbOwnerLastName.Properties.Appearance.Options.UseBorderColor = true;
            this.tbOwnerLastName.Properties.Appearance.Options.UseFont = true;
            this.tbOwnerLastName.Properties.Appearance.Options.UseForeColor = true;
            this.tbOwnerLastName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.tbOwnerLastName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tbOwnerLastName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tbOwnerLastName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOwnerLastName.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbOwnerLastName.Size = new System.Drawing.Size(100, 22);
            this.tbOwnerLastName.TabIndex = 218;
            this.tbOwnerLastName.ToolTip = "";
            this.tbOwnerLastName.EditValueChanged += new System.EventHandler(this.tbOwnerLastName_TextChanged);
            // 
            // lueLenderProduct
            // 
            this.lueLenderProduct.Location = new System.Drawing.Point(9, 3);
            this.lueLenderProduct.Name = "lueLenderProduct";
            this.lueLenderProduct.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lueLenderProduct.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.lueLenderProduct.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.lueLenderProduct.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.lueLenderProduct.Properties.Appearance.Options.UseBackColor = true;
            this.lueLenderProduct.Properties.Appearance.Options.UseBorderColor = true;
            this.lueLenderProduct.Properties.Appearance.Options.UseFont = true;
            this.lueLenderProduct.Properties.Appearance.Options.UseForeColor = true;
            this.lueLenderProduct.Properties.AppearanceReadOnly.BorderColor = System.Drawing.Color.SkyBlue;
            this.lueLenderProduct.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.lueLenderProduct.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.lueLenderProduct.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.lueLenderProduct.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lueLenderProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueLenderProduct.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", 100, ""),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", 100, ""),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", 50, ""),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", 50, "")});
            this.lueLenderProduct.Properties.DisplayMember = "";
            this.lueLenderProduct.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lueLenderProduct.Properties.NullText = "";
            this.lueLenderProduct.Properties.PopupWidth = 270;
            this.lueLenderProduct.Properties.ValueMember = "id";
            this.lueLenderProduct.Size = new System.Drawing.Size(295, 22);
            this.lueLenderProduct.TabIndex = 214;
            this.lueLenderProduct.EditValueChanged += new System.EventHandler(this.lueLenderProduct_EditValueChanged);
            // 
            // tbOwnerPhone
            // 
            this.tbOwnerPhone.EditValue = "";
            this.tbOwnerPhone.Location = new System.Drawing.Point(201, 144);
            this.tbOwnerPhone.Name = "tbOwnerPhone";
            this.tbOwnerPhone.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbOwnerPhone.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.tbOwnerPhone.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.tbOwnerPhone.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.tbOwnerPhone.Properties.Appearance.Options.UseBackColor = true;
            this.tbOwnerPhone.Properties.Appearance.Options.UseBorderColor = true;
            this.tbOwnerPhone.Properties.Appearance.Options.UseFont = true;
            this.tbOwnerPhone.Properties.Appearance.Options.UseForeColor = true;
            this.tbOwnerPhone.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.tbOwnerPhone.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tbOwnerPhone.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tbOwnerPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOwnerPhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbOwnerPhone.Size = new System.Drawing.Size(103, 22);
            this.tbOwnerPhone.TabIndex = 217;
            this.tbOwnerPhone.ToolTip = "";
            this.tbOwnerPhone.EditValueChanged += new System.EventHandler(this.tbOwnerPhone_TextChanged);
            // 
            // lbLabel
            // 
            this.lbLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lbLabel.Appearance.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Bold);
            this.lbLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lbLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbLabel.Location = new System.Drawing.Point(0, 122);
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.Size = new System.Drawing.Size(269, 16);
            this.lbLabel.TabIndex = 220;
            this.lbLabel.Text = "";
            // 
            // tbOwnerRegno
            // 
            this.tbOwnerRegno.EditValue = "";
            this.tbOwnerRegno.Location = new System.Drawing.Point(58, 144);
            this.tbOwnerRegno.Name = "tbOwnerRegno";
            this.tbOwnerRegno.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbOwnerRegno.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.tbOwnerRegno.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.tbOwnerRegno.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.tbOwnerRegno.Properties.Appearance.Options.UseBackColor = true;
            this.tbOwnerRegno.Properties.Appearance.Options.UseBorderColor = true;
            this.tbOwnerRegno.Properties.Appearance.Options.UseFont = true;
            this.tbOwnerRegno.Properties.Appearance.Options.UseForeColor = true;
            this.tbOwnerRegno.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.tbOwnerRegno.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tbOwnerRegno.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tbOwnerRegno.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOwnerRegno.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbOwnerRegno.Size = new System.Drawing.Size(100, 22);
            this.tbOwnerRegno.TabIndex = 216;
            this.tbOwnerRegno.ToolTip = "";
            this.tbOwnerRegno.EditValueChanged += new System.EventHandler(this.tbOwnerRegno_TextChanged);
            // 
            // btCreateLend
            // 
            this.btCreateLend.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btCreateLend.Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btCreateLend.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btCreateLend.Appearance.Options.UseBackColor = true;
            this.btCreateLend.Appearance.Options.UseBorderColor = true;
            this.btCreateLend.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btCreateLend.Location = new System.Drawing.Point(9, 379);
            this.btCreateLend.Name = "btCreateLend";
            this.btCreateLend.Size = new System.Drawing.Size(198, 23);
            this.btCreateLend.TabIndex = 224;
            this.btCreateLend.Text = "";
            this.btCreateLend.Click += new System.EventHandler(this.btCreateLend_Click);
            // 
            // lbLimit
            // 
            this.lbLimit.Location = new System.Drawing.Point(102, 36);
            this.lbLimit.Name = "lbLimit";
            this.lbLimit.Size = new System.Drawing.Size(26, 13);
            this.lbLimit.TabIndex = 234;
            this.lbLimit.Text = "";
            // 
            // spin_limit
            // 
            this.spin_limit.Location = new System.Drawing.Point(131, 31);
            this.spin_limit.Name = "spin_limit";
            this.spin_limit.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.spin_limit.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.spin_limit.Properties.Appearance.Options.UseBorderColor = true;
            this.spin_limit.Properties.Appearance.Options.UseFont = true;
            this.spin_limit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.spin_limit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.spin_limit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.spin_limit.Properties.DisplayFormat.FormatString = "";
            this.spin_limit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_limit.Properties.EditFormat.FormatString = "";
            this.spin_limit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_limit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.spin_limit.Properties.Mask.EditMask = "";
            this.spin_limit.Properties.ReadOnly = true;
            this.spin_limit.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.spin_limit.Size = new System.Drawing.Size(30, 22);
            this.spin_limit.TabIndex = 230;
            // 
            // spin_rate
            // 
            this.spin_rate.Location = new System.Drawing.Point(58, 31);
            this.spin_rate.Name = "spin_rate";
            this.spin_rate.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.spin_rate.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.spin_rate.Properties.Appearance.Options.UseBorderColor = true;
            this.spin_rate.Properties.Appearance.Options.UseFont = true;
            this.spin_rate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.spin_rate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.spin_rate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.spin_rate.Properties.DisplayFormat.FormatString = "";
            this.spin_rate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_rate.Properties.EditFormat.FormatString = "";
            this.spin_rate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_rate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.spin_rate.Properties.Mask.EditMask = "";
            this.spin_rate.Properties.ReadOnly = true;
            this.spin_rate.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.spin_rate.Size = new System.Drawing.Size(30, 22);
            this.spin_rate.TabIndex = 229;
            // 
            // spin_amount
            // 
            this.spin_amount.Location = new System.Drawing.Point(58, 59);
            this.spin_amount.Name = "spin_amount";
            this.spin_amount.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.spin_amount.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.spin_amount.Properties.Appearance.Options.UseBorderColor = true;
            this.spin_amount.Properties.Appearance.Options.UseFont = true;
            this.spin_amount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.spin_amount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.spin_amount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.spin_amount.Properties.DisplayFormat.FormatString = "";
            this.spin_amount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_amount.Properties.EditFormat.FormatString = "";
            this.spin_amount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_amount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.spin_amount.Properties.Mask.EditMask = "";
            this.spin_amount.Properties.ReadOnly = true;
            this.spin_amount.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.spin_amount.Size = new System.Drawing.Size(103, 22);
            this.spin_amount.TabIndex = 228;
            // 
            // lbRate
            // 
            this.lbRate.Location = new System.Drawing.Point(32, 36);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(23, 13);
            this.lbRate.TabIndex = 232;
            this.lbRate.Text = "";
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(17, 64);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(35, 13);
            this.lbAmount.TabIndex = 231;
            this.lbAmount.Text = "";
            // 
            // btCancel
            // 
            this.btCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btCancel.Location = new System.Drawing.Point(211, 379);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(93, 23);
            this.btCancel.TabIndex = 235;
            this.btCancel.Text = "";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbOwnerPhone
            // 
            this.lbOwnerPhone.Location = new System.Drawing.Point(164, 149);
            this.lbOwnerPhone.Name = "lbOwnerPhone";
            this.lbOwnerPhone.Size = new System.Drawing.Size(31, 13);
            this.lbOwnerPhone.TabIndex = 236;
            this.lbOwnerPhone.Text = "";
            // 
            // lbOwnerFirstName
            // 
            this.lbOwnerFirstName.Location = new System.Drawing.Point(170, 177);
            this.lbOwnerFirstName.Name = "lbOwnerFirstName";
            this.lbOwnerFirstName.Size = new System.Drawing.Size(25, 13);
            this.lbOwnerFirstName.TabIndex = 237;
            this.lbOwnerFirstName.Text = "";
            // 
            // lbOwnerRegno
            // 
            this.lbOwnerRegno.Location = new System.Drawing.Point(5, 149);
            this.lbOwnerRegno.Name = "lbOwnerRegno";
            this.lbOwnerRegno.Size = new System.Drawing.Size(47, 13);
            this.lbOwnerRegno.TabIndex = 238;
            this.lbOwnerRegno.Text = "";
            // 
            // lbOwnerLastName
            // 
            this.lbOwnerLastName.Location = new System.Drawing.Point(20, 177);
            this.lbOwnerLastName.Name = "lbOwnerLastName";
            this.lbOwnerLastName.Size = new System.Drawing.Size(32, 13);
            this.lbOwnerLastName.TabIndex = 239;
            this.lbOwnerLastName.Text = "";
            // 
            // GB_lender_or_borrower_producer_info
            // 
            this.GB_lender_or_borrower_producer_info.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GB_lender_or_borrower_producer_info.Location = new System.Drawing.Point(3, 200);
            this.GB_lender_or_borrower_producer_info.Name = "GB_lender_or_borrower_producer_info";
            this.GB_lender_or_borrower_producer_info.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.GB_lender_or_borrower_producer_info.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.GB_lender_or_borrower_producer_info.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.GB_lender_or_borrower_producer_info.Properties.Appearance.Options.UseBorderColor = true;
            this.GB_lender_or_borrower_producer_info.Properties.Appearance.Options.UseFont = true;
            this.GB_lender_or_borrower_producer_info.Properties.Appearance.Options.UseForeColor = true;
            this.GB_lender_or_borrower_producer_info.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GB_lender_or_borrower_producer_info.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GB_lender_or_borrower_producer_info.Size = new System.Drawing.Size(307, 137);
            this.GB_lender_or_borrower_producer_info.TabIndex = 241;
            this.GB_lender_or_borrower_producer_info.Visible = false;
            // 
            // btOpenGeree
            // 
            this.btOpenGeree.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 222, 255);
            this.btOpenGeree.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 222, 255);
            this.btOpenGeree.Appearance.Options.UseBackColor = true;
            this.btOpenGeree.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btOpenGeree.Location = new System.Drawing.Point(64, 343);
            this.btOpenGeree.Name = "btOpenGeree";
            this.btOpenGeree.Size = new System.Drawing.Size(193, 23);
            this.btOpenGeree.TabIndex = 242;
            this.btOpenGeree.Text = "";
            this.btOpenGeree.Visible = false;
            this.btOpenGeree.Click += new System.EventHandler(this.BtOpenGeree_Click);
            // 
            // btChooseOrders
            // 
            this.btChooseOrders.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.btChooseOrders.Appearance.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btChooseOrders.Appearance.Options.UseBackColor = true;
            this.btChooseOrders.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btChooseOrders.Location = new System.Drawing.Point(167, 59);
            this.btChooseOrders.Name = "btChooseOrders";
            this.btChooseOrders.Size = new System.Drawing.Size(137, 23);
            this.btChooseOrders.TabIndex = 243;
            this.btChooseOrders.Text = "";
            this.btChooseOrders.Visible = false;
            this.btChooseOrders.Click += new System.EventHandler(this.BtSearchOrder_Click);
            // 
            // tbChosenOrderIds
            // 
            this.tbChosenOrderIds.EditValue = "";
            this.tbChosenOrderIds.Location = new System.Drawing.Point(58, 87);
            this.tbChosenOrderIds.Name = "tbChosenOrderIds";
            this.tbChosenOrderIds.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbChosenOrderIds.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.tbChosenOrderIds.Properties.Appearance.Font = new System.Drawing.Font("", 10F);
            this.tbChosenOrderIds.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(21, 53, 128);
            this.tbChosenOrderIds.Properties.Appearance.Options.UseBackColor = true;
            this.tbChosenOrderIds.Properties.Appearance.Options.UseBorderColor = true;
            this.tbChosenOrderIds.Properties.Appearance.Options.UseFont = true;
            this.tbChosenOrderIds.Properties.Appearance.Options.UseForeColor = true;
            this.tbChosenOrderIds.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.tbChosenOrderIds.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tbChosenOrderIds.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbChosenOrderIds.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbChosenOrderIds.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbChosenOrderIds.Size = new System.Drawing.Size(246, 20);
            this.tbChosenOrderIds.TabIndex = 245;
            this.tbChosenOrderIds.ToolTip = "";
            // 
            // UCRequestLend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbChosenOrderIds);
            this.Controls.Add(this.btChooseOrders);
            this.Controls.Add(this.btOpenGeree);
            this.Controls.Add(this.GB_lender_or_borrower_producer_info);
            this.Controls.Add(this.lbOwnerLastName);
            this.Controls.Add(this.lbOwnerRegno);
            this.Controls.Add(this.lbOwnerFirstName);
            this.Controls.Add(this.lbOwnerPhone);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbLimit);
            this.Controls.Add(this.spin_limit);
            this.Controls.Add(this.spin_rate);
            this.Controls.Add(this.spin_amount);
            this.Controls.Add(this.lbRate);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.btCreateLend);
            this.Controls.Add(this.tbOwnerFirstName);
            this.Controls.Add(this.tbOwnerLastName);
            this.Controls.Add(this.lueLenderProduct);
            this.Controls.Add(this.tbOwnerPhone);
            this.Controls.Add(this.lbLabel);
            this.Controls.Add(this.tbOwnerRegno);
            this.Name = "UCRequestLend";
            this.Size = new System.Drawing.Size(313, 410);
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLenderProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwnerRegno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_limit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_lender_or_borrower_producer_info.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbChosenOrderIds.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevExpress.XtraEditors.LookUpEdit lueLenderProduct;
        public DevExpress.XtraEditors.SimpleButton btCreateLend;
        public DevExpress.XtraEditors.LabelControl lbLabel;
        private DevExpress.XtraEditors.LabelControl lbLimit;
        private DevExpress.XtraEditors.CalcEdit spin_limit;
        private DevExpress.XtraEditors.CalcEdit spin_rate;
        private DevExpress.XtraEditors.CalcEdit spin_amount;
        private DevExpress.XtraEditors.LabelControl lbRate;
        private DevExpress.XtraEditors.LabelControl lbAmount;
        public DevExpress.XtraEditors.SimpleButton btCancel;
        public DevExpress.XtraEditors.TextEdit tbOwnerFirstName;
        public DevExpress.XtraEditors.TextEdit tbOwnerLastName;
        public DevExpress.XtraEditors.TextEdit tbOwnerPhone;
        public DevExpress.XtraEditors.TextEdit tbOwnerRegno;
        private DevExpress.XtraEditors.LabelControl lbOwnerPhone;
        private DevExpress.XtraEditors.LabelControl lbOwnerFirstName;
        private DevExpress.XtraEditors.LabelControl lbOwnerRegno;
        private DevExpress.XtraEditors.LabelControl lbOwnerLastName;
        private DevExpress.XtraEditors.MemoEdit GB_lender_or_borrower_producer_info;
        public DevExpress.XtraEditors.SimpleButton btOpenGeree;
        public DevExpress.XtraEditors.SimpleButton btChooseOrders;
        public DevExpress.XtraEditors.TextEdit tbChosenOrderIds;
    }
}
