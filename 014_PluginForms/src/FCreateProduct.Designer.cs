namespace PluginForms
{
    partial class FCreateProduct
    {
        /// <summary>
        /// Required designer variable.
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
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbTransferPrice = new DevExpress.XtraEditors.CalcEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblJournal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbBarCode = new DevExpress.XtraEditors.TextEdit();
            this.btnGroupEdit = new PluginInterface._btnEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lupGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.tbGroupNum = new DevExpress.XtraEditors.TextEdit();
            this.btnMergerConfirmationDocument = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbRemark = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tbSeriesNumber = new DevExpress.XtraEditors.TextEdit();
            this.dtpImportedDate = new DevExpress.XtraEditors.DateEdit();
            this.lblImportedDate = new DevExpress.XtraEditors.LabelControl();
            this.lblSeriesNumber = new DevExpress.XtraEditors.LabelControl();
            this.tbQuantityPerUnit = new DevExpress.XtraEditors.CalcEdit();
            this.rbTransferPriceVAT = new System.Windows.Forms.RadioButton();
            this.btnAddProduct = new DevExpress.XtraEditors.SimpleButton();
            this.rbTransferPriceNoVAT = new System.Windows.Forms.RadioButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.tbServerProductID = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.lupUnit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.lupDistinationWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.chbIsWholeSaler = new DevExpress.XtraEditors.CheckEdit();
            this.hintUpdateConfirmationDocument = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTransferPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lupGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeriesNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpImportedDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpImportedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityPerUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerProductID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lupUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lupDistinationWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsWholeSaler.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 434);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(478, 45);
            this.panelControl1.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Болих";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(278, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&Хадгалах";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(129, 67);
            this.tbName.Name = "tbProductName";
            this.tbName.Size = new System.Drawing.Size(232, 20);
            this.tbName.TabIndex = 2;
            this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProductName_KeyDown);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(55, 70);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(68, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Барааны нэр:";
            // 
            // tbTransferPrice
            // 
            this.tbTransferPrice.Location = new System.Drawing.Point(129, 238);
            this.tbTransferPrice.Name = "tbTransferPrice";
            this.tbTransferPrice.Properties.DisplayFormat.FormatString = "n2";
            this.tbTransferPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbTransferPrice.Properties.EditFormat.FormatString = "n2";
            this.tbTransferPrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbTransferPrice.Properties.Mask.EditMask = "n2";
            this.tbTransferPrice.Properties.NullText = "0.00";
            this.tbTransferPrice.Size = new System.Drawing.Size(87, 20);
            this.tbTransferPrice.TabIndex = 8;
            this.tbTransferPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTransferPrice_KeyDown);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(107, 241);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(16, 13);
            this.lblNote.TabIndex = 13;
            this.lblNote.Text = "/нэг/";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(129, 89);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(269, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "* НӨАТ-тай үнэ оруулсан тохиолдолд 2 оронтой байна.";
            // 
            // lblJournal
            // 
            this.lblJournal.Location = new System.Drawing.Point(65, 26);
            this.lblJournal.Name = "lblJournal";
            this.lblJournal.Size = new System.Drawing.Size(55, 13);
            this.lblJournal.TabIndex = 19;
            this.lblJournal.Text = "Каталог №:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(82, 111);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 13);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "Бар код:";
            // 
            // tbBarCode
            // 
            this.tbBarCode.Location = new System.Drawing.Point(129, 108);
            this.tbBarCode.Name = "tbBarCode";
            this.tbBarCode.Size = new System.Drawing.Size(335, 20);
            this.tbBarCode.TabIndex = 3;
            this.tbBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBarCode_KeyDown);
            this.tbBarCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarCode_KeyPress);
            // 
            // btnGroupEdit
            // 
            this.btnGroupEdit._choosed_id = -1;
            this.btnGroupEdit._moduleName = "";
            this.btnGroupEdit._sSQL = "";
            this.btnGroupEdit._sViewValue = "";
            this.btnGroupEdit._user_id = -1;
            this.btnGroupEdit.IsForBarcode = false;
            this.btnGroupEdit.Location = new System.Drawing.Point(129, 216);
            this.btnGroupEdit.Name = "btnGroupEdit";
            this.btnGroupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.btnGroupEdit.Properties.NullText = "";
            this.btnGroupEdit.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.btnGroupEdit.Properties.ShowHeader = false;
            this.btnGroupEdit.Size = new System.Drawing.Size(87, 20);
            this.btnGroupEdit.TabIndex = 7;
            this.btnGroupEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnEditMember_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(46, 219);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 13);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "Хөнгөлөлтийн %:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(49, 48);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(74, 13);
            this.labelControl8.TabIndex = 47;
            this.labelControl8.Text = "Барааны төрөл:";
            // 
            // lupGroup
            // 
            this.lupGroup.Location = new System.Drawing.Point(129, 23);
            this.lupGroup.Name = "lupGroup";
            this.lupGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lupGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 150, "Төрөл")});
            this.lupGroup.Properties.DisplayMember = "NAME";
            this.lupGroup.Properties.NullText = "";
            this.lupGroup.Properties.PopupWidth = 300;
            this.lupGroup.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.lupGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lupGroup.Properties.ValueMember = "ID";
            this.lupGroup.Size = new System.Drawing.Size(337, 20);
            this.lupGroup.TabIndex = 0;
            this.lupGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lupGroup_ButtonClick);
            this.lupGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lupGroup_KeyDown);
            // 
            // tbGroupNum
            // 
            this.tbGroupNum.Location = new System.Drawing.Point(129, 45);
            this.tbGroupNum.Name = "tbGroupNum";
            this.tbGroupNum.Size = new System.Drawing.Size(143, 20);
            this.tbGroupNum.TabIndex = 1;
            this.tbGroupNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbGroupNum_KeyDown);
            this.tbGroupNum.Leave += new System.EventHandler(this.tbGroupNum_Leave);
            // 
            // btnMergerConfirmationDocument
            // 
            this.btnMergerConfirmationDocument.Location = new System.Drawing.Point(274, 44);
            this.btnMergerConfirmationDocument.Name = "btnMergerConfirmationDocument";
            this.btnMergerConfirmationDocument.Size = new System.Drawing.Size(24, 21);
            this.btnMergerConfirmationDocument.TabIndex = 48;
            this.btnMergerConfirmationDocument.Text = "...";
            this.btnMergerConfirmationDocument.Click += new System.EventHandler(this.btnMergerConfirmationDocument_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(65, 353);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(58, 13);
            this.labelControl9.TabIndex = 80;
            this.labelControl9.Text = "Нэмэлт тайлбар:";
            // 
            // tbRemark
            // 
            this.tbRemark.Location = new System.Drawing.Point(129, 351);
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.Size = new System.Drawing.Size(335, 39);
            this.tbRemark.TabIndex = 14;
            this.tbRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbRemark_KeyDown);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(43, 153);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(80, 13);
            this.labelControl13.TabIndex = 82;
            this.labelControl13.Text = "Сериал дугаар:";
            // 
            // tbSeriesNumber
            // 
            this.tbSeriesNumber.Location = new System.Drawing.Point(129, 150);
            this.tbSeriesNumber.Name = "tbSeriesNumber";
            this.tbSeriesNumber.Size = new System.Drawing.Size(143, 20);
            this.tbSeriesNumber.TabIndex = 4;
            this.tbSeriesNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSeriesNumber_KeyDown);
            // 
            // dtpImportedDate
            // 
            this.dtpImportedDate.EditValue = null;
            this.dtpImportedDate.Location = new System.Drawing.Point(129, 172);
            this.dtpImportedDate.Name = "dtpImportedDate";
            this.dtpImportedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpImportedDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpImportedDate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dtpImportedDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpImportedDate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dtpImportedDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpImportedDate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dtpImportedDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpImportedDate.Size = new System.Drawing.Size(143, 20);
            this.dtpImportedDate.TabIndex = 5;
            this.dtpImportedDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpImportedDate_KeyDown);
            // 
            // lblImportedDate
            // 
            this.lblImportedDate.Location = new System.Drawing.Point(38, 175);
            this.lblImportedDate.Name = "lblImportedDate";
            this.lblImportedDate.Size = new System.Drawing.Size(85, 13);
            this.lblImportedDate.TabIndex = 84;
            this.lblImportedDate.Text = "Ирсэн огноо (*):";
            // 
            // lblSeriesNumber
            // 
            this.lblSeriesNumber.Location = new System.Drawing.Point(51, 197);
            this.lblSeriesNumber.Name = "lblSeriesNumber";
            this.lblSeriesNumber.Size = new System.Drawing.Size(72, 13);
            this.lblSeriesNumber.TabIndex = 86;
            this.lblSeriesNumber.Text = "Нэг дэх тоо*:";
            // 
            // tbQuantityPerUnit
            // 
            this.tbQuantityPerUnit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbQuantityPerUnit.Location = new System.Drawing.Point(129, 194);
            this.tbQuantityPerUnit.Name = "tbQuantityPerUnit";
            this.tbQuantityPerUnit.Properties.DisplayFormat.FormatString = "n2";
            this.tbQuantityPerUnit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbQuantityPerUnit.Properties.EditFormat.FormatString = "n2";
            this.tbQuantityPerUnit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbQuantityPerUnit.Properties.Mask.EditMask = "n2";
            this.tbQuantityPerUnit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.tbQuantityPerUnit.Properties.NullText = "0.00";
            this.tbQuantityPerUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbQuantityPerUnit.Size = new System.Drawing.Size(87, 20);
            this.tbQuantityPerUnit.TabIndex = 6;
            this.tbQuantityPerUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbQuantityPerUnit_KeyDown);
            // 
            // rbTransferPriceVAT
            // 
            this.rbTransferPriceVAT.AutoSize = true;
            this.rbTransferPriceVAT.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.rbTransferPriceVAT.Location = new System.Drawing.Point(65, 262);
            this.rbTransferPriceVAT.Name = "rbTransferPriceVAT";
            this.rbTransferPriceVAT.Size = new System.Drawing.Size(153, 18);
            this.rbTransferPriceVAT.TabIndex = 9;
            this.rbTransferPriceVAT.TabStop = true;
            this.rbTransferPriceVAT.Text = "НӨАТ-Тай үнэ оруулсан";
            this.rbTransferPriceVAT.UseVisualStyleBackColor = true;
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.Location = new System.Drawing.Point(367, 259);
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Size = new System.Drawing.Size(24, 23);
            this.btnAddProduct.TabIndex = 91;
            this.btnAddProduct.Text = "<<";
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // rbTransferPriceNoVAT
            // 
            this.rbTransferPriceNoVAT.AutoSize = true;
            this.rbTransferPriceNoVAT.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.rbTransferPriceNoVAT.Location = new System.Drawing.Point(225, 262);
            this.rbTransferPriceNoVAT.Name = "rbTransferPriceNoVAT";
            this.rbTransferPriceNoVAT.Size = new System.Drawing.Size(138, 18);
            this.rbTransferPriceNoVAT.TabIndex = 10;
            this.rbTransferPriceNoVAT.TabStop = true;
            this.rbTransferPriceNoVAT.Text = "НӨАТ-гүй үнэ оруулсан";
            this.rbTransferPriceNoVAT.UseVisualStyleBackColor = true;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(15, 288);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(108, 13);
            this.labelControl18.TabIndex = 90;
            this.labelControl18.Text = "Нэгжийн талбарын үнэ:";
            // 
            // tbServerProductID
            // 
            this.tbServerProductID.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbServerProductID.Location = new System.Drawing.Point(129, 285);
            this.tbServerProductID.Name = "tbServerProductID";
            this.tbServerProductID.Properties.DisplayFormat.FormatString = "n2";
            this.tbServerProductID.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbServerProductID.Properties.EditFormat.FormatString = "n2";
            this.tbServerProductID.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbServerProductID.Properties.Mask.EditMask = "n2";
            this.tbServerProductID.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.tbServerProductID.Properties.NullText = "0.00";
            this.tbServerProductID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbServerProductID.Size = new System.Drawing.Size(87, 20);
            this.tbServerProductID.TabIndex = 11;
            this.tbServerProductID.Visible = false;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(52, 332);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(71, 13);
            this.labelControl19.TabIndex = 93;
            this.labelControl19.Text = "Хэмжих нэгж:";
            // 
            // lupUnit
            // 
            this.lupUnit.Location = new System.Drawing.Point(129, 329);
            this.lupUnit.Name = "lupUnit";
            this.lupUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lupUnit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 150, "Нэр"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UNIT_NAME", 150, "Үсгэн код")});
            this.lupUnit.Properties.DisplayMember = "NAME";
            this.lupUnit.Properties.NullText = "";
            this.lupUnit.Properties.PopupWidth = 300;
            this.lupUnit.Properties.ValueMember = "ID";
            this.lupUnit.Size = new System.Drawing.Size(198, 20);
            this.lupUnit.TabIndex = 13;
            this.lupUnit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lupUnit_ButtonClick);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(80, 310);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 95;
            this.labelControl20.Text = "Нийлүүлэгч:";
            // 
            // lupDistinationWarehouse
            // 
            this.lupDistinationWarehouse.Location = new System.Drawing.Point(129, 307);
            this.lupDistinationWarehouse.Name = "lupDistinationWarehouse";
            this.lupDistinationWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lupDistinationWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WAREHOUSE_NAME", 200, "Агуулах"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UNIT_NAME", 150, "Үсгэн код")});
            this.lupDistinationWarehouse.Properties.DisplayMember = "WAREHOUSE_NAME";
            this.lupDistinationWarehouse.Properties.NullText = "";
            this.lupDistinationWarehouse.Properties.PopupWidth = 350;
            this.lupDistinationWarehouse.Properties.ValueMember = "ID";
            this.lupDistinationWarehouse.Size = new System.Drawing.Size(198, 20);
            this.lupDistinationWarehouse.TabIndex = 12;
            this.lupDistinationWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lupDistinationWarehouse_ButtonClick);
            // 
            // chbIsWholeSaler
            // 
            this.chbIsWholeSaler.EditValue = true;
            this.chbIsWholeSaler.Location = new System.Drawing.Point(112, 394);
            this.chbIsWholeSaler.Name = "chbIsWholeSaler";
            this.chbIsWholeSaler.Properties.Appearance.Options.UseTextOptions = true;
            this.chbIsWholeSaler.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chbIsWholeSaler.Properties.Caption = "Энэ бараа нь оношилгооны хэрэгсэл (ЭМЗ-ийн харьяа бараа БИШ).";
            this.chbIsWholeSaler.Size = new System.Drawing.Size(354, 19);
            this.chbIsWholeSaler.TabIndex = 96;
            this.chbIsWholeSaler.Visible = false;
            // 
            // hintUpdateConfirmationDocument
            // 
            this.hintUpdateConfirmationDocument.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.hintUpdateConfirmationDocument.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.hintUpdateConfirmationDocument.Appearance.Options.UseBackColor = true;
            this.hintUpdateConfirmationDocument.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.hintUpdateConfirmationDocument.Location = new System.Drawing.Point(363, 65);
            this.hintUpdateConfirmationDocument.Name = "hintUpdateConfirmationDocument";
            this.hintUpdateConfirmationDocument.Size = new System.Drawing.Size(103, 23);
            this.hintUpdateConfirmationDocument.TabIndex = 97;
            this.hintUpdateConfirmationDocument.Text = "Шинэчлэх боломжтой";
            this.hintUpdateConfirmationDocument.ToolTip = "* Энэхүү үйлдэл агуулахын тоо хэмжээнд нөлөөлөхгүй.";
            this.hintUpdateConfirmationDocument.Click += new System.EventHandler(this.hintUpdateConfirmationDocument_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(130, 131);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(279, 13);
            this.labelControl22.TabIndex = 98;
            this.labelControl22.Text = "* НӨАТ-тай үнэ оруулсан тохиолдолд 2 оронтой байна.";
            // 
            // FCreateProduct
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(478, 479);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.hintUpdateConfirmationDocument);
            this.Controls.Add(this.chbIsWholeSaler);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.lupDistinationWarehouse);
            this.Controls.Add(this.lupUnit);
            this.Controls.Add(this.rbTransferPriceNoVAT);
            this.Controls.Add(this.btnAddProduct);
            this.Controls.Add(this.rbTransferPriceVAT);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.tbServerProductID);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.tbQuantityPerUnit);
            this.Controls.Add(this.lblSeriesNumber);
            this.Controls.Add(this.lblImportedDate);
            this.Controls.Add(this.dtpImportedDate);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.tbSeriesNumber);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.tbRemark);
            this.Controls.Add(this.btnMergerConfirmationDocument);
            this.Controls.Add(this.tbGroupNum);
            this.Controls.Add(this.lupGroup);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.btnGroupEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbBarCode);
            this.Controls.Add(this.lblJournal);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.tbTransferPrice);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FCreateProduct";
            this.ShowIcon = false;
            this.Text = "Бараа материал үүсгэх";
            this.Load += new System.EventHandler(this.FCreateProduct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTransferPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lupGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeriesNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpImportedDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpImportedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityPerUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerProductID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lupUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lupDistinationWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsWholeSaler.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CalcEdit tbTransferPrice;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblJournal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PluginInterface._btnEdit btnGroupEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit lupGroup;
        private DevExpress.XtraEditors.SimpleButton btnMergerConfirmationDocument;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.MemoEdit tbRemark;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        public DevExpress.XtraEditors.TextEdit tbSeriesNumber;
        private DevExpress.XtraEditors.DateEdit dtpImportedDate;
        private DevExpress.XtraEditors.LabelControl lblImportedDate;
        private DevExpress.XtraEditors.LabelControl lblSeriesNumber;
        private DevExpress.XtraEditors.CalcEdit tbQuantityPerUnit;
        private System.Windows.Forms.RadioButton rbTransferPriceVAT;
        private DevExpress.XtraEditors.SimpleButton btnAddProduct;
        private System.Windows.Forms.RadioButton rbTransferPriceNoVAT;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LookUpEdit lupUnit;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LookUpEdit lupDistinationWarehouse;
        private DevExpress.XtraEditors.CheckEdit chbIsWholeSaler;
        private DevExpress.XtraEditors.SimpleButton hintUpdateConfirmationDocument;
        public DevExpress.XtraEditors.TextEdit tbBarCode;
        public DevExpress.XtraEditors.TextEdit tbName;
        public DevExpress.XtraEditors.TextEdit tbGroupNum;
        private DevExpress.XtraEditors.CalcEdit tbServerProductID;
        private DevExpress.XtraEditors.LabelControl labelControl22;
    }
}
