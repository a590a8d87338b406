namespace PluginForms
{
    partial class FProductMovesByAvg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lbProductName = new DevExpress.XtraEditors.LabelControl();
            this.lbProductTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gvReport = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandDate = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colShortDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCnt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colEQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDateExtra = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandProductAttribute = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colStartQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colProductQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMoveQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBifCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAVGTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAVGOut = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandAvg = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAvgStartQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgExtra1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgExtra2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgOutQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgBifCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgBalance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAvgOut = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandMoving = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMovingStartQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingProductQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingMoveQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingExtra1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingExtra2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingExtra3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingExtra4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingBalance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingEQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMovingAvgOut = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandOther = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOtherStartQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherProductQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherMoveQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherOutQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherBifCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherBalance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherEQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOtherAvgOut = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBifSummary = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDetail1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDetail2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.cmbView = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dte2 = new PluginInterface._dateEdit();
            this.dte1 = new PluginInterface._dateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lueWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lbProductName);
            this.panelControl1.Controls.Add(this.lbProductTitle);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 422);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(917, 45);
            this.panelControl1.TabIndex = 13;
            // 
            // lbProductName
            // 
            this.lbProductName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbProductName.Location = new System.Drawing.Point(122, 15);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(13, 13);
            this.lbProductName.TabIndex = 16;
            this.lbProductName.Text = "---";
            // 
            // lbProductTitle
            // 
            this.lbProductTitle.Location = new System.Drawing.Point(15, 15);
            this.lbProductTitle.Name = "lbProductTitle";
            this.lbProductTitle.Size = new System.Drawing.Size(101, 13);
            this.lbProductTitle.TabIndex = 15;
            this.lbProductTitle.Text = "Бүтээгдэхүүн : ";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(814, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Хаах";
            // 
            // btnToExcel
            // 
            this.btnToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToExcel.Location = new System.Drawing.Point(755, 7);
            this.btnToExcel.Name = "btnToExcel";
            this.btnToExcel.Size = new System.Drawing.Size(32, 24);
            this.btnToExcel.TabIndex = 6;
            this.btnToExcel.ToolTip = "Excel";
            this.btnToExcel.Click += new System.EventHandler(this.btnToExcel_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 38);
            this.gridControl1.MainView = this.gvReport;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(917, 384);
            this.gridControl1.TabIndex = 14;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReport});
            // 
            // gvReport
            // 
            this.gvReport.Appearance.OddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.gvReport.Appearance.OddRow.Options.UseBackColor = true;
            this.gvReport.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandDate,
            this.bandProductAttribute,
            this.bandAvg,
            this.bandMoving,
            this.bandOther,
            this.colBifSummary});
            this.gvReport.ColumnPanelRowHeight = 35;
            this.gvReport.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colShortDate,
            this.colCnt,
            this.colDate,
            this.colEQty,
            this.colDateExtra,
            this.colStartQty,
            this.colProductQty,
            this.colMoveQty,
            this.colOutQty,
            this.colBifCount,
            this.colAVGTime,
            this.colAVGOut,
            this.colAvgStartQty,
            this.colAvgExtra1,
            this.colAvgExtra2,
            this.colAvgOutQty,
            this.colAvgBifCount,
            this.colAvgBalance,
            this.colAvgTime,
            this.colAvgOut,
            this.colMovingStartQty,
            this.colMovingProductQty,
            this.colMovingMoveQty,
            this.colMovingExtra1,
            this.colMovingExtra2,
            this.colMovingExtra3,
            this.colMovingExtra4,
            this.colMovingBalance,
            this.colMovingEQty,
            this.colMovingAvgOut,
            this.colOtherStartQty,
            this.colOtherProductQty,
            this.colOtherMoveQty,
            this.colOtherOutQty,
            this.colOtherBifCount,
            this.colOtherBalance,
            this.colOtherEQty,
            this.colOtherAvgOut,
            this.colDetail1,
            this.colDetail2});
            this.gvReport.GridControl = this.gridControl1;
            this.gvReport.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Avg", this.colCnt, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "StartQty", this.colStartQty, "{0:n4}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "MoveQty", this.colMoveQty, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork1", this.colAvgStartQty, "{0:n4}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork3", this.colAvgExtra2, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork8", this.colMovingStartQty, "{0:n4}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork10", this.colMovingMoveQty, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork17", this.colOtherStartQty, "{0:n4}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork19", this.colOtherMoveQty, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "AVGTime", this.colOtherAvgOut, "Нийт: {0:n6}", "Time"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork21", this.colOtherBifCount, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork24", this.colMovingExtra2, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork25", this.colMovingEQty, "{0:n6}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Out", this.colMovingAvgOut, "Нийт: {0:n6}", "AVGOut")});
            this.gvReport.Name = "gvReport";
            this.gvReport.OptionsBehavior.Editable = false;
            this.gvReport.OptionsDetail.ShowDetailTabs = false;
            this.gvReport.OptionsMenu.EnableFooterMenu = false;
            this.gvReport.OptionsPrint.AutoWidth = false;
            this.gvReport.OptionsSelection.MultiSelect = true;
            this.gvReport.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvReport.OptionsView.ColumnAutoWidth = false;
            this.gvReport.OptionsView.EnableAppearanceOddRow = true;
            this.gvReport.OptionsView.ShowAutoFilterRow = true;
            this.gvReport.OptionsView.ShowFooter = true;
            this.gvReport.OptionsView.ShowGroupPanel = false;
            // 
            // bandDate
            // 
            this.bandDate.AppearanceHeader.Options.UseTextOptions = true;
            this.bandDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandDate.Caption = "Огноо";
            this.bandDate.Columns.Add(this.colShortDate);
            this.bandDate.Columns.Add(this.colCnt);
            this.bandDate.Columns.Add(this.colDate);
            this.bandDate.Columns.Add(this.colEQty);
            this.bandDate.Columns.Add(this.colDateExtra);
            this.bandDate.Name = "bandDate";
            this.bandDate.VisibleIndex = 0;
            this.bandDate.Width = 510;
            // 
            // colShortDate
            // 
            this.colShortDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colShortDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colShortDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colShortDate.Caption = "Огноо";
            this.colShortDate.DisplayFormat.FormatString = "yyyy.MM";
            this.colShortDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colShortDate.FieldName = "date_max";
            this.colShortDate.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colShortDate.Name = "colShortDate";
            this.colShortDate.Visible = true;
            this.colShortDate.Width = 110;
            // 
            // colCnt
            // 
            this.colCnt.AppearanceHeader.Options.UseTextOptions = true;
            this.colCnt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCnt.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colCnt.Caption = "Өдөр";
            this.colCnt.FieldName = "Date";
            this.colCnt.Name = "colCnt";
            this.colCnt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.colCnt.Visible = true;
            this.colCnt.Width = 100;
            // 
            // colDate
            // 
            this.colDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDate.Caption = "Огноо";
            this.colDate.FieldName = "DocDate";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.Width = 100;
            // 
            // colEQty
            // 
            this.colEQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colEQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colEQty.Caption = "Картны тоо";
            this.colEQty.FieldName = "EQty";
            this.colEQty.Name = "colEQty";
            this.colEQty.Visible = true;
            this.colEQty.Width = 100;
            // 
            // colDateExtra
            // 
            this.colDateExtra.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateExtra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateExtra.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDateExtra.Caption = "DateExtra";
            this.colDateExtra.FieldName = "DateExtra";
            this.colDateExtra.Name = "colDateExtra";
            this.colDateExtra.Visible = true;
            this.colDateExtra.Width = 100;
            // 
            // bandProductAttribute
            // 
            this.bandProductAttribute.AppearanceHeader.Options.UseTextOptions = true;
            this.bandProductAttribute.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandProductAttribute.Caption = "Эхэлсэн үлдэгдэл";
            this.bandProductAttribute.Columns.Add(this.colStartQty);
            this.bandProductAttribute.Columns.Add(this.colProductQty);
            this.bandProductAttribute.Columns.Add(this.colMoveQty);
            this.bandProductAttribute.Columns.Add(this.colOutQty);
            this.bandProductAttribute.Columns.Add(this.colBifCount);
            this.bandProductAttribute.Columns.Add(this.colAVGTime);
            this.bandProductAttribute.Columns.Add(this.colAVGOut);
            this.bandProductAttribute.Name = "bandProductAttribute";
            this.bandProductAttribute.VisibleIndex = 1;
            this.bandProductAttribute.Width = 545;
            // 
            // colStartQty
            // 
            this.colStartQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colStartQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStartQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colStartQty.Caption = "Эхэлсэн үлдэгдэл";
            this.colStartQty.DisplayFormat.FormatString = "{0:n}";
            this.colStartQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartQty.FieldName = "StartQty";
            this.colStartQty.Name = "colStartQty";
            this.colStartQty.Visible = true;
            // 
            // colProductQty
            // 
            this.colProductQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colProductQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colProductQty.Caption = "Орлого";
            this.colProductQty.DisplayFormat.FormatString = "{0:n}";
            this.colProductQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colProductQty.FieldName = "ProductQty";
            this.colProductQty.Name = "colProductQty";
            this.colProductQty.Visible = true;
            // 
            // colMoveQty
            // 
            this.colMoveQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colMoveQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMoveQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMoveQty.Caption = "Зарлагадсан тоо";
            this.colMoveQty.DisplayFormat.FormatString = "{0:n}";
            this.colMoveQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMoveQty.FieldName = "MoveQty";
            this.colMoveQty.Name = "colMoveQty";
            this.colMoveQty.Visible = true;
            this.colMoveQty.Width = 100;
            // 
            // colOutQty
            // 
            this.colOutQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOutQty.Caption = "Борлуулсан тоо";
            this.colOutQty.DisplayFormat.FormatString = "{0:n}";
            this.colOutQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutQty.FieldName = "OutQty";
            this.colOutQty.Name = "colOutQty";
            this.colOutQty.Visible = true;
            // 
            // colBifCount
            // 
            this.colBifCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colBifCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBifCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colBifCount.Caption = "Батлагдаж буй тоо";
            this.colBifCount.DisplayFormat.FormatString = "{0:n}";
            this.colBifCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBifCount.FieldName = "BifCount";
            this.colBifCount.Name = "colBifCount";
            this.colBifCount.Visible = true;
            this.colBifCount.Width = 100;
            // 
            // colAVGTime
            // 
            this.colAVGTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colAVGTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAVGTime.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAVGTime.Caption = "Хоног (OUT/AVG)";
            this.colAVGTime.DisplayFormat.FormatString = "{0:n}";
            this.colAVGTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAVGTime.FieldName = "Time";
            this.colAVGTime.Name = "colAVGTime";
            this.colAVGTime.Visible = true;
            // 
            // colAVGOut
            // 
            this.colAVGOut.AppearanceHeader.Options.UseTextOptions = true;
            this.colAVGOut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAVGOut.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAVGOut.Caption = "AVG OUT";
            this.colAVGOut.DisplayFormat.FormatString = "{0:n4}";
            this.colAVGOut.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAVGOut.FieldName = "AVGOut";
            this.colAVGOut.Name = "colAVGOut";
            this.colAVGOut.Visible = true;
            this.colAVGOut.Width = 45;
            // 
            // bandAvg
            // 
            this.bandAvg.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bandAvg.AppearanceHeader.Options.UseBackColor = true;
            this.bandAvg.AppearanceHeader.Options.UseTextOptions = true;
            this.bandAvg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandAvg.Caption = "Clear Average";
            this.bandAvg.Columns.Add(this.colAvgStartQty);
            this.bandAvg.Columns.Add(this.colAvgExtra1);
            this.bandAvg.Columns.Add(this.colAvgExtra2);
            this.bandAvg.Columns.Add(this.colAvgOutQty);
            this.bandAvg.Columns.Add(this.colAvgBifCount);
            this.bandAvg.Columns.Add(this.colAvgBalance);
            this.bandAvg.Columns.Add(this.colAvgTime);
            this.bandAvg.Columns.Add(this.colAvgOut);
            this.bandAvg.Name = "bandAvg";
            this.bandAvg.VisibleIndex = 2;
            this.bandAvg.Width = 620;
            // 
            // colAvgStartQty
            // 
            this.colAvgStartQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgStartQty.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgStartQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgStartQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgStartQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgStartQty.Caption = "Эхэлсэн үлдэгдэл";
            this.colAvgStartQty.DisplayFormat.FormatString = "{0:n}";
            this.colAvgStartQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgStartQty.FieldName = "Gwork1";
            this.colAvgStartQty.Name = "colAvgStartQty";
            this.colAvgStartQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork1", "{0:n}")});
            this.colAvgStartQty.Visible = true;
            // 
            // colAvgExtra1
            // 
            this.colAvgExtra1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgExtra1.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgExtra1.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgExtra1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgExtra1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgExtra1.Caption = "Gwork2";
            this.colAvgExtra1.DisplayFormat.FormatString = "{0:n}";
            this.colAvgExtra1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgExtra1.FieldName = "Gwork2";
            this.colAvgExtra1.Name = "colAvgExtra1";
            this.colAvgExtra1.Visible = true;
            // 
            // colAvgExtra2
            // 
            this.colAvgExtra2.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgExtra2.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgExtra2.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgExtra2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgExtra2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgExtra2.Caption = "Gwork3";
            this.colAvgExtra2.DisplayFormat.FormatString = "{0:n}";
            this.colAvgExtra2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgExtra2.FieldName = "Gwork3";
            this.colAvgExtra2.Name = "colAvgExtra2";
            this.colAvgExtra2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork3", "{0:n6}")});
            this.colAvgExtra2.Visible = true;
            this.colAvgExtra2.Width = 100;
            // 
            // colAvgOutQty
            // 
            this.colAvgOutQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgOutQty.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgOutQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgOutQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgOutQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgOutQty.Caption = "Борлуулсан тоо";
            this.colAvgOutQty.DisplayFormat.FormatString = "{0:n}";
            this.colAvgOutQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgOutQty.FieldName = "Gwork4";
            this.colAvgOutQty.Name = "colAvgOutQty";
            this.colAvgOutQty.Visible = true;
            // 
            // colAvgBifCount
            // 
            this.colAvgBifCount.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgBifCount.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgBifCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgBifCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgBifCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgBifCount.Caption = "Батлагдаж буй тоо";
            this.colAvgBifCount.DisplayFormat.FormatString = "{0:n}";
            this.colAvgBifCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgBifCount.FieldName = "Gwork5";
            this.colAvgBifCount.Name = "colAvgBifCount";
            this.colAvgBifCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork5", "{0:n6}")});
            this.colAvgBifCount.Visible = true;
            this.colAvgBifCount.Width = 100;
            // 
            // colAvgBalance
            // 
            this.colAvgBalance.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgBalance.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgBalance.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgBalance.Caption = "Үлдэгдэл";
            this.colAvgBalance.DisplayFormat.FormatString = "{0:n}";
            this.colAvgBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgBalance.FieldName = "BifBalance";
            this.colAvgBalance.Name = "colAvgBalance";
            this.colAvgBalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BifBalance", "{0:n6}")});
            this.colAvgBalance.ToolTip = "Батлагдаж буй тоо xyehr";
            this.colAvgBalance.Visible = true;
            // 
            // colAvgTime
            // 
            this.colAvgTime.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgTime.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgTime.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgTime.Caption = "Хоног (OUT/AVG)";
            this.colAvgTime.DisplayFormat.FormatString = "{0:n}";
            this.colAvgTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgTime.FieldName = "Gwork6";
            this.colAvgTime.Name = "colAvgTime";
            this.colAvgTime.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork6", "{0:n6}")});
            this.colAvgTime.Visible = true;
            // 
            // colAvgOut
            // 
            this.colAvgOut.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colAvgOut.AppearanceHeader.Options.UseBackColor = true;
            this.colAvgOut.AppearanceHeader.Options.UseTextOptions = true;
            this.colAvgOut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAvgOut.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAvgOut.Caption = "AVG OUT";
            this.colAvgOut.DisplayFormat.FormatString = "{0:n4}";
            this.colAvgOut.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgOut.FieldName = "Gwork7";
            this.colAvgOut.Name = "colAvgOut";
            this.colAvgOut.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Gwork7", "Нийт: {0:n6}", "AVGOut")});
            this.colAvgOut.Visible = true;
            this.colAvgOut.Width = 45;
            // 
            // bandMoving
            // 
            this.bandMoving.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bandMoving.AppearanceHeader.Options.UseBackColor = true;
            this.bandMoving.AppearanceHeader.Options.UseTextOptions = true;
            this.bandMoving.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandMoving.Caption = "Овдог дундаж";
            this.bandMoving.Columns.Add(this.colMovingStartQty);
            this.bandMoving.Columns.Add(this.colMovingProductQty);
            this.bandMoving.Columns.Add(this.colMovingMoveQty);
            this.bandMoving.Columns.Add(this.colMovingExtra1);
            this.bandMoving.Columns.Add(this.colMovingExtra2);
            this.bandMoving.Columns.Add(this.colMovingExtra3);
            this.bandMoving.Columns.Add(this.colMovingExtra4);
            this.bandMoving.Columns.Add(this.colMovingBalance);
            this.bandMoving.Columns.Add(this.colMovingEQty);
            this.bandMoving.Columns.Add(this.colMovingAvgOut);
            this.bandMoving.Name = "bandMoving";
            this.bandMoving.VisibleIndex = 3;
            this.bandMoving.Width = 820;
            // 
            // colMovingStartQty
            // 
            this.colMovingStartQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingStartQty.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingStartQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingStartQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingStartQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingStartQty.Caption = "Эхэлсэн үлдэгдэл";
            this.colMovingStartQty.DisplayFormat.FormatString = "{0:n}";
            this.colMovingStartQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingStartQty.FieldName = "Gwork8";
            this.colMovingStartQty.Name = "colMovingStartQty";
            this.colMovingStartQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork8", "{0:n}")});
            this.colMovingStartQty.Visible = true;
            // 
            // colMovingProductQty
            // 
            this.colMovingProductQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingProductQty.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingProductQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingProductQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingProductQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingProductQty.Caption = "Орлого";
            this.colMovingProductQty.DisplayFormat.FormatString = "{0:n}";
            this.colMovingProductQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingProductQty.FieldName = "Gwork9";
            this.colMovingProductQty.Name = "colMovingProductQty";
            this.colMovingProductQty.Visible = true;
            // 
            // colMovingMoveQty
            // 
            this.colMovingMoveQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingMoveQty.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingMoveQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingMoveQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingMoveQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingMoveQty.Caption = "Зарлагадсан тоо";
            this.colMovingMoveQty.DisplayFormat.FormatString = "{0:n}";
            this.colMovingMoveQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingMoveQty.FieldName = "Gwork10";
            this.colMovingMoveQty.Name = "colMovingMoveQty";
            this.colMovingMoveQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork10", "{0:n6}")});
            this.colMovingMoveQty.Visible = true;
            this.colMovingMoveQty.Width = 100;
            // 
            // colMovingExtra1
            // 
            this.colMovingExtra1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingExtra1.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingExtra1.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingExtra1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingExtra1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingExtra1.Caption = "Gwork11";
            this.colMovingExtra1.DisplayFormat.FormatString = "{0:n}";
            this.colMovingExtra1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingExtra1.FieldName = "Gwork11";
            this.colMovingExtra1.Name = "colMovingExtra1";
            this.colMovingExtra1.Visible = true;
            // 
            // colMovingExtra2
            // 
            this.colMovingExtra2.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingExtra2.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingExtra2.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingExtra2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingExtra2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingExtra2.Caption = "Gwork12";
            this.colMovingExtra2.DisplayFormat.FormatString = "{0:n}";
            this.colMovingExtra2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingExtra2.FieldName = "Gwork12";
            this.colMovingExtra2.Name = "colMovingExtra2";
            this.colMovingExtra2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork12", "{0:n6}")});
            this.colMovingExtra2.Visible = true;
            this.colMovingExtra2.Width = 100;
            // 
            // colMovingExtra3
            // 
            this.colMovingExtra3.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingExtra3.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingExtra3.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingExtra3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingExtra3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingExtra3.Caption = "Gwork13";
            this.colMovingExtra3.DisplayFormat.FormatString = "{0:n}";
            this.colMovingExtra3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingExtra3.FieldName = "Gwork13";
            this.colMovingExtra3.Name = "colMovingExtra3";
            this.colMovingExtra3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork13", "{0:n6}")});
            this.colMovingExtra3.Visible = true;
            // 
            // colMovingExtra4
            // 
            this.colMovingExtra4.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingExtra4.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingExtra4.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingExtra4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingExtra4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingExtra4.Caption = "Gwork14";
            this.colMovingExtra4.DisplayFormat.FormatString = "{0:n}";
            this.colMovingExtra4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingExtra4.FieldName = "Gwork14";
            this.colMovingExtra4.Name = "colMovingExtra4";
            this.colMovingExtra4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork14", "{0:n6}")});
            this.colMovingExtra4.Visible = true;
            this.colMovingExtra4.Width = 100;
            // 
            // colMovingBalance
            // 
            this.colMovingBalance.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingBalance.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingBalance.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingBalance.Caption = "Үлдэгдэл";
            this.colMovingBalance.DisplayFormat.FormatString = "{0:n}";
            this.colMovingBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingBalance.FieldName = "BifBalance2";
            this.colMovingBalance.Name = "colMovingBalance";
            this.colMovingBalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BifBalance2", "{0:n6}")});
            this.colMovingBalance.ToolTip = "Батлагдаж буй тоо xyehr";
            this.colMovingBalance.Visible = true;
            // 
            // colMovingEQty
            // 
            this.colMovingEQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingEQty.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingEQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingEQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingEQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingEQty.Caption = "Картны тоо";
            this.colMovingEQty.DisplayFormat.FormatString = "{0:n}";
            this.colMovingEQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMovingEQty.FieldName = "Gwork15";
            this.colMovingEQty.Name = "colMovingEQty";
            this.colMovingEQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gwork15", "{0:n6}")});
            this.colMovingEQty.Visible = true;
            this.colMovingEQty.Width = 100;
            // 
            // colMovingAvgOut
            // 
            this.colMovingAvgOut.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colMovingAvgOut.AppearanceHeader.Options.UseBackColor = true;
            this.colMovingAvgOut.AppearanceHeader.Options.UseTextOptions = true;
            this.colMovingAvgOut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMovingAvgOut.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colMovingAvgOut.Caption = "AVG OUT";
            this.colMovingAvgOut.DisplayFormat.FormatString = "n2";
            this.colMovingAvgOut.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colMovingAvgOut.FieldName = "Gwork16";
            this.colMovingAvgOut.Name = "colMovingAvgOut";
            this.colMovingAvgOut.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Gwork16", "Нийт: {0:n6}", "AVGOut2")});
            this.colMovingAvgOut.Visible = true;
            this.colMovingAvgOut.Width = 45;
            // 
            // bandOther
            // 
            this.bandOther.AppearanceHeader.Options.UseTextOptions = true;
            this.bandOther.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandOther.Caption = "Other";
            this.bandOther.Columns.Add(this.colOtherStartQty);
            this.bandOther.Columns.Add(this.colOtherProductQty);
            this.bandOther.Columns.Add(this.colOtherMoveQty);
            this.bandOther.Columns.Add(this.colOtherOutQty);
            this.bandOther.Columns.Add(this.colOtherBifCount);
            this.bandOther.Columns.Add(this.colOtherBalance);
            this.bandOther.Columns.Add(this.colOtherEQty);
            this.bandOther.Columns.Add(this.colOtherAvgOut);
            this.bandOther.Name = "bandOther";
            this.bandOther.VisibleIndex = 4;
            this.bandOther.Width = 645;
            // 
            // colOtherStartQty
            // 
            this.colOtherStartQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherStartQty.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherStartQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherStartQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherStartQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherStartQty.Caption = "Эхэлсэн үлдэгдэл";
            this.colOtherStartQty.DisplayFormat.FormatString = "{0:n}";
            this.colOtherStartQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherStartQty.FieldName = "Gwork17";
            this.colOtherStartQty.Name = "colOtherStartQty";
            this.colOtherStartQty.Visible = true;
            // 
            // colOtherProductQty
            // 
            this.colOtherProductQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherProductQty.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherProductQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherProductQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherProductQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherProductQty.Caption = "Орлого";
            this.colOtherProductQty.DisplayFormat.FormatString = "{0:n}";
            this.colOtherProductQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherProductQty.FieldName = "Gwork18";
            this.colOtherProductQty.Name = "colOtherProductQty";
            this.colOtherProductQty.Visible = true;
            // 
            // colOtherMoveQty
            // 
            this.colOtherMoveQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherMoveQty.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherMoveQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherMoveQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherMoveQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherMoveQty.Caption = "Зарлагадсан тоо";
            this.colOtherMoveQty.DisplayFormat.FormatString = "{0:n}";
            this.colOtherMoveQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherMoveQty.FieldName = "Gwork19";
            this.colOtherMoveQty.Name = "colOtherMoveQty";
            this.colOtherMoveQty.Visible = true;
            this.colOtherMoveQty.Width = 100;
            // 
            // colOtherOutQty
            // 
            this.colOtherOutQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherOutQty.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherOutQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherOutQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherOutQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherOutQty.Caption = "Борлуулсан тоо";
            this.colOtherOutQty.DisplayFormat.FormatString = "{0:n}";
            this.colOtherOutQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherOutQty.FieldName = "Gwork20";
            this.colOtherOutQty.Name = "colOtherOutQty";
            this.colOtherOutQty.Visible = true;
            // 
            // colOtherBifCount
            // 
            this.colOtherBifCount.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherBifCount.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherBifCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherBifCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherBifCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherBifCount.Caption = "Батлагдаж буй тоо";
            this.colOtherBifCount.DisplayFormat.FormatString = "{0:n}";
            this.colOtherBifCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherBifCount.FieldName = "Gwork21";
            this.colOtherBifCount.Name = "colOtherBifCount";
            this.colOtherBifCount.Visible = true;
            this.colOtherBifCount.Width = 100;
            // 
            // colOtherBalance
            // 
            this.colOtherBalance.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherBalance.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherBalance.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherBalance.Caption = "Үлдэгдэл";
            this.colOtherBalance.DisplayFormat.FormatString = "{0:n}";
            this.colOtherBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherBalance.FieldName = "BifBalance3";
            this.colOtherBalance.Name = "colOtherBalance";
            this.colOtherBalance.ToolTip = "Батлагдаж буй тоо xyehr";
            this.colOtherBalance.Visible = true;
            // 
            // colOtherEQty
            // 
            this.colOtherEQty.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherEQty.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherEQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherEQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherEQty.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherEQty.Caption = "Картны тоо";
            this.colOtherEQty.DisplayFormat.FormatString = "{0:n}";
            this.colOtherEQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherEQty.FieldName = "Gwork22";
            this.colOtherEQty.Name = "colOtherEQty";
            this.colOtherEQty.Visible = true;
            this.colOtherEQty.Width = 100;
            // 
            // colOtherAvgOut
            // 
            this.colOtherAvgOut.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOtherAvgOut.AppearanceHeader.Options.UseBackColor = true;
            this.colOtherAvgOut.AppearanceHeader.Options.UseTextOptions = true;
            this.colOtherAvgOut.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOtherAvgOut.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOtherAvgOut.Caption = "AVG OUT";
            this.colOtherAvgOut.DisplayFormat.FormatString = "n2";
            this.colOtherAvgOut.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOtherAvgOut.FieldName = "Gwork23";
            this.colOtherAvgOut.Name = "colOtherAvgOut";
            this.colOtherAvgOut.Visible = true;
            this.colOtherAvgOut.Width = 45;
            // 
            // colBifSummary
            // 
            this.colBifSummary.Caption = "Дэлгэрэнгүй";
            this.colBifSummary.Columns.Add(this.colDetail1);
            this.colBifSummary.Columns.Add(this.colDetail2);
            this.colBifSummary.Name = "colBifSummary";
            this.colBifSummary.VisibleIndex = 5;
            this.colBifSummary.Width = 200;
            // 
            // colDetail1
            // 
            this.colDetail1.AppearanceHeader.Options.UseTextOptions = true;
            this.colDetail1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDetail1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDetail1.Caption = "Detail1";
            this.colDetail1.FieldName = "Detail1";
            this.colDetail1.Name = "colDetail1";
            this.colDetail1.Visible = true;
            this.colDetail1.Width = 100;
            // 
            // colDetail2
            // 
            this.colDetail2.AppearanceHeader.Options.UseTextOptions = true;
            this.colDetail2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDetail2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDetail2.Caption = "Detail2";
            this.colDetail2.FieldName = "Detail2";
            this.colDetail2.Name = "colDetail2";
            this.colDetail2.Visible = true;
            this.colDetail2.Width = 100;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnExcel);
            this.panelControl2.Controls.Add(this.btnToExcel);
            this.panelControl2.Controls.Add(this.cmbView);
            this.panelControl2.Controls.Add(this.dte2);
            this.panelControl2.Controls.Add(this.dte1);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.lueWarehouse);
            this.panelControl2.Controls.Add(this.btnSearch);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(917, 38);
            this.panelControl2.TabIndex = 15;
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.Location = new System.Drawing.Point(661, 7);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(88, 24);
            this.btnExcel.TabIndex = 14;
            this.btnExcel.Text = "Илгээх";
            this.btnExcel.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cmbView
            // 
            this.cmbView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbView.Location = new System.Drawing.Point(793, 9);
            this.cmbView.Name = "cmbView";
            this.cmbView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbView.Properties.Items.AddRange(new object[] {
            "Default",
            "Growth range"});
            this.cmbView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbView.Size = new System.Drawing.Size(112, 20);
            this.cmbView.TabIndex = 13;
            this.cmbView.SelectedIndexChanged += new System.EventHandler(this.cmbView_SelectedIndexChanged);
            // 
            // dte2
            // 
            this.dte2.EditValue = new System.DateTime(2014, 3, 20, 16, 45, 10, 657);
            this.dte2.Location = new System.Drawing.Point(408, 9);
            this.dte2.Name = "dte2";
            this.dte2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dte2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dte2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dte2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dte2.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dte2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dte2.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dte2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dte2.Size = new System.Drawing.Size(80, 20);
            this.dte2.TabIndex = 9;
            // 
            // dte1
            // 
            this.dte1.EditValue = new System.DateTime(2014, 3, 20, 16, 45, 10, 680);
            this.dte1.Location = new System.Drawing.Point(322, 9);
            this.dte1.Name = "dte1";
            this.dte1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dte1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dte1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dte1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dte1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dte1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dte1.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dte1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dte1.Size = new System.Drawing.Size(80, 20);
            this.dte1.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Логистикийн агуулах :";
            // 
            // lueWarehouse
            // 
            this.lueWarehouse.Location = new System.Drawing.Point(117, 9);
            this.lueWarehouse.Name = "lueWarehouse";
            this.lueWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Warehouse", "Агуулах")});
            this.lueWarehouse.Properties.DisplayMember = "Warehouse";
            this.lueWarehouse.Properties.NullText = "";
            this.lueWarehouse.Properties.ValueMember = "Num";
            this.lueWarehouse.Size = new System.Drawing.Size(147, 20);
            this.lueWarehouse.TabIndex = 7;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(494, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 24);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "Хайх";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(278, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(38, 13);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Огноо :";
            // 
            // FProductMovesByAvg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(917, 467);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "FProductMovesByAvg";
            this.ShowIcon = false;
            this.Text = "Барааны хөдөлгөөн";
            this.Load += new System.EventHandler(this.this_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouse.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvReport;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProductQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAVGTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMoveQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAVGOut;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutQty;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShortDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCnt;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDateExtra;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandProductAttribute;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBifCount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandAvg;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgStartQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgExtra1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgExtra2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgOut;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandMoving;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingStartQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingProductQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingMoveQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingExtra1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingExtra2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingExtra3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingExtra4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingEQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMovingAvgOut;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgOutQty;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandOther;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherStartQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherProductQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherMoveQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherOutQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherBifCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherEQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherAvgOut;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private PluginInterface._dateEdit dte2;
        private PluginInterface._dateEdit dte1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbView;
        private DevExpress.XtraEditors.SimpleButton btnExcel;
        public DevExpress.XtraEditors.LookUpEdit lueWarehouse;
        private DevExpress.XtraEditors.SimpleButton btnToExcel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStartQty;
        private DevExpress.XtraEditors.LabelControl lbProductName;
        private DevExpress.XtraEditors.LabelControl lbProductTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAvgBifCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEQty;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand colBifSummary;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDetail1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDetail2;
    }
}
