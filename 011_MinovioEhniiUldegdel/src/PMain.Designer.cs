namespace Minovio_EhniiUldegdel
{
    partial class PMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colDrugFormType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryItemComboBox_code = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colDrugName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryItemComboBox_drugname = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryItemComboBox_name = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit_price = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit_quantity = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colEnergiin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDun = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit_dun = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colUnit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryItemComboBox_unit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colCategory = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryItem_category = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colCompany = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOnFrom = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOnExpire = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colSuljee = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit_suljee = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colDateLotNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNormativ = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit_normativ = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colLastYearPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit_last_year = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colInfo2Dun = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInfoDun = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFactPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTolbor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colErrorMsgBagc = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colErrorMsg = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.btnOpenExcelReader = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bandMain = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandDrug = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandDetail = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandNormativ = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandSum = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandHidden1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandHidden2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandMessage = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_drugname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_dun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItem_category)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_suljee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_normativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_last_year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnAdd);
            this.panelControl1.Controls.Add(this.btnHelp);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.btnDelete);
            this.panelControl1.Controls.Add(this.btnCreate);
            this.panelControl1.Controls.Add(this.btnConfirm);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 433);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1005, 41);
            this.panelControl1.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.BackColor = System.Drawing.Color.White;
            this.btnAdd.Appearance.Options.UseBackColor = true;
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnAdd.Location = new System.Drawing.Point(12, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(206, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "Жагсаалтаас нэмэх";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Appearance.BackColor = System.Drawing.Color.White;
            this.btnHelp.Appearance.Options.UseBackColor = true;
            this.btnHelp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnHelp.Location = new System.Drawing.Point(707, 10);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(112, 23);
            this.btnHelp.TabIndex = 13;
            this.btnHelp.Text = "Тусламж";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Appearance.BackColor = System.Drawing.Color.White;
            this.btnPrint.Appearance.Options.UseBackColor = true;
            this.btnPrint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnPrint.Location = new System.Drawing.Point(825, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 23);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "Хэвлэх";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(383, 16);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(50, 13);
            this.labelControl15.TabIndex = 3;
            this.labelControl15.Text = "Баталгаажуулна уу";
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.BackColor = System.Drawing.Color.White;
            this.btnDelete.Appearance.Options.UseBackColor = true;
            this.btnDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnDelete.Location = new System.Drawing.Point(254, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "-";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Appearance.BackColor = System.Drawing.Color.White;
            this.btnCreate.Appearance.Options.UseBackColor = true;
            this.btnCreate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnCreate.Location = new System.Drawing.Point(224, 10);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(24, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "+";
            this.btnCreate.Click += new System.EventHandler(this.btn_create_button);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.BackColor = System.Drawing.Color.White;
            this.btnConfirm.Appearance.Options.UseBackColor = true;
            this.btnConfirm.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnConfirm.Location = new System.Drawing.Point(284, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(93, 23);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "&Төсөл үүсгэх";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.BackColor = System.Drawing.Color.White;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(918, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Хаах";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 41);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit_price,
            this.repositoryItemCalcEdit_quantity,
            this.repositoryItemCalcEdit_dun,
            this.RepositoryItemComboBox_name,
            this.RepositoryItemComboBox_drugname,
            this.RepositoryItemComboBox1,
            this.RepositoryItemComboBox_unit,
            this.repositoryItemCalcEdit_suljee,
            this.RepositoryItemComboBox_code,
            this.repositoryItemDateEdit1,
            this.repositoryItemCalcEdit_normativ,
            this.repositoryItemCalcEdit_last_year,
            this.repositoryItemCalcEdit1,
            this.RepositoryItem_category});
            this.gridControl1.Size = new System.Drawing.Size(1005, 392);
            this.gridControl1.TabIndex = 13;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandMain,
            this.bandSum,
            this.bandHidden1,
            this.bandHidden2,
            this.bandMessage});
            this.gridView1.ColumnPanelRowHeight = 50;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDrugFormType,
            this.colCode,
            this.colDrugName,
            this.colName,
            this.colPrice,
            this.colQuantity,
            this.colEnergiin,
            this.colDun,
            this.colUnit,
            this.colCategory,
            this.colCompany,
            this.colOnFrom,
            this.colOnExpire,
            this.colSuljee,
            this.colNumber,
            this.colInfoDun,
            this.colFactPrice,
            this.colTolbor,
            this.colNormativ,
            this.colLastYearPrice,
            this.colInfo2Dun,
            this.colErrorMsgBagc,
            this.colErrorMsg,
            this.colDateLotNo});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.include_unit_only_npp);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnMEmchilgeeReportDet_Updated);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // colDrugFormType
            // 
            this.colDrugFormType.AppearanceHeader.Options.UseTextOptions = true;
            this.colDrugFormType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDrugFormType.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDrugFormType.Caption = "Хэлбэр";
            this.colDrugFormType.ColumnEdit = this.RepositoryItemComboBox1;
            this.colDrugFormType.FieldName = "DrugFormType";
            this.colDrugFormType.Name = "colDrugFormType";
            this.colDrugFormType.Visible = true;
            this.colDrugFormType.Width = 100;
            // 
            // RepositoryItemComboBox1
            // 
            this.RepositoryItemComboBox1.AutoHeight = false;
            this.RepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemComboBox1.Name = "RepositoryItemComboBox1";
            this.RepositoryItemComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colCode
            // 
            this.colCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colCode.Caption = "Код";
            this.colCode.ColumnEdit = this.RepositoryItemComboBox_code;
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.Width = 90;
            // 
            // RepositoryItemComboBox_code
            // 
            this.RepositoryItemComboBox_code.AutoHeight = false;
            this.RepositoryItemComboBox_code.Name = "RepositoryItemComboBox_code";
            this.RepositoryItemComboBox_code.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colDrugName
            // 
            this.colDrugName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDrugName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDrugName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDrugName.Caption = "Баркод";
            this.colDrugName.ColumnEdit = this.RepositoryItemComboBox_drugname;
            this.colDrugName.FieldName = "DrugName";
            this.colDrugName.Name = "colDrugName";
            this.colDrugName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DrugName", "{0}")});
            this.colDrugName.Visible = true;
            this.colDrugName.Width = 120;
            // 
            // RepositoryItemComboBox_drugname
            // 
            this.RepositoryItemComboBox_drugname.AutoComplete = false;
            this.RepositoryItemComboBox_drugname.AutoHeight = false;
            this.RepositoryItemComboBox_drugname.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemComboBox_drugname.Name = "RepositoryItemComboBox_drugname";
            this.RepositoryItemComboBox_drugname.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.RepositoryItemComboBox_drugname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RepositoryItemComboBox_drugname_KeyDown);
            this.RepositoryItemComboBox_drugname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.voidNumbersType);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colName.Caption = "Нэр";
            this.colName.ColumnEdit = this.RepositoryItemComboBox_name;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.Width = 200;
            // 
            // RepositoryItemComboBox_name
            // 
            this.RepositoryItemComboBox_name.AutoComplete = false;
            this.RepositoryItemComboBox_name.AutoHeight = false;
            this.RepositoryItemComboBox_name.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemComboBox_name.Name = "RepositoryItemComboBox_name";
            this.RepositoryItemComboBox_name.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPrice.Caption = "Үнэ";
            this.colPrice.ColumnEdit = this.repositoryItemCalcEdit_price;
            this.colPrice.DisplayFormat.FormatString = "n2";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Price", "{0:n2}")});
            this.colPrice.Visible = true;
            this.colPrice.Width = 80;
            // 
            // repositoryItemCalcEdit_price
            // 
            this.repositoryItemCalcEdit_price.AutoHeight = false;
            this.repositoryItemCalcEdit_price.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_price.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_price.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_price.Mask.EditMask = "n2";
            this.repositoryItemCalcEdit_price.Name = "repositoryItemCalcEdit_price";
            this.repositoryItemCalcEdit_price.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemCalcEdit_price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.calcEditPrice_KeyDown);
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuantity.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colQuantity.Caption = "Тоо хэмжээ";
            this.colQuantity.ColumnEdit = this.repositoryItemCalcEdit_quantity;
            this.colQuantity.DisplayFormat.FormatString = "n2";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.Width = 80;
            // 
            // repositoryItemCalcEdit_quantity
            // 
            this.repositoryItemCalcEdit_quantity.AutoHeight = false;
            this.repositoryItemCalcEdit_quantity.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_quantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_quantity.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_quantity.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_quantity.Mask.EditMask = "n2";
            this.repositoryItemCalcEdit_quantity.Name = "repositoryItemCalcEdit_quantity";
            this.repositoryItemCalcEdit_quantity.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemCalcEdit_quantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.calcEditQuantity_KeyDown);
            // 
            // colEnergiin
            // 
            this.colEnergiin.AppearanceHeader.Options.UseTextOptions = true;
            this.colEnergiin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEnergiin.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colEnergiin.Caption = "Борлуулах үнэ";
            this.colEnergiin.ColumnEdit = this.repositoryItemCalcEdit_quantity;
            this.colEnergiin.DisplayFormat.FormatString = "n2";
            this.colEnergiin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEnergiin.FieldName = "Energiin_negj_une_buh";
            this.colEnergiin.Name = "colEnergiin";
            this.colEnergiin.Visible = true;
            // 
            // colDun
            // 
            this.colDun.AppearanceHeader.Options.UseTextOptions = true;
            this.colDun.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDun.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDun.Caption = "Дүн";
            this.colDun.ColumnEdit = this.repositoryItemCalcEdit_dun;
            this.colDun.DisplayFormat.FormatString = "n2";
            this.colDun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDun.FieldName = "Dun";
            this.colDun.Name = "colDun";
            this.colDun.Visible = true;
            this.colDun.Width = 80;
            // 
            // repositoryItemCalcEdit_dun
            // 
            this.repositoryItemCalcEdit_dun.AutoHeight = false;
            this.repositoryItemCalcEdit_dun.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_dun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_dun.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_dun.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_dun.Mask.EditMask = "n2";
            this.repositoryItemCalcEdit_dun.Name = "repositoryItemCalcEdit_dun";
            this.repositoryItemCalcEdit_dun.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemCalcEdit_dun.KeyDown += new System.Windows.Forms.KeyEventHandler(this.calcEditDun_KeyDown);
            // 
            // colUnit
            // 
            this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnit.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colUnit.Caption = "Нэгж";
            this.colUnit.ColumnEdit = this.RepositoryItemComboBox_unit;
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.Visible = true;
            this.colUnit.Width = 50;
            // 
            // RepositoryItemComboBox_unit
            // 
            this.RepositoryItemComboBox_unit.AutoHeight = false;
            this.RepositoryItemComboBox_unit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemComboBox_unit.Name = "RepositoryItemComboBox_unit";
            this.RepositoryItemComboBox_unit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colCategory
            // 
            this.colCategory.AppearanceHeader.Options.UseTextOptions = true;
            this.colCategory.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCategory.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colCategory.Caption = "Ангилал";
            this.colCategory.ColumnEdit = this.RepositoryItem_category;
            this.colCategory.FieldName = "potoloh_ner";
            this.colCategory.Name = "colCategory";
            this.colCategory.Visible = true;
            this.colCategory.Width = 100;
            // 
            // RepositoryItem_category
            // 
            this.RepositoryItem_category.AutoHeight = false;
            this.RepositoryItem_category.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItem_category.Name = "RepositoryItem_category";
            this.RepositoryItem_category.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colCompany
            // 
            this.colCompany.AppearanceHeader.Options.UseTextOptions = true;
            this.colCompany.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCompany.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colCompany.Caption = "Үйлдвэрлэгч";
            this.colCompany.FieldName = "Company";
            this.colCompany.Name = "colCompany";
            this.colCompany.Visible = true;
            this.colCompany.Width = 100;
            // 
            // colOnFrom
            // 
            this.colOnFrom.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOnFrom.AppearanceCell.Options.UseBackColor = true;
            this.colOnFrom.AppearanceHeader.Options.UseTextOptions = true;
            this.colOnFrom.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOnFrom.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOnFrom.Caption = "Үйлдвэрлэсэн огноо";
            this.colOnFrom.FieldName = "OnFrom";
            this.colOnFrom.Name = "colOnFrom";
            this.colOnFrom.Visible = true;
            this.colOnFrom.Width = 100;
            // 
            // colOnExpire
            // 
            this.colOnExpire.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOnExpire.AppearanceCell.Options.UseBackColor = true;
            this.colOnExpire.AppearanceHeader.Options.UseTextOptions = true;
            this.colOnExpire.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOnExpire.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOnExpire.Caption = "Дуусах огноо";
            this.colOnExpire.ColumnEdit = this.repositoryItemDateEdit1;
            this.colOnExpire.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colOnExpire.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOnExpire.FieldName = "OnExpire";
            this.colOnExpire.Name = "colOnExpire";
            this.colOnExpire.Visible = true;
            this.colOnExpire.Width = 85;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
            this.repositoryItemDateEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // colSuljee
            // 
            this.colSuljee.AppearanceHeader.Options.UseTextOptions = true;
            this.colSuljee.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSuljee.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colSuljee.Caption = "Нэгж багтаамж";
            this.colSuljee.ColumnEdit = this.repositoryItemCalcEdit_suljee;
            this.colSuljee.DisplayFormat.FormatString = "n0";
            this.colSuljee.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSuljee.FieldName = "suljee_negj_hemjee";
            this.colSuljee.Name = "colSuljee";
            this.colSuljee.Visible = true;
            // 
            // repositoryItemCalcEdit_suljee
            // 
            this.repositoryItemCalcEdit_suljee.AutoHeight = false;
            this.repositoryItemCalcEdit_suljee.DisplayFormat.FormatString = "n0";
            this.repositoryItemCalcEdit_suljee.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_suljee.EditFormat.FormatString = "n0";
            this.repositoryItemCalcEdit_suljee.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_suljee.Mask.EditMask = "n0";
            this.repositoryItemCalcEdit_suljee.Name = "repositoryItemCalcEdit_suljee";
            this.repositoryItemCalcEdit_suljee.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemCalcEdit_suljee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.calcEditSuljee_KeyDown);
            // 
            // colDateLotNo
            // 
            this.colDateLotNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateLotNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateLotNo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDateLotNo.Caption = "Цуврал";
            this.colDateLotNo.FieldName = "DateLotNo";
            this.colDateLotNo.Name = "colDateLotNo";
            this.colDateLotNo.Visible = true;
            this.colDateLotNo.Width = 80;
            // 
            // colNormativ
            // 
            this.colNormativ.AppearanceHeader.Options.UseTextOptions = true;
            this.colNormativ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNormativ.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colNormativ.Caption = "Норматив";
            this.colNormativ.ColumnEdit = this.repositoryItemCalcEdit_normativ;
            this.colNormativ.DisplayFormat.FormatString = "n2";
            this.colNormativ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNormativ.FieldName = "normativ";
            this.colNormativ.Name = "colNormativ";
            this.colNormativ.Visible = true;
            this.colNormativ.Width = 60;
            // 
            // repositoryItemCalcEdit_normativ
            // 
            this.repositoryItemCalcEdit_normativ.AutoHeight = false;
            this.repositoryItemCalcEdit_normativ.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_normativ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemCalcEdit_normativ.EditFormat.FormatString = "n0";
            this.repositoryItemCalcEdit_normativ.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemCalcEdit_normativ.Mask.EditMask = "n0";
            this.repositoryItemCalcEdit_normativ.Name = "repositoryItemCalcEdit_normativ";
            this.repositoryItemCalcEdit_normativ.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // colLastYearPrice
            // 
            this.colLastYearPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastYearPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastYearPrice.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colLastYearPrice.Caption = "Өмнөх үнэ";
            this.colLastYearPrice.ColumnEdit = this.repositoryItemCalcEdit_last_year;
            this.colLastYearPrice.DisplayFormat.FormatString = "n2";
            this.colLastYearPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastYearPrice.FieldName = "last_year_price";
            this.colLastYearPrice.Name = "colLastYearPrice";
            this.colLastYearPrice.Visible = true;
            this.colLastYearPrice.Width = 100;
            // 
            // repositoryItemCalcEdit_last_year
            // 
            this.repositoryItemCalcEdit_last_year.AutoHeight = false;
            this.repositoryItemCalcEdit_last_year.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_last_year.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_last_year.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit_last_year.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit_last_year.Mask.EditMask = "n2";
            this.repositoryItemCalcEdit_last_year.Name = "repositoryItemCalcEdit_last_year";
            this.repositoryItemCalcEdit_last_year.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // colInfo2Dun
            // 
            this.colInfo2Dun.AppearanceHeader.Options.UseTextOptions = true;
            this.colInfo2Dun.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInfo2Dun.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colInfo2Dun.Caption = "Өмнөх дүн";
            this.colInfo2Dun.DisplayFormat.FormatString = "n2";
            this.colInfo2Dun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInfo2Dun.FieldName = "Info2_dun";
            this.colInfo2Dun.Name = "colInfo2Dun";
            this.colInfo2Dun.OptionsColumn.AllowEdit = false;
            this.colInfo2Dun.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Info2_dun", "{0:n2}")});
            this.colInfo2Dun.ToolTip = "Үнэ x Өмнөх үнэ";
            this.colInfo2Dun.Visible = true;
            this.colInfo2Dun.Width = 100;
            // 
            // colInfoDun
            // 
            this.colInfoDun.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colInfoDun.AppearanceCell.Options.UseBackColor = true;
            this.colInfoDun.AppearanceHeader.Options.UseTextOptions = true;
            this.colInfoDun.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInfoDun.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colInfoDun.Caption = "Нийт дүн";
            this.colInfoDun.DisplayFormat.FormatString = "n2";
            this.colInfoDun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInfoDun.FieldName = "Info_dun";
            this.colInfoDun.Name = "colInfoDun";
            this.colInfoDun.OptionsColumn.AllowEdit = false;
            this.colInfoDun.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Info_dun", "{0:n2}")});
            this.colInfoDun.Visible = true;
            this.colInfoDun.Width = 100;
            // 
            // colFactPrice
            // 
            this.colFactPrice.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colFactPrice.AppearanceCell.Options.UseBackColor = true;
            this.colFactPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colFactPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFactPrice.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFactPrice.Caption = "Бодит дүн";
            this.colFactPrice.DisplayFormat.FormatString = "n2";
            this.colFactPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFactPrice.FieldName = "FactPrice";
            this.colFactPrice.Name = "colFactPrice";
            this.colFactPrice.OptionsColumn.AllowEdit = false;
            this.colFactPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FactPrice", "{0:n2}")});
            this.colFactPrice.Visible = true;
            this.colFactPrice.Width = 100;
            // 
            // colTolbor
            // 
            this.colTolbor.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.colTolbor.AppearanceCell.Options.UseBackColor = true;
            this.colTolbor.AppearanceHeader.Options.UseTextOptions = true;
            this.colTolbor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTolbor.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colTolbor.Caption = "Зөрүү";
            this.colTolbor.DisplayFormat.FormatString = "n2";
            this.colTolbor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTolbor.FieldName = "tolbor_butsaaj_usgwal_buusan_uldegdel";
            this.colTolbor.Name = "colTolbor";
            this.colTolbor.OptionsColumn.AllowEdit = false;
            this.colTolbor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "tolbor_butsaaj_usgwal_buusan_uldegdel", "{0:n2}")});
            this.colTolbor.Visible = true;
            this.colTolbor.Width = 100;
            // 
            // colErrorMsgBagc
            // 
            this.colErrorMsgBagc.AppearanceHeader.Options.UseTextOptions = true;
            this.colErrorMsgBagc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorMsgBagc.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colErrorMsgBagc.Caption = "Төлөв";
            this.colErrorMsgBagc.FieldName = "Error_msg_bagc";
            this.colErrorMsgBagc.Name = "colErrorMsgBagc";
            this.colErrorMsgBagc.OptionsColumn.AllowEdit = false;
            this.colErrorMsgBagc.Visible = true;
            this.colErrorMsgBagc.Width = 100;
            // 
            // colErrorMsg
            // 
            this.colErrorMsg.AppearanceHeader.Options.UseTextOptions = true;
            this.colErrorMsg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorMsg.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colErrorMsg.Caption = "Алдаа";
            this.colErrorMsg.FieldName = "Error_msg";
            this.colErrorMsg.Name = "colErrorMsg";
            this.colErrorMsg.OptionsColumn.AllowEdit = false;
            this.colErrorMsg.Visible = true;
            this.colErrorMsg.Width = 100;
            // 
            // colNumber
            // 
            this.colNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colNumber.Caption = "Тун";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.Visible = true;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.Mask.EditMask = "n2";
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            this.repositoryItemCalcEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.checkEdit2);
            this.panelControl2.Controls.Add(this.dateEdit1);
            this.panelControl2.Controls.Add(this.lookUpEdit1);
            this.panelControl2.Controls.Add(this.checkEdit1);
            this.panelControl2.Controls.Add(this.btnOpenExcelReader);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1005, 41);
            this.panelControl2.TabIndex = 14;
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(279, 10);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Шүүлтүүр харуулах";
            this.checkEdit2.Size = new System.Drawing.Size(142, 19);
            this.checkEdit2.TabIndex = 15;
            this.checkEdit2.ToolTip = "Шүүлтүүр харуулах";
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(183, 10);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dateEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dateEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit1.Properties.Mask.EditMask = "\\d{4}-\\d{2}-\\d{2}";
            this.dateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dateEdit1.Size = new System.Drawing.Size(90, 20);
            this.dateEdit1.TabIndex = 14;
            this.dateEdit1.EditValueChanged += new System.EventHandler(this.OnEndDatePotoloh);
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lookUpEdit1.Location = new System.Drawing.Point(668, 10);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 100, "Норматив"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StartDate", "Эхлэх", 80, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OnExpire", "Дуусах", 80, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit1.Properties.DisplayMember = "Name";
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Properties.ValueMember = "ID";
            this.lookUpEdit1.Size = new System.Drawing.Size(159, 20);
            this.lookUpEdit1.TabIndex = 13;
            this.lookUpEdit1.ToolTip = "Норматив";
            this.lookUpEdit1.Visible = false;
            this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit1.Location = new System.Drawing.Point(833, 10);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = string.Empty;
            this.checkEdit1.Size = new System.Drawing.Size(17, 19);
            this.checkEdit1.TabIndex = 12;
            this.checkEdit1.ToolTip = "Норматив";
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // btnOpenExcelReader
            // 
            this.btnOpenExcelReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenExcelReader.Appearance.BackColor = System.Drawing.Color.White;
            this.btnOpenExcelReader.Appearance.Options.UseBackColor = true;
            this.btnOpenExcelReader.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnOpenExcelReader.Location = new System.Drawing.Point(856, 8);
            this.btnOpenExcelReader.Name = "btnOpenExcelReader";
            this.btnOpenExcelReader.Size = new System.Drawing.Size(137, 23);
            this.btnOpenExcelReader.TabIndex = 11;
            this.btnOpenExcelReader.Text = "Excel-ээс унших";
            this.btnOpenExcelReader.Click += new System.EventHandler(this.btn_openexcelform_button);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(161, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Үлдэгдлийн огноо:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Нэмэх";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // bandMain
            // 
            this.bandMain.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.bandMain.AppearanceHeader.Options.UseFont = true;
            this.bandMain.AppearanceHeader.Options.UseTextOptions = true;
            this.bandMain.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandMain.Caption = "Эхний үлдэгдэл";
            this.bandMain.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandDrug,
            this.bandDetail,
            this.bandNormativ});
            this.bandMain.Name = "bandMain";
            this.bandMain.VisibleIndex = 0;
            this.bandMain.Width = 1750;
            // 
            // bandDrug
            // 
            this.bandDrug.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDrug.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDrug.Caption = "Бараа";
            this.bandDrug.Columns.Add(this.colDrugFormType);
            this.bandDrug.Columns.Add(this.colCode);
            this.bandDrug.Columns.Add(this.colDrugName);
            this.bandDrug.Columns.Add(this.colName);
            this.bandDrug.Columns.Add(this.colPrice);
            this.bandDrug.Columns.Add(this.colQuantity);
            this.bandDrug.Columns.Add(this.colEnergiin);
            this.bandDrug.Columns.Add(this.colDun);
            this.bandDrug.Columns.Add(this.colUnit);
            this.bandDrug.Name = "bandDrug";
            this.bandDrug.VisibleIndex = 0;
            this.bandDrug.Width = 875;
            // 
            // bandDetail
            // 
            this.bandDetail.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDetail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDetail.Caption = "< ТАНИХГҮЙ >";
            this.bandDetail.Columns.Add(this.colCategory);
            this.bandDetail.Columns.Add(this.colCompany);
            this.bandDetail.Columns.Add(this.colOnFrom);
            this.bandDetail.Columns.Add(this.colOnExpire);
            this.bandDetail.Columns.Add(this.colSuljee);
            this.bandDetail.Columns.Add(this.colNumber);
            this.bandDetail.Columns.Add(this.colDateLotNo);
            this.bandDetail.Name = "bandDetail";
            this.bandDetail.VisibleIndex = 1;
            this.bandDetail.Width = 615;
            // 
            // bandNormativ
            // 
            this.bandNormativ.AppearanceHeader.Options.UseTextOptions = true;
            this.bandNormativ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandNormativ.Caption = "Норматив";
            this.bandNormativ.Columns.Add(this.colNormativ);
            this.bandNormativ.Columns.Add(this.colLastYearPrice);
            this.bandNormativ.Columns.Add(this.colInfo2Dun);
            this.bandNormativ.Name = "bandNormativ";
            this.bandNormativ.VisibleIndex = 2;
            this.bandNormativ.Width = 260;
            // 
            // bandSum
            // 
            this.bandSum.AppearanceHeader.Options.UseTextOptions = true;
            this.bandSum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandSum.Caption = "Дүн";
            this.bandSum.Columns.Add(this.colInfoDun);
            this.bandSum.Columns.Add(this.colFactPrice);
            this.bandSum.Columns.Add(this.colTolbor);
            this.bandSum.Name = "bandSum";
            this.bandSum.VisibleIndex = 1;
            this.bandSum.Width = 300;
            // 
            // bandHidden1
            // 
            this.bandHidden1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHidden1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHidden1.Caption = "Орлого";
            this.bandHidden1.Name = "bandHidden1";
            this.bandHidden1.Visible = false;
            this.bandHidden1.VisibleIndex = -1;
            this.bandHidden1.Width = 300;
            // 
            // bandHidden2
            // 
            this.bandHidden2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHidden2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHidden2.Caption = "Зарлага";
            this.bandHidden2.Name = "bandHidden2";
            this.bandHidden2.Visible = false;
            this.bandHidden2.VisibleIndex = -1;
            this.bandHidden2.Width = 330;
            // 
            // bandMessage
            // 
            this.bandMessage.Columns.Add(this.colErrorMsgBagc);
            this.bandMessage.Columns.Add(this.colErrorMsg);
            this.bandMessage.Name = "bandMessage";
            this.bandMessage.VisibleIndex = 2;
            this.bandMessage.Width = 200;
            // 
            // PMain
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1005, 474);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Эмнэлгийн үлдэгдэл";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            this.Load += new System.EventHandler(this.PMain_Load);
            this.Shown += new System.EventHandler(this.PMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_drugname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_dun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemComboBox_unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItem_category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_suljee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_normativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit_last_year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDrugName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfoDun;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDun;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFactPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTolbor;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDrugFormType;
        private DevExpress.XtraEditors.SimpleButton btnOpenExcelReader;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit_price;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit_quantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit_dun;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBox_drugname;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBox_name;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBox_unit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSuljee;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit_suljee;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBox_code;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOnFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOnExpire;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNormativ;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit_normativ;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLastYearPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit_last_year;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfo2Dun;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItem_category;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEnergiin;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colErrorMsgBagc;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colErrorMsg;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCompany;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDateLotNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandMain;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandDrug;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandDetail;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandNormativ;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandSum;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandHidden1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandHidden2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandMessage;
    }
}
