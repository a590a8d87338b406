using PluginInterface;

namespace com_settings_printer
{
    partial class PMain
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.OK_Button = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel_Button = new DevExpress.XtraEditors.SimpleButton();
            this.cbPrinterPaperWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chIsPrintBarimt = new DevExpress.XtraEditors.CheckEdit();
            this.chIsStopQty = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbBarimtMarginLeft = new DevExpress.XtraEditors.CalcEdit();
            this.tbBarimtMarginRight = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tbBarimtPrintCount = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.chIsShortBarimt = new DevExpress.XtraEditors.CheckEdit();
            this.tbPrinterName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRegisterSetting = new System.Windows.Forms.TabPage();
            this.tabPageSettlement = new System.Windows.Forms.TabPage();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.chIsEPOSConnected = new DevExpress.XtraEditors.CheckEdit();
            this.tbEPOSReaderId = new DevExpress.XtraEditors.TextEdit();
            this.minus_button = new DevExpress.XtraEditors.SimpleButton();
            this.button_print = new DevExpress.XtraEditors.SimpleButton();
            this.b_settlement_physical = new DevExpress.XtraEditors.SimpleButton();
            this.tabPageWallet = new System.Windows.Forms.TabPage();
            this.bt_settlement_digipay = new DevExpress.XtraEditors.SimpleButton();
            this.ce_is_display_wallet = new DevExpress.XtraEditors.CheckEdit();
            this.bt_minus_wallet = new DevExpress.XtraEditors.SimpleButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chIsPrintRUA = new DevExpress.XtraEditors.CheckEdit();
            this.tbVATServerId = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chIsD_B = new DevExpress.XtraEditors.CheckEdit();
            this.chIsTransaction = new DevExpress.XtraEditors.CheckEdit();
            this.b_update_vatserver_information = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinterPaperWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsPrintBarimt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsStopQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarimtMarginLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarimtMarginRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarimtPrintCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsShortBarimt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrinterName.Properties)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageRegisterSetting.SuspendLayout();
            this.tabPageSettlement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chIsEPOSConnected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEPOSReaderId.Properties)).BeginInit();
            this.tabPageWallet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_is_display_wallet.Properties)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chIsPrintRUA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsD_B.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsTransaction.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.OK_Button);
            this.panel1.Controls.Add(this.Cancel_Button);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 228);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(533, 41);
            this.panel1.TabIndex = 20;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(334, 10);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(106, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "Хадгалах";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(446, 10);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_Button.TabIndex = 0;
            this.Cancel_Button.Text = "Болих";
            // 
            // cbPrinterPaperWidth
            // 
            this.cbPrinterPaperWidth.EditValue = "56мм";
            this.cbPrinterPaperWidth.Location = new System.Drawing.Point(157, 11);
            this.cbPrinterPaperWidth.Name = "cbPrinterPaperWidth";
            this.cbPrinterPaperWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPrinterPaperWidth.Properties.Items.AddRange(new object[] {
            "56мм",
            "76мм",
            "5мм"});
            this.cbPrinterPaperWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPrinterPaperWidth.Size = new System.Drawing.Size(59, 20);
            this.cbPrinterPaperWidth.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(141, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Баримт Принтерийн өргөн:";
            // 
            // chIsPrintBarimt
            // 
            this.chIsPrintBarimt.Location = new System.Drawing.Point(16, 52);
            this.chIsPrintBarimt.Name = "chIsPrintBarimt";
            this.chIsPrintBarimt.Properties.Caption = "Баримт хэвлэх";
            this.chIsPrintBarimt.Size = new System.Drawing.Size(210, 19);
            this.chIsPrintBarimt.TabIndex = 7;
            // 
            // chIsStopQty
            // 
            this.chIsStopQty.Location = new System.Drawing.Point(16, 34);
            this.chIsStopQty.Name = "chIsStopQty";
            this.chIsStopQty.Properties.Caption = "Дискийн үлдэгдэл хүрэлцээгүй үед агуулахыг гаргахгүй";
            this.chIsStopQty.Size = new System.Drawing.Size(326, 19);
            this.chIsStopQty.TabIndex = 5;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 129);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(79, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Дагалт хөөвөр:";
            // 
            // tbBarimtMarginLeft
            // 
            this.tbBarimtMarginLeft.Location = new System.Drawing.Point(157, 125);
            this.tbBarimtMarginLeft.Name = "tbBarimtMarginLeft";
            this.tbBarimtMarginLeft.Properties.DisplayFormat.FormatString = "#,##0.;\\-#,##0.";
            this.tbBarimtMarginLeft.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbBarimtMarginLeft.Properties.EditFormat.FormatString = "#,##0.;\\-#,##0.";
            this.tbBarimtMarginLeft.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbBarimtMarginLeft.Properties.Mask.EditMask = "#,##0.;\\-#,##0.";
            this.tbBarimtMarginLeft.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbBarimtMarginLeft.Size = new System.Drawing.Size(38, 20);
            this.tbBarimtMarginLeft.TabIndex = 10;
            // 
            // tbBarimtMarginRight
            // 
            this.tbBarimtMarginRight.Location = new System.Drawing.Point(262, 125);
            this.tbBarimtMarginRight.Name = "tbBarimtMarginRight";
            this.tbBarimtMarginRight.Properties.DisplayFormat.FormatString = "#,##0.;\\-#,##0.";
            this.tbBarimtMarginRight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbBarimtMarginRight.Properties.EditFormat.FormatString = "#,##0.;\\-#,##0.";
            this.tbBarimtMarginRight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbBarimtMarginRight.Properties.Mask.EditMask = "#,##0.;\\-#,##0.";
            this.tbBarimtMarginRight.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbBarimtMarginRight.Size = new System.Drawing.Size(38, 20);
            this.tbBarimtMarginRight.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(115, 128);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 13);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = "Зүүн тал";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(204, 128);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "Баруун тал";
            // 
            // tbBarimtPrintCount
            // 
            this.tbBarimtPrintCount.Location = new System.Drawing.Point(351, 11);
            this.tbBarimtPrintCount.Name = "tbBarimtPrintCount";
            this.tbBarimtPrintCount.Properties.DisplayFormat.FormatString = "#,##0.;\\-#,##0.";
            this.tbBarimtPrintCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbBarimtPrintCount.Properties.EditFormat.FormatString = "#,##0.;\\-#,##0.";
            this.tbBarimtPrintCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbBarimtPrintCount.Properties.Mask.EditMask = "#,##0.;\\-#,##0.";
            this.tbBarimtPrintCount.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbBarimtPrintCount.Size = new System.Drawing.Size(40, 20);
            this.tbBarimtPrintCount.TabIndex = 72;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(241, 15);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(77, 13);
            this.labelControl12.TabIndex = 71;
            this.labelControl12.Text = "Баримт хэвлэх:";
            // 
            // chIsShortBarimt
            // 
            this.chIsShortBarimt.EditValue = true;
            this.chIsShortBarimt.Location = new System.Drawing.Point(16, 70);
            this.chIsShortBarimt.Name = "chIsShortBarimt";
            this.chIsShortBarimt.Properties.Caption = "Баримтыг графкаар буулгах";
            this.chIsShortBarimt.Size = new System.Drawing.Size(211, 19);
            this.chIsShortBarimt.TabIndex = 8;
            // 
            // tbPrinterName
            // 
            this.tbPrinterName.Location = new System.Drawing.Point(157, 147);
            this.tbPrinterName.Name = "tbPrinterName";
            this.tbPrinterName.Size = new System.Drawing.Size(143, 20);
            this.tbPrinterName.TabIndex = 73;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(91, 150);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(62, 13);
            this.labelControl13.TabIndex = 74;
            this.labelControl13.Text = "Принтерийн";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(307, 150);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(89, 13);
            this.labelControl14.TabIndex = 75;
            this.labelControl14.Text = "систем дахь нэр (*)";
            // 
            // label16
            // 
            this.label16.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.label16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label16.Location = new System.Drawing.Point(35, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(363, 26);
            this.label16.TabIndex = 76;
            this.label16.Text = "* Нийгмийн даатгалын шимтгэл /E305.5 эсвэл бусад хөнгөлөлтгүй/, Амралттай гадаад " +
    "оршин суугч иргэнд ШУ-ыг албан байдлаар төлөх үед БАРИМТЫГ хэвлэх боломжгүй";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRegisterSetting);
            this.tabControl.Controls.Add(this.tabPageSettlement);
            this.tabControl.Controls.Add(this.tabPageWallet);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(533, 228);
            this.tabControl.TabIndex = 77;
            // 
            // tabPageRegisterSetting
            // 
            this.tabPageRegisterSetting.Controls.Add(this.labelControl2);
            this.tabPageRegisterSetting.Controls.Add(this.label16);
            this.tabPageRegisterSetting.Controls.Add(this.tbBarimtMarginRight);
            this.tabPageRegisterSetting.Controls.Add(this.labelControl14);
            this.tabPageRegisterSetting.Controls.Add(this.tbBarimtMarginLeft);
            this.tabPageRegisterSetting.Controls.Add(this.labelControl13);
            this.tabPageRegisterSetting.Controls.Add(this.labelControl5);
            this.tabPageRegisterSetting.Controls.Add(this.tbPrinterName);
            this.tabPageRegisterSetting.Controls.Add(this.labelControl6);
            this.tabPageRegisterSetting.Controls.Add(this.tbBarimtPrintCount);
            this.tabPageRegisterSetting.Controls.Add(this.chIsPrintBarimt);
            this.tabPageRegisterSetting.Controls.Add(this.labelControl12);
            this.tabPageRegisterSetting.Controls.Add(this.labelControl7);
            this.tabPageRegisterSetting.Controls.Add(this.cbPrinterPaperWidth);
            this.tabPageRegisterSetting.Controls.Add(this.chIsShortBarimt);
            this.tabPageRegisterSetting.Controls.Add(this.chIsStopQty);
            this.tabPageRegisterSetting.Location = new System.Drawing.Point(4, 25);
            this.tabPageRegisterSetting.Name = "tabPageRegisterSetting";
            this.tabPageRegisterSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRegisterSetting.Size = new System.Drawing.Size(525, 199);
            this.tabPageRegisterSetting.TabIndex = 0;
            this.tabPageRegisterSetting.Text = "Маягт тохиргоо";
            this.tabPageRegisterSetting.UseVisualStyleBackColor = true;
            // 
            // tabPageSettlement
            // 
            this.tabPageSettlement.Controls.Add(this.labelControl20);
            this.tabPageSettlement.Controls.Add(this.labelControl16);
            this.tabPageSettlement.Controls.Add(this.chIsEPOSConnected);
            this.tabPageSettlement.Controls.Add(this.tbEPOSReaderId);
            this.tabPageSettlement.Controls.Add(this.minus_button);
            this.tabPageSettlement.Controls.Add(this.button_print);
            this.tabPageSettlement.Controls.Add(this.b_settlement_physical);
            this.tabPageSettlement.Location = new System.Drawing.Point(4, 25);
            this.tabPageSettlement.Name = "tabPageSettlement";
            this.tabPageSettlement.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettlement.Size = new System.Drawing.Size(525, 199);
            this.tabPageSettlement.TabIndex = 2;
            this.tabPageSettlement.Text = "КАБИНЕТ тохиргоо";
            this.tabPageSettlement.UseVisualStyleBackColor = true;
            // 
            // labelControl20
            // 
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl20.Location = new System.Drawing.Point(241, 84);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(146, 26);
            this.labelControl20.TabIndex = 210;
            this.labelControl20.Text = "КАБИНЕТ тайлан хэвлэхэд зөвхөн стикерр хэвлэнэ.";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(59, 89);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(64, 13);
            this.labelControl16.TabIndex = 209;
            this.labelControl16.Text = "Үнэний урсгал";
            // 
            // chIsEPOSConnected
            // 
            this.chIsEPOSConnected.Location = new System.Drawing.Point(77, 36);
            this.chIsEPOSConnected.Name = "chIsEPOSConnected";
            this.chIsEPOSConnected.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsEPOSConnected.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsEPOSConnected.Properties.Caption = "КАБИНЕТ-оос GYPБОС дүнгүүдийг татаж авч тайлан хэвлэхийг зөвшөөрнө";
            this.chIsEPOSConnected.Size = new System.Drawing.Size(253, 19);
            this.chIsEPOSConnected.TabIndex = 3;
            this.chIsEPOSConnected.CheckedChanged += new System.EventHandler(this.CheckEdit_EPOSConnected_CheckedChanged);
            // 
            // tbEPOSReaderId
            // 
            this.tbEPOSReaderId.Location = new System.Drawing.Point(131, 86);
            this.tbEPOSReaderId.Name = "tbEPOSReaderId";
            this.tbEPOSReaderId.Properties.ReadOnly = true;
            this.tbEPOSReaderId.Size = new System.Drawing.Size(106, 20);
            this.tbEPOSReaderId.TabIndex = 4;
            // 
            // minus_button
            // 
            this.minus_button.Location = new System.Drawing.Point(131, 57);
            this.minus_button.Name = "minus_button";
            this.minus_button.Size = new System.Drawing.Size(106, 23);
            this.minus_button.TabIndex = 0;
            this.minus_button.Text = "Тохиргоо";
            this.minus_button.Click += new System.EventHandler(this.minus_button_Click);
            // 
            // button_print
            // 
            this.button_print.Location = new System.Drawing.Point(131, 141);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(106, 23);
            this.button_print.TabIndex = 2;
            this.button_print.Text = "Дүгнэх /хэвлэх/";
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // b_settlement_physical
            // 
            this.b_settlement_physical.Location = new System.Drawing.Point(131, 112);
            this.b_settlement_physical.Name = "b_settlement_physical";
            this.b_settlement_physical.Size = new System.Drawing.Size(106, 23);
            this.b_settlement_physical.TabIndex = 1;
            this.b_settlement_physical.Text = "Дүгнэх /дэлгэц/";
            this.b_settlement_physical.Click += new System.EventHandler(this.b_settlement_physical_Click);
            // 
            // tabPageWallet
            // 
            this.tabPageWallet.Controls.Add(this.bt_settlement_digipay);
            this.tabPageWallet.Controls.Add(this.ce_is_display_wallet);
            this.tabPageWallet.Controls.Add(this.bt_minus_wallet);
            this.tabPageWallet.Location = new System.Drawing.Point(4, 25);
            this.tabPageWallet.Name = "tabPageWallet";
            this.tabPageWallet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallet.Size = new System.Drawing.Size(525, 199);
            this.tabPageWallet.TabIndex = 3;
            this.tabPageWallet.Text = "ДЖИПОЙ тохиргоо";
            this.tabPageWallet.UseVisualStyleBackColor = true;
            // 
            // bt_settlement_digipay
            // 
            this.bt_settlement_digipay.Location = new System.Drawing.Point(133, 62);
            this.bt_settlement_digipay.Name = "bt_settlement_digipay";
            this.bt_settlement_digipay.Size = new System.Drawing.Size(135, 23);
            this.bt_settlement_digipay.TabIndex = 6;
            this.bt_settlement_digipay.Text = "Түүх";
            this.bt_settlement_digipay.Click += new System.EventHandler(this.bt_settlement_digipay_Click);
            // 
            // ce_is_display_wallet
            // 
            this.ce_is_display_wallet.Location = new System.Drawing.Point(133, 29);
            this.ce_is_display_wallet.Name = "ce_is_display_wallet";
            this.ce_is_display_wallet.Properties.Appearance.Options.UseTextOptions = true;
            this.ce_is_display_wallet.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ce_is_display_wallet.Properties.Caption = "ДЖИПОЙ хэтэвчний узнавчыг зөвшөөрөх";
            this.ce_is_display_wallet.Properties.ReadOnly = true;
            this.ce_is_display_wallet.Size = new System.Drawing.Size(253, 19);
            this.ce_is_display_wallet.TabIndex = 5;
            this.ce_is_display_wallet.CheckedChanged += new System.EventHandler(this.ce_is_display_wallet_CheckedChanged);
            // 
            // bt_minus_wallet
            // 
            this.bt_minus_wallet.Location = new System.Drawing.Point(133, 34);
            this.bt_minus_wallet.Name = "bt_minus_wallet";
            this.bt_minus_wallet.Size = new System.Drawing.Size(135, 23);
            this.bt_minus_wallet.TabIndex = 4;
            this.bt_minus_wallet.Text = "Дүгнэлт хийх";
            this.bt_minus_wallet.Click += new System.EventHandler(this.bt_minus_wallet_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chIsPrintRUA);
            this.tabPage1.Controls.Add(this.tbVATServerId);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.chIsD_B);
            this.tabPage1.Controls.Add(this.chIsTransaction);
            this.tabPage1.Controls.Add(this.b_update_vatserver_information);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(525, 199);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "ХХОАТ тохиргоо";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chIsPrintRUA
            // 
            this.chIsPrintRUA.Enabled = false;
            this.chIsPrintRUA.Location = new System.Drawing.Point(45, 77);
            this.chIsPrintRUA.Name = "chIsPrintRUA";
            this.chIsPrintRUA.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsPrintRUA.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsPrintRUA.Properties.Caption = "Нөхөн төлбөр хийгдсэн мөрийг тусдаа мөрөөр дүгнэн баримт хэвлэхийг зөвшөөрөх";
            this.chIsPrintRUA.Size = new System.Drawing.Size(475, 42);
            this.chIsPrintRUA.TabIndex = 203;
            // 
            // tbVATServerId
            // 
            this.tbVATServerId.AutoSize = true;
            this.tbVATServerId.Location = new System.Drawing.Point(282, 20);
            this.tbVATServerId.Name = "tbVATServerId";
            this.tbVATServerId.Size = new System.Drawing.Size(17, 13);
            this.tbVATServerId.TabIndex = 202;
            this.tbVATServerId.Text = "...";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 13);
            this.label1.TabIndex = 201;
            this.label1.Text = "ХХОАТ тооцоолуулах ID дугаар /VAT-Serv.mn/:";
            // 
            // chIsD_B
            // 
            this.chIsD_B.Location = new System.Drawing.Point(62, 156);
            this.chIsD_B.Name = "chIsD_B";
            this.chIsD_B.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsD_B.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsD_B.Properties.Caption = "Дебит, Кредит мөрийг баримтлахгүй, тусад нь мөрөөр хэвлэхийг зөвшөөрөх";
            this.chIsD_B.Size = new System.Drawing.Size(427, 30);
            this.chIsD_B.TabIndex = 199;
            // 
            // chIsTransaction
            // 
            this.chIsTransaction.Enabled = false;
            this.chIsTransaction.Location = new System.Drawing.Point(42, 124);
            this.chIsTransaction.Name = "chIsTransaction";
            this.chIsTransaction.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsTransaction.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsTransaction.Properties.Caption = "Гүйлгээний утгаас болон бусад мэдээллээс хамаарч ХХОАТ-н тооцооны дүнг өөрчлөхийг" +
    " 0%, 5%, байхгүй гэсэн төрлүүдтэйгээр мөрөөр зөвшөөрөх";
            this.chIsTransaction.Size = new System.Drawing.Size(475, 30);
            this.chIsTransaction.TabIndex = 200;
            // 
            // b_update_vatserver_information
            // 
            this.b_update_vatserver_information.Location = new System.Drawing.Point(45, 53);
            this.b_update_vatserver_information.Name = "b_update_vatserver_information";
            this.b_update_vatserver_information.Size = new System.Drawing.Size(239, 23);
            this.b_update_vatserver_information.TabIndex = 1;
            this.b_update_vatserver_information.Text = "ХХОАТ -н бүх мэдээллийг дахин тохируулах";
            this.b_update_vatserver_information.Click += new System.EventHandler(this.b_update_vatserver_information_Click);
            // 
            // PMain
            // 
            this.AcceptButton = this.OK_Button;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(533, 269);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Тохиргоо";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PSettings_FormClosed);
            this.Load += new System.EventHandler(this.PSettings_Load);
            this.Shown += new System.EventHandler(this.tbPSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinterPaperWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsPrintBarimt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsStopQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarimtMarginLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarimtMarginRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarimtPrintCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsShortBarimt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrinterName.Properties)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageRegisterSetting.ResumeLayout(false);
            this.tabPageRegisterSetting.PerformLayout();
            this.tabPageSettlement.ResumeLayout(false);
            this.tabPageSettlement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chIsEPOSConnected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEPOSReaderId.Properties)).EndInit();
            this.tabPageWallet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ce_is_display_wallet.Properties)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chIsPrintRUA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsD_B.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsTransaction.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.SimpleButton OK_Button;
        private DevExpress.XtraEditors.SimpleButton Cancel_Button;
        DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.CheckEdit chIsPrintBarimt;
        public DevExpress.XtraEditors.CheckEdit chIsStopQty;
        DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.CalcEdit tbBarimtMarginLeft;
        public DevExpress.XtraEditors.CalcEdit tbBarimtMarginRight;
        DevExpress.XtraEditors.LabelControl labelControl6;
        DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.CheckEdit chIsShortBarimt;
        public DevExpress.XtraEditors.ComboBoxEdit cbPrinterPaperWidth;
        public DevExpress.XtraEditors.CalcEdit tbBarimtPrintCount;
        DevExpress.XtraEditors.LabelControl labelControl12;
        DevExpress.XtraEditors.TextEdit tbPrinterName;
        DevExpress.XtraEditors.LabelControl labelControl13;
        DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageRegisterSetting;
        private System.Windows.Forms.TabPage tabPage1;
        private DevExpress.XtraEditors.SimpleButton b_update_vatserver_information;
        private DevExpress.XtraEditors.CheckEdit chIsD_B;
        private System.Windows.Forms.Label tbVATServerId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageSettlement;
        private DevExpress.XtraEditors.CheckEdit chIsTransaction;
        private DevExpress.XtraEditors.SimpleButton minus_button;
        private DevExpress.XtraEditors.CheckEdit chIsEPOSConnected;
        private DevExpress.XtraEditors.TextEdit tbEPOSReaderId;
        private DevExpress.XtraEditors.SimpleButton button_print;
        private DevExpress.XtraEditors.SimpleButton b_settlement_physical;
        private DevExpress.XtraEditors.CheckEdit chIsPrintRUA;
        private System.Windows.Forms.TabPage tabPageWallet;
        private DevExpress.XtraEditors.SimpleButton bt_settlement_digipay;
        private DevExpress.XtraEditors.CheckEdit ce_is_display_wallet;
        private DevExpress.XtraEditors.SimpleButton bt_minus_wallet;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl label16;
    }
}
