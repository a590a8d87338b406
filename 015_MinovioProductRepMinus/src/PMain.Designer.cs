using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PluginInterface;

namespace Minovio_Product_RepMinus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.bgvWHDetail = new BandedGridView();
            this.bandD1 = new GridBand();
            this.colD1 = new BandedGridColumn();
            this.colD2 = new BandedGridColumn();
            this.colD3 = new BandedGridColumn();
            this.bandD2 = new GridBand();
            this.colD4 = new BandedGridColumn();
            this.colD5 = new BandedGridColumn();
            this.colD6 = new BandedGridColumn();
            this.bandD3 = new GridBand();
            this.colD7 = new BandedGridColumn();
            this.colD8 = new BandedGridColumn();
            this.colD9 = new BandedGridColumn();
            this.bandD4 = new GridBand();
            this.colD10 = new BandedGridColumn();
            this.colD11 = new BandedGridColumn();
            this.colD12 = new BandedGridColumn();
            this.colD13 = new BandedGridColumn();
            this.colD14 = new BandedGridColumn();
            this.colD15 = new BandedGridColumn();
            this.colD16 = new BandedGridColumn();
            this.bandD5 = new GridBand();
            this.colD17 = new BandedGridColumn();
            this.colD18 = new BandedGridColumn();
            this.colD19 = new BandedGridColumn();
            this.colD20 = new BandedGridColumn();
            this.colD21 = new BandedGridColumn();
            this.colD22 = new BandedGridColumn();
            this.colD23 = new BandedGridColumn();
            this.bandD6 = new GridBand();
            this.colD24 = new BandedGridColumn();
            this.colD25 = new BandedGridColumn();
            this.gcWH = new GridControl();
            this.gvWH = new BandedGridView();
            this.bandW1 = new GridBand();
            this.colW1 = new BandedGridColumn();
            this.bandW2 = new GridBand();
            this.colW2 = new BandedGridColumn();
            this.colW3 = new BandedGridColumn();
            this.colW4 = new BandedGridColumn();
            this.colW5 = new BandedGridColumn();
            this.colW7 = new BandedGridColumn();
            this.bandW3 = new GridBand();
            this.colW10 = new BandedGridColumn();
            this.bandW4 = new GridBand();
            this.colW6 = new BandedGridColumn();
            this.colW8 = new BandedGridColumn();
            this.bandW5 = new GridBand();
            this.bandW6 = new GridBand();
            this.colW9 = new BandedGridColumn();
            this.btnAux1 = new SimpleButton();
            this.btnAux2 = new SimpleButton();
            this.btnAux3 = new SimpleButton();
            this.xtraTabPage1 = new XtraTabPage();
            this.barDockControlLeft = new BarDockControl();
            this.xtraTabPage2 = new XtraTabPage();
            this.pcTop = new PanelControl();
            this.deEnd = new _dateEdit();
            this.lcDash = new LabelControl();
            this.deBegin = new _dateEdit();
            this.lcBegin = new LabelControl();
            this.lcWH = new LabelControl();
            this.lkeWH = new LookUpEdit();
            this.sbRefresh = new SimpleButton();
            this.tcMain = new XtraTabControl();
            this.tpRFile = new XtraTabPage();
            this.gcRFile = new GridControl();
            this.gvRFile = new BandedGridView();
            this.colR1 = new BandedGridColumn();
            this.colR2 = new BandedGridColumn();
            this.colR3 = new BandedGridColumn();
            this.colR4 = new BandedGridColumn();
            this.colR5 = new BandedGridColumn();
            this.colR6 = new BandedGridColumn();
            this.colR7 = new BandedGridColumn();
            this.colR8 = new BandedGridColumn();
            this.colR9 = new BandedGridColumn();
            this.colR10 = new BandedGridColumn();
            this.colR11 = new BandedGridColumn();
            this.colR12 = new BandedGridColumn();
            this.colR13 = new BandedGridColumn();
            this.colR14 = new BandedGridColumn();
            this.colR15 = new BandedGridColumn();
            this.colR16 = new BandedGridColumn();
            this.colR17 = new BandedGridColumn();
            this.colR18 = new BandedGridColumn();
            this.colR19 = new BandedGridColumn();
            this.pcRFileBottom = new PanelControl();
            this.pbFind = new ProgressBar();
            this.gbFind = new SimpleButton();
            this.sbPrintRFile = new SimpleButton();
            this.tpWH = new XtraTabPage();
            this.pcWHBottom = new PanelControl();
            this.sbPrintWH = new SimpleButton();
            this.colR20 = new BandedGridColumn();
            this.bandR1 = new GridBand();
            this.bandR2 = new GridBand();
            this.bandR3 = new GridBand();
            this.bandR4 = new GridBand();
            this.bandR5 = new GridBand();
            this.bandR6 = new GridBand();
            this.bandR7 = new GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.bgvWHDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWH)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcTop)).BeginInit();
            this.pcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkeWH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpRFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcRFileBottom)).BeginInit();
            this.pcRFileBottom.SuspendLayout();
            this.tpWH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcWHBottom)).BeginInit();
            this.pcWHBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgvWHDetail
            // 
            this.bgvWHDetail.Appearance.OddRow.BackColor = Color.AliceBlue;
            this.bgvWHDetail.Appearance.OddRow.Options.UseBackColor = true;
            this.bgvWHDetail.Bands.AddRange(new GridBand[] {
            this.bandD1,
            this.bandD2,
            this.bandD3,
            this.bandD4,
            this.bandD5,
            this.bandD6});
            this.bgvWHDetail.Columns.AddRange(new BandedGridColumn[] {
            this.colD2,
            this.colD1,
            this.colD3,
            this.colD4,
            this.colD5,
            this.colD6,
            this.colD7,
            this.colD8,
            this.colD9,
            this.colD10,
            this.colD11,
            this.colD12,
            this.colD13,
            this.colD14,
            this.colD15,
            this.colD16,
            this.colD17,
            this.colD18,
            this.colD19,
            this.colD20,
            this.colD21,
            this.colD22,
            this.colD23,
            this.colD24,
            this.colD25});
            this.bgvWHDetail.GridControl = this.gcWH;
            this.bgvWHDetail.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468890585), this.colD7, C.N(468891260)),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468891278), this.colD10, C.N(468891260)),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468885867), this.colD9, C.N(468891206)),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468891233), this.colD12, C.N(468891206)),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468891211), this.colD21, C.N(468891206)),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468885827), this.colD22, C.N(468891206)),
            new GridGroupSummaryItem(SummaryItemType.Custom, C.N(468885812), this.colD23, C.N(468885793), C.N(468885778))});
            this.bgvWHDetail.Name = C.N(468885786);
            this.bgvWHDetail.OptionsBehavior.Editable = false;
            this.bgvWHDetail.OptionsMenu.EnableFooterMenu = false;
            this.bgvWHDetail.OptionsSelection.MultiSelect = true;
            this.bgvWHDetail.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.bgvWHDetail.OptionsView.ColumnAutoWidth = false;
            this.bgvWHDetail.OptionsView.EnableAppearanceOddRow = true;
            this.bgvWHDetail.OptionsView.ShowBands = false;
            this.bgvWHDetail.OptionsView.ShowGroupPanel = false;
            this.bgvWHDetail.OptionsView.ShowIndicator = false;
            // 
            // bandD1
            // 
            this.bandD1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandD1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandD1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bandD1.Caption = C.N(468886261);
            this.bandD1.Columns.Add(this.colD1);
            this.bandD1.Columns.Add(this.colD2);
            this.bandD1.Columns.Add(this.colD3);
            this.bandD1.MinWidth = 20;
            this.bandD1.Name = C.N(468886214);
            this.bandD1.VisibleIndex = 0;
            this.bandD1.Width = 328;
            // 
            // colD1
            // 
            this.colD1.AppearanceHeader.Options.UseTextOptions = true;
            this.colD1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD1.Caption = C.N(468886199);
            this.colD1.DisplayFormat.FormatString = C.N(468886174);
            this.colD1.DisplayFormat.FormatType = FormatType.DateTime;
            this.colD1.FieldName = C.N(468891518);
            this.colD1.Name = C.N(468886159);
            this.colD1.Visible = true;
            this.colD1.Width = 90;
            // 
            // colD2
            // 
            this.colD2.AppearanceHeader.Options.UseTextOptions = true;
            this.colD2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD2.Caption = C.N(468891155);
            this.colD2.FieldName = C.N(468891146);
            this.colD2.Name = C.N(468886116);
            this.colD2.Visible = true;
            this.colD2.Width = 60;
            // 
            // colD3
            // 
            this.colD3.AppearanceHeader.Options.UseTextOptions = true;
            this.colD3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD3.Caption = C.N(468891472);
            this.colD3.FieldName = C.N(468891451);
            this.colD3.Name = C.N(468886109);
            this.colD3.Visible = true;
            this.colD3.Width = 178;
            // 
            // bandD2
            // 
            this.bandD2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandD2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandD2.Caption = C.N(468886066);
            this.bandD2.Columns.Add(this.colD4);
            this.bandD2.Columns.Add(this.colD5);
            this.bandD2.Columns.Add(this.colD6);
            this.bandD2.MinWidth = 20;
            this.bandD2.Name = C.N(468886033);
            this.bandD2.VisibleIndex = 1;
            this.bandD2.Width = 250;
            // 
            // colD4
            // 
            this.colD4.AppearanceHeader.Options.UseTextOptions = true;
            this.colD4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD4.Caption = C.N(468886030);
            this.colD4.DisplayFormat.FormatString = C.N(468886527);
            this.colD4.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD4.FieldName = C.N(468890601);
            this.colD4.Name = C.N(468886500);
            this.colD4.Visible = true;
            // 
            // colD5
            // 
            this.colD5.AppearanceHeader.Options.UseTextOptions = true;
            this.colD5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD5.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD5.Caption = C.N(468886493);
            this.colD5.DisplayFormat.FormatString = C.N(468886474);
            this.colD5.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD5.FieldName = C.N(468886451);
            this.colD5.Name = C.N(468886432);
            this.colD5.Visible = true;
            // 
            // colD6
            // 
            this.colD6.AppearanceHeader.Options.UseTextOptions = true;
            this.colD6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD6.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD6.Caption = C.N(468886425);
            this.colD6.DisplayFormat.FormatString = C.N(468886474);
            this.colD6.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD6.FieldName = C.N(468886396);
            this.colD6.Name = C.N(468886359);
            this.colD6.Visible = true;
            this.colD6.Width = 100;
            // 
            // bandD3
            // 
            this.bandD3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandD3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandD3.Caption = C.N(468886348);
            this.bandD3.Columns.Add(this.colD7);
            this.bandD3.Columns.Add(this.colD8);
            this.bandD3.Columns.Add(this.colD9);
            this.bandD3.MinWidth = 20;
            this.bandD3.Name = C.N(468886331);
            this.bandD3.VisibleIndex = 2;
            this.bandD3.Width = 250;
            // 
            // colD7
            // 
            this.colD7.AppearanceHeader.Options.UseTextOptions = true;
            this.colD7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD7.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD7.Caption = C.N(468886030);
            this.colD7.DisplayFormat.FormatString = C.N(468886527);
            this.colD7.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD7.FieldName = C.N(468890585);
            this.colD7.Name = C.N(468886312);
            this.colD7.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468890585), C.N(468891260))});
            this.colD7.Visible = true;
            // 
            // colD8
            // 
            this.colD8.AppearanceHeader.Options.UseTextOptions = true;
            this.colD8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD8.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD8.Caption = C.N(468886493);
            this.colD8.DisplayFormat.FormatString = C.N(468886474);
            this.colD8.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD8.FieldName = C.N(468886273);
            this.colD8.Name = C.N(468888831);
            this.colD8.Visible = true;
            // 
            // colD9
            // 
            this.colD9.AppearanceHeader.Options.UseTextOptions = true;
            this.colD9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD9.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD9.Caption = C.N(468886425);
            this.colD9.DisplayFormat.FormatString = C.N(468886474);
            this.colD9.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD9.FieldName = C.N(468885867);
            this.colD9.Name = C.N(468888788);
            this.colD9.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468885867), C.N(468891206))});
            this.colD9.Visible = true;
            this.colD9.Width = 100;
            // 
            // bandD4
            // 
            this.bandD4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandD4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandD4.Caption = C.N(468888781);
            this.bandD4.Columns.Add(this.colD10);
            this.bandD4.Columns.Add(this.colD11);
            this.bandD4.Columns.Add(this.colD12);
            this.bandD4.Columns.Add(this.colD13);
            this.bandD4.Columns.Add(this.colD14);
            this.bandD4.Columns.Add(this.colD15);
            this.bandD4.Columns.Add(this.colD16);
            this.bandD4.MinWidth = 20;
            this.bandD4.Name = C.N(468888742);
            this.bandD4.VisibleIndex = 3;
            this.bandD4.Width = 570;
            // 
            // colD10
            // 
            this.colD10.AppearanceHeader.Options.UseTextOptions = true;
            this.colD10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD10.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD10.Caption = C.N(468886030);
            this.colD10.DisplayFormat.FormatString = C.N(468886527);
            this.colD10.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD10.FieldName = C.N(468891278);
            this.colD10.Name = C.N(468888727);
            this.colD10.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468891278), C.N(468891260))});
            this.colD10.Visible = true;
            // 
            // colD11
            // 
            this.colD11.AppearanceHeader.Options.UseTextOptions = true;
            this.colD11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD11.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD11.Caption = C.N(468886493);
            this.colD11.DisplayFormat.FormatString = C.N(468886474);
            this.colD11.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD11.FieldName = C.N(468888716);
            this.colD11.Name = C.N(468888699);
            this.colD11.Visible = true;
            // 
            // colD12
            // 
            this.colD12.AppearanceHeader.Options.UseTextOptions = true;
            this.colD12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD12.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD12.Caption = C.N(468886425);
            this.colD12.DisplayFormat.FormatString = C.N(468886474);
            this.colD12.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD12.FieldName = C.N(468891233);
            this.colD12.Name = C.N(468888656);
            this.colD12.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468891233), C.N(468891206))});
            this.colD12.Visible = true;
            this.colD12.Width = 100;
            // 
            // colD13
            // 
            this.colD13.AppearanceHeader.Options.UseTextOptions = true;
            this.colD13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD13.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD13.Caption = C.N(468888649);
            this.colD13.DisplayFormat.FormatString = C.N(468886474);
            this.colD13.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD13.FieldName = C.N(468890507);
            this.colD13.Name = C.N(468888620);
            this.colD13.Visible = true;
            // 
            // colD14
            // 
            this.colD14.AppearanceHeader.Options.UseTextOptions = true;
            this.colD14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD14.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD14.Caption = C.N(468888581);
            this.colD14.DisplayFormat.FormatString = C.N(468886474);
            this.colD14.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD14.FieldName = C.N(468890470);
            this.colD14.Name = C.N(468889070);
            this.colD14.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468890470), C.N(468891206))});
            this.colD14.Visible = true;
            this.colD14.Width = 100;
            // 
            // colD15
            // 
            this.colD15.AppearanceHeader.Options.UseTextOptions = true;
            this.colD15.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD15.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD15.Caption = C.N(468889031);
            this.colD15.DisplayFormat.FormatString = C.N(468886474);
            this.colD15.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD15.FieldName = C.N(468889014);
            this.colD15.Name = C.N(468889018);
            this.colD15.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468889014), C.N(468891206))});
            this.colD15.Visible = true;
            this.colD15.Width = 100;
            // 
            // colD16
            // 
            this.colD16.AppearanceHeader.Options.UseTextOptions = true;
            this.colD16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD16.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD16.Caption = C.N(468888979);
            this.colD16.DisplayFormat.FormatString = C.N(468888987);
            this.colD16.DisplayFormat.FormatType = FormatType.Custom;
            this.colD16.FieldName = C.N(468888973);
            this.colD16.Name = C.N(468888953);
            this.colD16.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Custom, C.N(468888973), C.N(468885793), C.N(468888926))});
            this.colD16.Visible = true;
            this.colD16.Width = 45;
            // 
            // bandD5
            // 
            this.bandD5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandD5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandD5.Caption = C.N(468888902);
            this.bandD5.Columns.Add(this.colD17);
            this.bandD5.Columns.Add(this.colD18);
            this.bandD5.Columns.Add(this.colD19);
            this.bandD5.Columns.Add(this.colD20);
            this.bandD5.Columns.Add(this.colD21);
            this.bandD5.Columns.Add(this.colD22);
            this.bandD5.Columns.Add(this.colD23);
            this.bandD5.MinWidth = 20;
            this.bandD5.Name = C.N(468888867);
            this.bandD5.VisibleIndex = 4;
            this.bandD5.Width = 570;
            // 
            // colD17
            // 
            this.colD17.AppearanceHeader.Options.UseTextOptions = true;
            this.colD17.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD17.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD17.Caption = C.N(468886030);
            this.colD17.DisplayFormat.FormatString = C.N(468886527);
            this.colD17.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD17.FieldName = C.N(468890550);
            this.colD17.Name = C.N(468888848);
            this.colD17.Visible = true;
            // 
            // colD18
            // 
            this.colD18.AppearanceHeader.Options.UseTextOptions = true;
            this.colD18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD18.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD18.Caption = C.N(468886493);
            this.colD18.DisplayFormat.FormatString = C.N(468886474);
            this.colD18.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD18.FieldName = C.N(468888841);
            this.colD18.Name = C.N(468889317);
            this.colD18.Visible = true;
            // 
            // colD19
            // 
            this.colD19.AppearanceHeader.Options.UseTextOptions = true;
            this.colD19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD19.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD19.Caption = C.N(468886425);
            this.colD19.DisplayFormat.FormatString = C.N(468886474);
            this.colD19.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD19.FieldName = C.N(468889306);
            this.colD19.Name = C.N(468889264);
            this.colD19.Visible = true;
            this.colD19.Width = 100;
            // 
            // colD20
            // 
            this.colD20.AppearanceHeader.Options.UseTextOptions = true;
            this.colD20.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD20.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD20.Caption = C.N(468889257);
            this.colD20.DisplayFormat.FormatString = C.N(468886474);
            this.colD20.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD20.FieldName = C.N(468890460);
            this.colD20.Name = C.N(468889230);
            this.colD20.Visible = true;
            // 
            // colD21
            // 
            this.colD21.AppearanceHeader.Options.UseTextOptions = true;
            this.colD21.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD21.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD21.Caption = C.N(468889191);
            this.colD21.DisplayFormat.FormatString = C.N(468886474);
            this.colD21.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD21.FieldName = C.N(468891211);
            this.colD21.Name = C.N(468889182);
            this.colD21.Visible = true;
            this.colD21.Width = 100;
            // 
            // colD22
            // 
            this.colD22.AppearanceHeader.Options.UseTextOptions = true;
            this.colD22.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD22.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD22.Caption = C.N(468889143);
            this.colD22.DisplayFormat.FormatString = C.N(468886474);
            this.colD22.DisplayFormat.FormatType = FormatType.Numeric;
            this.colD22.FieldName = C.N(468885827);
            this.colD22.Name = C.N(468889124);
            this.colD22.Visible = true;
            this.colD22.Width = 100;
            // 
            // colD23
            // 
            this.colD23.AppearanceHeader.Options.UseTextOptions = true;
            this.colD23.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD23.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD23.Caption = C.N(468888979);
            this.colD23.DisplayFormat.FormatString = C.N(468888987);
            this.colD23.DisplayFormat.FormatType = FormatType.Custom;
            this.colD23.FieldName = C.N(468885812);
            this.colD23.Name = C.N(468889117);
            this.colD23.Visible = true;
            this.colD23.Width = 45;
            // 
            // bandD6
            // 
            this.bandD6.Columns.Add(this.colD24);
            this.bandD6.Columns.Add(this.colD25);
            this.bandD6.Name = C.N(468889586);
            this.bandD6.VisibleIndex = 5;
            this.bandD6.Width = 180;
            // 
            // colD24
            // 
            this.colD24.AppearanceHeader.Options.UseTextOptions = true;
            this.colD24.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD24.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD24.Caption = C.N(468891406);
            this.colD24.FieldName = C.N(468889851);
            this.colD24.Name = C.N(468889570);
            this.colD24.Visible = true;
            this.colD24.Width = 90;
            // 
            // colD25
            // 
            this.colD25.AppearanceHeader.Options.UseTextOptions = true;
            this.colD25.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colD25.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colD25.Caption = C.N(468889794);
            this.colD25.FieldName = C.N(468889777);
            this.colD25.Name = C.N(468889563);
            this.colD25.Visible = true;
            this.colD25.Width = 90;
            // 
            // gcWH
            // 
            this.gcWH.Dock = DockStyle.Fill;
            this.gcWH.Location = new Point(0, 0);
            this.gcWH.MainView = this.gvWH;
            this.gcWH.Name = C.N(468889520);
            this.gcWH.Size = new Size(1005, 381);
            this.gcWH.TabIndex = 0;
            this.gcWH.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWH,
            this.bgvWHDetail});
            // 
            // gvWH
            // 
            this.gvWH.Appearance.OddRow.BackColor = Color.AliceBlue;
            this.gvWH.Appearance.OddRow.Options.UseBackColor = true;
            this.gvWH.Bands.AddRange(new GridBand[] {
            this.bandW1,
            this.bandW2,
            this.bandW3,
            this.bandW4,
            this.bandW5,
            this.bandW6});
            this.gvWH.ColumnPanelRowHeight = 60;
            this.gvWH.Columns.AddRange(new BandedGridColumn[] {
            this.colW1,
            this.colW2,
            this.colW3,
            this.colW4,
            this.colW5,
            this.colW6,
            this.colW7,
            this.colW8,
            this.colW9,
            this.colW10});
            this.gvWH.GridControl = this.gcWH;
            this.gvWH.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(SummaryItemType.Count, C.N(468891283), this.colW3, string.Empty),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468890550), this.colW6, C.N(468891260)),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468891211), this.colW8, C.N(468891206))});
            this.gvWH.Name = C.N(468889514);
            this.gvWH.OptionsBehavior.Editable = false;
            this.gvWH.OptionsDetail.ShowDetailTabs = false;
            this.gvWH.OptionsMenu.EnableFooterMenu = false;
            this.gvWH.OptionsPrint.AutoWidth = false;
            this.gvWH.OptionsSelection.MultiSelect = true;
            this.gvWH.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gvWH.OptionsView.ColumnAutoWidth = false;
            this.gvWH.OptionsView.EnableAppearanceOddRow = true;
            this.gvWH.OptionsView.ShowAutoFilterRow = true;
            this.gvWH.OptionsView.ShowFooter = true;
            this.gvWH.OptionsView.ShowGroupPanel = false;
            // 
            // bandW1
            // 
            this.bandW1.Columns.Add(this.colW1);
            this.bandW1.Name = C.N(468889476);
            this.bandW1.VisibleIndex = 0;
            this.bandW1.Width = 100;
            // 
            // colW1
            // 
            this.colW1.AppearanceHeader.Options.UseTextOptions = true;
            this.colW1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW1.Caption = C.N(468889460);
            this.colW1.FieldName = C.N(468890145);
            this.colW1.Name = C.N(468889439);
            this.colW1.Visible = true;
            this.colW1.Width = 100;
            // 
            // bandW2
            // 
            this.bandW2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandW2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandW2.Caption = C.N(468889396);
            this.bandW2.Columns.Add(this.colW2);
            this.bandW2.Columns.Add(this.colW3);
            this.bandW2.Columns.Add(this.colW4);
            this.bandW2.Columns.Add(this.colW5);
            this.bandW2.Columns.Add(this.colW7);
            this.bandW2.Name = C.N(468889375);
            this.bandW2.VisibleIndex = 1;
            this.bandW2.Width = 475;
            // 
            // colW2
            // 
            this.colW2.AppearanceHeader.Options.UseTextOptions = true;
            this.colW2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW2.Caption = C.N(468889356);
            this.colW2.FieldName = C.N(468887801);
            this.colW2.Name = C.N(468887784);
            this.colW2.Visible = true;
            this.colW2.Width = 100;
            // 
            // colW3
            // 
            this.colW3.AppearanceHeader.Options.UseTextOptions = true;
            this.colW3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW3.Caption = C.N(468887751);
            this.colW3.FieldName = C.N(468887018);
            this.colW3.Name = C.N(468890280);
            this.colW3.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Count)});
            this.colW3.Visible = true;
            this.colW3.Width = 100;
            // 
            // colW4
            // 
            this.colW4.AppearanceHeader.Options.UseTextOptions = true;
            this.colW4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW4.Caption = C.N(468887738);
            this.colW4.FieldName = C.N(468887711);
            this.colW4.Name = C.N(468887682);
            this.colW4.Visible = true;
            this.colW4.Width = 150;
            // 
            // colW5
            // 
            this.colW5.AppearanceHeader.Options.UseTextOptions = true;
            this.colW5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW5.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW5.Caption = C.N(468887664);
            this.colW5.FieldName = C.N(468887637);
            this.colW5.Name = C.N(468887643);
            this.colW5.Visible = true;
            this.colW5.Width = 50;
            // 
            // colW7
            // 
            this.colW7.AppearanceHeader.Options.UseTextOptions = true;
            this.colW7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW7.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW7.Caption = C.N(468889257);
            this.colW7.DisplayFormat.FormatString = C.N(468886474);
            this.colW7.DisplayFormat.FormatType = FormatType.Numeric;
            this.colW7.FieldName = C.N(468890460);
            this.colW7.Name = C.N(468887625);
            this.colW7.Visible = true;
            // 
            // bandW3
            // 
            this.bandW3.Caption = C.N(468887591);
            this.bandW3.Columns.Add(this.colW10);
            this.bandW3.Name = C.N(468887599);
            this.bandW3.VisibleIndex = 2;
            this.bandW3.Width = 100;
            // 
            // colW10
            // 
            this.colW10.AppearanceHeader.Options.UseTextOptions = true;
            this.colW10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW10.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW10.Caption = C.N(468887583);
            this.colW10.DisplayFormat.FormatString = C.N(468888010);
            this.colW10.DisplayFormat.FormatType = FormatType.Numeric;
            this.colW10.FieldName = C.N(468890611);
            this.colW10.Name = C.N(468887987);
            this.colW10.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468890611), C.N(468891607))});
            this.colW10.Visible = true;
            this.colW10.Width = 100;
            // 
            // bandW4
            // 
            this.bandW4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandW4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandW4.Caption = C.N(468887979);
            this.bandW4.Columns.Add(this.colW6);
            this.bandW4.Columns.Add(this.colW8);
            this.bandW4.Name = C.N(468887920);
            this.bandW4.VisibleIndex = 3;
            this.bandW4.Width = 175;
            // 
            // colW6
            // 
            this.colW6.AppearanceHeader.Options.UseTextOptions = true;
            this.colW6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW6.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW6.Caption = C.N(468886030);
            this.colW6.DisplayFormat.FormatString = C.N(468886527);
            this.colW6.DisplayFormat.FormatType = FormatType.Numeric;
            this.colW6.FieldName = C.N(468890550);
            this.colW6.Name = C.N(468887905);
            this.colW6.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468890550), C.N(468891260))});
            this.colW6.Visible = true;
            // 
            // colW8
            // 
            this.colW8.AppearanceHeader.Options.UseTextOptions = true;
            this.colW8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW8.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW8.Caption = C.N(468887903);
            this.colW8.DisplayFormat.FormatString = C.N(468886474);
            this.colW8.DisplayFormat.FormatType = FormatType.Numeric;
            this.colW8.FieldName = C.N(468890445);
            this.colW8.Name = C.N(468887866);
            this.colW8.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468890445), C.N(468891206))});
            this.colW8.Visible = true;
            this.colW8.Width = 100;
            // 
            // bandW5
            // 
            this.bandW5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandW5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandW5.Caption = C.N(468887826);
            this.bandW5.Name = C.N(468887821);
            this.bandW5.Visible = false;
            this.bandW5.VisibleIndex = -1;
            this.bandW5.Width = 375;
            // 
            // bandW6
            // 
            this.bandW6.Caption = C.N(468887591);
            this.bandW6.Columns.Add(this.colW9);
            this.bandW6.Name = C.N(468888302);
            this.bandW6.VisibleIndex = 4;
            this.bandW6.Width = 100;
            // 
            // colW9
            // 
            this.colW9.AppearanceHeader.Options.UseTextOptions = true;
            this.colW9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colW9.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colW9.Caption = C.N(468889671);
            this.colW9.FieldName = C.N(468889660);
            this.colW9.Name = C.N(468888287);
            this.colW9.Visible = true;
            this.colW9.Width = 100;
            // 
            // btnAux1
            // 
            this.btnAux1.Location = new Point(222, 5);
            this.btnAux1.Name = C.N(468888244);
            this.btnAux1.Size = new Size(99, 23);
            this.btnAux1.TabIndex = 2;
            this.btnAux1.Text = C.N(468888224);
            // 
            // btnAux2
            // 
            this.btnAux2.Location = new Point(117, 5);
            this.btnAux2.Name = C.N(468888223);
            this.btnAux2.Size = new Size(99, 23);
            this.btnAux2.TabIndex = 1;
            this.btnAux2.Text = C.N(468888203);
            // 
            // btnAux3
            // 
            this.btnAux3.Location = new Point(12, 5);
            this.btnAux3.Name = C.N(468888184);
            this.btnAux3.Size = new Size(99, 23);
            this.btnAux3.TabIndex = 0;
            this.btnAux3.Text = C.N(468888148);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.barDockControlLeft);
            this.xtraTabPage1.Name = C.N(468888135);
            this.xtraTabPage1.Size = new Size(852, 161);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 161);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = C.N(468888114);
            this.xtraTabPage2.Size = new Size(0, 0);
            // 
            // pcTop
            // 
            this.pcTop.Controls.Add(this.deEnd);
            this.pcTop.Controls.Add(this.lcDash);
            this.pcTop.Controls.Add(this.deBegin);
            this.pcTop.Controls.Add(this.lcBegin);
            this.pcTop.Controls.Add(this.lcWH);
            this.pcTop.Controls.Add(this.lkeWH);
            this.pcTop.Controls.Add(this.sbRefresh);
            this.pcTop.Dock = DockStyle.Top;
            this.pcTop.Location = new Point(0, 0);
            this.pcTop.Name = C.N(468890968);
            this.pcTop.Size = new Size(1011, 38);
            this.pcTop.TabIndex = 0;
            // 
            // deEnd
            // 
            this.deEnd.EditValue = new System.DateTime(2014, 3, 20, 16, 45, 10, 680);
            this.deEnd.Location = new Point(419, 9);
            this.deEnd.Name = C.N(468888097);
            this.deEnd.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.deEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.deEnd.Properties.DisplayFormat.FormatString = C.N(468888081);
            this.deEnd.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.deEnd.Properties.EditFormat.FormatString = C.N(468888081);
            this.deEnd.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.deEnd.Properties.Mask.EditMask = C.N(468888078);
            this.deEnd.Properties.Mask.MaskType = MaskType.RegEx;
            this.deEnd.Size = new Size(80, 20);
            this.deEnd.TabIndex = 8;
            // 
            // lcDash
            // 
            this.lcDash.Location = new Point(409, 12);
            this.lcDash.Name = C.N(468888537);
            this.lcDash.Size = new Size(4, 13);
            this.lcDash.TabIndex = 10;
            this.lcDash.Text = C.N(468888501);
            // 
            // deBegin
            // 
            this.deBegin.EditValue = new System.DateTime(2014, 3, 20, 16, 45, 10, 680);
            this.deBegin.Location = new Point(323, 9);
            this.deBegin.Name = C.N(468888509);
            this.deBegin.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.deBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.deBegin.Properties.DisplayFormat.FormatString = C.N(468888081);
            this.deBegin.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.deBegin.Properties.EditFormat.FormatString = C.N(468888081);
            this.deBegin.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.deBegin.Properties.Mask.EditMask = C.N(468888078);
            this.deBegin.Properties.Mask.MaskType = MaskType.RegEx;
            this.deBegin.Size = new Size(80, 20);
            this.deBegin.TabIndex = 7;
            // 
            // lcBegin
            // 
            this.lcBegin.Location = new Point(279, 12);
            this.lcBegin.Name = C.N(468890030);
            this.lcBegin.Size = new Size(38, 13);
            this.lcBegin.TabIndex = 8;
            this.lcBegin.Text = C.N(468888491);
            // 
            // lcWH
            // 
            this.lcWH.Location = new Point(13, 12);
            this.lcWH.Name = C.N(468888452);
            this.lcWH.Size = new Size(96, 13);
            this.lcWH.TabIndex = 6;
            this.lcWH.Text = C.N(468888432);
            // 
            // lkeWH
            // 
            this.lkeWH.Location = new Point(115, 9);
            this.lkeWH.Name = C.N(468888391);
            this.lkeWH.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lkeWH.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(C.N(468887711), C.N(468888370))});
            this.lkeWH.Properties.DisplayMember = C.N(468887711);
            this.lkeWH.Properties.NullText = string.Empty;
            this.lkeWH.Properties.ValueMember = C.N(468893255);
            this.lkeWH.Size = new Size(147, 20);
            this.lkeWH.TabIndex = 0;
            this.lkeWH.EditValueChanged += new System.EventHandler(this.lkeWH_EditValueChanged);
            // 
            // sbRefresh
            // 
            this.sbRefresh.Location = new Point(505, 6);
            this.sbRefresh.Name = C.N(468888359);
            this.sbRefresh.Size = new Size(75, 24);
            this.sbRefresh.TabIndex = 3;
            this.sbRefresh.Text = C.N(468888360);
            this.sbRefresh.Click += new System.EventHandler(this.bbiRefresh_ItemClick);
            // 
            // tcMain
            // 
            this.tcMain.Dock = DockStyle.Fill;
            this.tcMain.Location = new Point(0, 38);
            this.tcMain.Name = C.N(468888347);
            this.tcMain.SelectedTabPage = this.tpRFile;
            this.tcMain.Size = new Size(1011, 447);
            this.tcMain.TabIndex = 2;
            this.tcMain.TabPages.AddRange(new XtraTabPage[] {
            this.tpRFile,
            this.tpWH});
            // 
            // tpRFile
            // 
            this.tpRFile.Controls.Add(this.gcRFile);
            this.tpRFile.Controls.Add(this.pcRFileBottom);
            this.tpRFile.Name = C.N(468882677);
            this.tpRFile.Size = new Size(1005, 419);
            this.tpRFile.Text = C.N(468882656);
            // 
            // gcRFile
            // 
            this.gcRFile.Dock = DockStyle.Fill;
            this.gcRFile.Location = new Point(0, 0);
            this.gcRFile.MainView = this.gvRFile;
            this.gcRFile.Name = C.N(468882567);
            this.gcRFile.Size = new Size(1005, 381);
            this.gcRFile.TabIndex = 3;
            this.gcRFile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRFile});
            this.gcRFile.MouseDoubleClick += new MouseEventHandler(this.gvWH_DoubleClick);
            // 
            // gvRFile
            // 
            this.gvRFile.Appearance.OddRow.BackColor = Color.AliceBlue;
            this.gvRFile.Appearance.OddRow.Options.UseBackColor = true;
            this.gvRFile.BandPanelRowHeight = 35;
            this.gvRFile.Bands.AddRange(new GridBand[] {
            this.bandR1,
            this.bandR2,
            this.bandR3,
            this.bandR4,
            this.bandR5,
            this.bandR6,
            this.bandR7});
            this.gvRFile.ColumnPanelRowHeight = 55;
            this.gvRFile.Columns.AddRange(new BandedGridColumn[] {
            this.colR1,
            this.colR2,
            this.colR3,
            this.colR4,
            this.colR5,
            this.colR13,
            this.colR10,
            this.colR14,
            this.colR6,
            this.colR7,
            this.colR8,
            this.colR9,
            this.colR11,
            this.colR12,
            this.colR15,
            this.colR16,
            this.colR17,
            this.colR18,
            this.colR19,
            this.colR20});
            this.gvRFile.GridControl = this.gcRFile;
            this.gvRFile.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(SummaryItemType.Count, C.N(468891283), this.colR3, string.Empty),
            new GridGroupSummaryItem(SummaryItemType.Sum, C.N(468891278), this.colR8, C.N(468891260))});
            this.gvRFile.Name = C.N(468882546);
            this.gvRFile.OptionsBehavior.Editable = false;
            this.gvRFile.OptionsMenu.EnableFooterMenu = false;
            this.gvRFile.OptionsPrint.AutoWidth = false;
            this.gvRFile.OptionsSelection.MultiSelect = true;
            this.gvRFile.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gvRFile.OptionsView.ColumnAutoWidth = false;
            this.gvRFile.OptionsView.EnableAppearanceOddRow = true;
            this.gvRFile.OptionsView.ShowAutoFilterRow = true;
            this.gvRFile.OptionsView.ShowFooter = true;
            this.gvRFile.OptionsView.ShowGroupPanel = false;
            // 
            // colR1
            // 
            this.colR1.AppearanceHeader.Options.UseTextOptions = true;
            this.colR1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR1.Caption = C.N(468889460);
            this.colR1.FieldName = C.N(468890145);
            this.colR1.Name = C.N(468882529);
            this.colR1.Visible = true;
            this.colR1.Width = 100;
            // 
            // colR2
            // 
            this.colR2.AppearanceHeader.Options.UseTextOptions = true;
            this.colR2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR2.Caption = C.N(468889356);
            this.colR2.FieldName = C.N(468887801);
            this.colR2.Name = C.N(468882502);
            this.colR2.Visible = true;
            this.colR2.Width = 100;
            // 
            // colR3
            // 
            this.colR3.AppearanceHeader.Options.UseTextOptions = true;
            this.colR3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR3.Caption = C.N(468887751);
            this.colR3.FieldName = C.N(468887018);
            this.colR3.Name = C.N(468882485);
            this.colR3.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Count)});
            this.colR3.Visible = true;
            this.colR3.Width = 100;
            // 
            // colR4
            // 
            this.colR4.AppearanceHeader.Options.UseTextOptions = true;
            this.colR4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR4.Caption = C.N(468887738);
            this.colR4.FieldName = C.N(468887711);
            this.colR4.Name = C.N(468882464);
            this.colR4.Visible = true;
            this.colR4.Width = 150;
            // 
            // colR5
            // 
            this.colR5.AppearanceHeader.Options.UseTextOptions = true;
            this.colR5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR5.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR5.Caption = C.N(468887664);
            this.colR5.FieldName = C.N(468887637);
            this.colR5.Name = C.N(468882463);
            this.colR5.Visible = true;
            this.colR5.Width = 60;
            // 
            // colR6
            // 
            this.colR6.AppearanceHeader.Options.UseTextOptions = true;
            this.colR6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR6.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR6.Caption = C.N(468886030);
            this.colR6.DisplayFormat.FormatString = C.N(468882442);
            this.colR6.DisplayFormat.FormatType = FormatType.Numeric;
            this.colR6.FieldName = C.N(468890601);
            this.colR6.Name = C.N(468882931);
            this.colR6.Visible = true;
            this.colR6.Width = 80;
            // 
            // colR7
            // 
            this.colR7.AppearanceHeader.Options.UseTextOptions = true;
            this.colR7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR7.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR7.Caption = C.N(468886030);
            this.colR7.DisplayFormat.FormatString = C.N(468882442);
            this.colR7.DisplayFormat.FormatType = FormatType.Numeric;
            this.colR7.FieldName = C.N(468890585);
            this.colR7.Name = C.N(468882920);
            this.colR7.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468890585), C.N(468882880))});
            this.colR7.Visible = true;
            this.colR7.Width = 80;
            // 
            // colR8
            // 
            this.colR8.AppearanceHeader.Options.UseTextOptions = true;
            this.colR8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR8.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR8.Caption = C.N(468886030);
            this.colR8.DisplayFormat.FormatString = C.N(468882442);
            this.colR8.DisplayFormat.FormatType = FormatType.Numeric;
            this.colR8.FieldName = C.N(468891278);
            this.colR8.Name = C.N(468882869);
            this.colR8.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(SummaryItemType.Sum, C.N(468891278), C.N(468882880))});
            this.colR8.Visible = true;
            this.colR8.Width = 80;
            // 
            // colR9
            // 
            this.colR9.AppearanceHeader.Options.UseTextOptions = true;
            this.colR9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR9.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR9.Caption = C.N(468886030);
            this.colR9.DisplayFormat.FormatString = C.N(468882442);
            this.colR9.DisplayFormat.FormatType = FormatType.Numeric;
            this.colR9.FieldName = C.N(468890550);
            this.colR9.Name = C.N(468882848);
            this.colR9.Visible = true;
            this.colR9.Width = 80;
            // 
            // colR10
            // 
            this.colR10.AppearanceHeader.Options.UseTextOptions = true;
            this.colR10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR10.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR10.Caption = C.N(468886199);
            this.colR10.DisplayFormat.FormatString = C.N(468891527);
            this.colR10.DisplayFormat.FormatType = FormatType.DateTime;
            this.colR10.FieldName = C.N(468891518);
            this.colR10.FilterMode = ColumnFilterMode.DisplayText;
            this.colR10.Name = C.N(468891493);
            this.colR10.Visible = true;
            this.colR10.Width = 100;
            // 
            // colR11
            // 
            this.colR11.AppearanceHeader.Options.UseTextOptions = true;
            this.colR11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR11.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR11.Caption = C.N(468891406);
            this.colR11.FieldName = C.N(468889851);
            this.colR11.Name = C.N(468889837);
            this.colR11.Visible = true;
            // 
            // colR12
            // 
            this.colR12.AppearanceHeader.Options.UseTextOptions = true;
            this.colR12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR12.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR12.Caption = C.N(468889794);
            this.colR12.FieldName = C.N(468889777);
            this.colR12.Name = C.N(468889765);
            this.colR12.Visible = true;
            // 
            // colR13
            // 
            this.colR13.AppearanceHeader.Options.UseTextOptions = true;
            this.colR13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR13.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR13.Caption = C.N(468891155);
            this.colR13.FieldName = C.N(468891146);
            this.colR13.Name = C.N(468891647);
            this.colR13.Visible = true;
            this.colR13.Width = 60;
            // 
            // colR14
            // 
            this.colR14.AppearanceHeader.Options.UseTextOptions = true;
            this.colR14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR14.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR14.Caption = C.N(468891472);
            this.colR14.FieldName = C.N(468891451);
            this.colR14.Name = C.N(468891414);
            this.colR14.Visible = true;
            this.colR14.Width = 100;
            // 
            // colR15
            // 
            this.colR15.AppearanceHeader.Options.UseTextOptions = true;
            this.colR15.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR15.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR15.Caption = C.N(468889754);
            this.colR15.FieldName = C.N(468889715);
            this.colR15.Name = C.N(468889710);
            this.colR15.Visible = true;
            this.colR15.Width = 130;
            // 
            // colR16
            // 
            this.colR16.AppearanceHeader.Options.UseTextOptions = true;
            this.colR16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR16.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR16.Caption = C.N(468889671);
            this.colR16.FieldName = C.N(468889660);
            this.colR16.Name = C.N(468889635);
            this.colR16.Visible = true;
            this.colR16.Width = 130;
            // 
            // colR17
            // 
            this.colR17.AppearanceHeader.Options.UseTextOptions = true;
            this.colR17.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR17.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR17.Caption = C.N(468882847);
            this.colR17.FieldName = C.N(468882736);
            this.colR17.Name = C.N(468882732);
            this.colR17.Visible = true;
            this.colR17.Width = 130;
            // 
            // colR18
            // 
            this.colR18.AppearanceHeader.Options.UseTextOptions = true;
            this.colR18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR18.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR18.Caption = C.N(468882692);
            this.colR18.FieldName = C.N(468883131);
            this.colR18.Name = C.N(468883113);
            this.colR18.Visible = true;
            this.colR18.Width = 130;
            // 
            // colR19
            // 
            this.colR19.AppearanceHeader.Options.UseTextOptions = true;
            this.colR19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR19.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR19.Caption = C.N(468889613);
            this.colR19.DisplayFormat.FormatString = C.N(468891527);
            this.colR19.DisplayFormat.FormatType = FormatType.DateTime;
            this.colR19.FieldName = C.N(468891049);
            this.colR19.FilterMode = ColumnFilterMode.DisplayText;
            this.colR19.Name = C.N(468890074);
            this.colR19.Visible = true;
            this.colR19.Width = 100;
            // 
            // pcRFileBottom
            // 
            this.pcRFileBottom.BorderStyle = BorderStyles.NoBorder;
            this.pcRFileBottom.Controls.Add(this.pbFind);
            this.pcRFileBottom.Controls.Add(this.gbFind);
            this.pcRFileBottom.Controls.Add(this.sbPrintRFile);
            this.pcRFileBottom.Dock = DockStyle.Bottom;
            this.pcRFileBottom.Location = new Point(0, 381);
            this.pcRFileBottom.Name = C.N(468883073);
            this.pcRFileBottom.Size = new Size(1005, 38);
            this.pcRFileBottom.TabIndex = 2;
            // 
            // pbFind
            // 
            this.pbFind.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbFind.Location = new Point(565, 16);
            this.pbFind.Name = C.N(468890932);
            this.pbFind.Size = new Size(172, 8);
            this.pbFind.Step = 1;
            this.pbFind.TabIndex = 6;
            // 
            // gbFind
            // 
            this.gbFind.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.gbFind.Image = ((Image)(resources.GetObject(C.N(468883069))));
            this.gbFind.Location = new Point(743, 7);
            this.gbFind.Name = C.N(468883026);
            this.gbFind.Size = new Size(160, 24);
            this.gbFind.TabIndex = 5;
            this.gbFind.Text = C.N(468883009);
            this.gbFind.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // sbPrintRFile
            // 
            this.sbPrintRFile.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.sbPrintRFile.Location = new Point(909, 7);
            this.sbPrintRFile.Name = C.N(468882972);
            this.sbPrintRFile.Size = new Size(89, 24);
            this.sbPrintRFile.TabIndex = 4;
            this.sbPrintRFile.Text = C.N(468882959);
            this.sbPrintRFile.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // tpWH
            // 
            this.tpWH.Controls.Add(this.gcWH);
            this.tpWH.Controls.Add(this.pcWHBottom);
            this.tpWH.Name = C.N(468883450);
            this.tpWH.Size = new Size(1005, 419);
            this.tpWH.Text = C.N(468883433);
            // 
            // pcWHBottom
            // 
            this.pcWHBottom.BorderStyle = BorderStyles.NoBorder;
            this.pcWHBottom.Controls.Add(this.sbPrintWH);
            this.pcWHBottom.Dock = DockStyle.Bottom;
            this.pcWHBottom.Location = new Point(0, 381);
            this.pcWHBottom.Name = C.N(468890034);
            this.pcWHBottom.Size = new Size(1005, 38);
            this.pcWHBottom.TabIndex = 1;
            // 
            // sbPrintWH
            // 
            this.sbPrintWH.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.sbPrintWH.Location = new Point(909, 7);
            this.sbPrintWH.Name = C.N(468883368);
            this.sbPrintWH.Size = new Size(89, 24);
            this.sbPrintWH.TabIndex = 4;
            this.sbPrintWH.Text = C.N(468882959);
            this.sbPrintWH.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // colR20
            // 
            this.colR20.AppearanceHeader.Options.UseTextOptions = true;
            this.colR20.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colR20.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.colR20.Caption = C.N(468890325);
            this.colR20.FieldName = C.N(468890300);
            this.colR20.Name = C.N(468883355);
            this.colR20.Visible = true;
            this.colR20.Width = 100;
            // 
            // bandR1
            // 
            this.bandR1.Columns.Add(this.colR1);
            this.bandR1.Name = C.N(468883315);
            this.bandR1.VisibleIndex = 0;
            this.bandR1.Width = 100;
            // 
            // bandR2
            // 
            this.bandR2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandR2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandR2.Caption = C.N(468889396);
            this.bandR2.Columns.Add(this.colR2);
            this.bandR2.Columns.Add(this.colR3);
            this.bandR2.Columns.Add(this.colR4);
            this.bandR2.Columns.Add(this.colR5);
            this.bandR2.Name = C.N(468883299);
            this.bandR2.VisibleIndex = 1;
            this.bandR2.Width = 410;
            // 
            // bandR3
            // 
            this.bandR3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandR3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandR3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bandR3.Caption = C.N(468886066);
            this.bandR3.Columns.Add(this.colR6);
            this.bandR3.Name = C.N(468883293);
            this.bandR3.VisibleIndex = 2;
            this.bandR3.Width = 80;
            // 
            // bandR4
            // 
            this.bandR4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandR4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandR4.Caption = C.N(468886348);
            this.bandR4.Columns.Add(this.colR7);
            this.bandR4.Name = C.N(468883277);
            this.bandR4.VisibleIndex = 3;
            this.bandR4.Width = 80;
            // 
            // bandR5
            // 
            this.bandR5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandR5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandR5.Caption = C.N(468888781);
            this.bandR5.Columns.Add(this.colR8);
            this.bandR5.Name = C.N(468883261);
            this.bandR5.VisibleIndex = 4;
            this.bandR5.Width = 80;
            // 
            // bandR6
            // 
            this.bandR6.AppearanceHeader.Options.UseTextOptions = true;
            this.bandR6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandR6.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bandR6.Caption = C.N(468883245);
            this.bandR6.Columns.Add(this.colR9);
            this.bandR6.Name = C.N(468881658);
            this.bandR6.VisibleIndex = 5;
            this.bandR6.Width = 80;
            // 
            // bandR7
            // 
            this.bandR7.AppearanceHeader.Options.UseTextOptions = true;
            this.bandR7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandR7.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.bandR7.Caption = C.N(468886261);
            this.bandR7.Columns.Add(this.colR10);
            this.bandR7.Columns.Add(this.colR11);
            this.bandR7.Columns.Add(this.colR12);
            this.bandR7.Columns.Add(this.colR13);
            this.bandR7.Columns.Add(this.colR14);
            this.bandR7.Columns.Add(this.colR15);
            this.bandR7.Columns.Add(this.colR16);
            this.bandR7.Columns.Add(this.colR17);
            this.bandR7.Columns.Add(this.colR18);
            this.bandR7.Columns.Add(this.colR19);
            this.bandR7.Columns.Add(this.colR20);
            this.bandR7.Name = C.N(468881643);
            this.bandR7.VisibleIndex = 6;
            this.bandR7.Width = 1130;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1011, 485);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.pcTop);
            this.Name = C.N(468881627);
            this.ShowIcon = false;
            this.Text = C.N(468881615);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bgvWHDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWH)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcTop)).EndInit();
            this.pcTop.ResumeLayout(false);
            this.pcTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkeWH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpRFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcRFileBottom)).EndInit();
            this.pcRFileBottom.ResumeLayout(false);
            this.tpWH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcWHBottom)).EndInit();
            this.pcWHBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SimpleButton btnAux1;
        private SimpleButton btnAux2;
        private SimpleButton btnAux3;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private BarDockControl barDockControlLeft;
        private GridControl gcWH;
        private PanelControl pcTop;
        private SimpleButton sbRefresh;
        private LabelControl lcWH;
        private LookUpEdit lkeWH;
        private XtraTabControl tcMain;
        private XtraTabPage tpWH;
        private BandedGridView gvWH;
        private BandedGridColumn colW3;
        private BandedGridColumn colW4;
        private BandedGridColumn colW6;
        private BandedGridColumn colW5;
        private BandedGridColumn colW2;
        private BandedGridColumn colW7;
        private BandedGridColumn colW8;
        private XtraTabPage tpRFile;
        private BandedGridView bgvWHDetail;
        private BandedGridColumn colD1;
        private BandedGridColumn colD2;
        private BandedGridColumn colD3;
        private BandedGridColumn colD4;
        private BandedGridColumn colD5;
        private BandedGridColumn colD6;
        private BandedGridColumn colD7;
        private BandedGridColumn colD8;
        private BandedGridColumn colD9;
        private BandedGridColumn colD10;
        private BandedGridColumn colD11;
        private BandedGridColumn colD12;
        private BandedGridColumn colD13;
        private BandedGridColumn colD14;
        private BandedGridColumn colD15;
        private BandedGridColumn colD16;
        private BandedGridColumn colD17;
        private BandedGridColumn colD18;
        private BandedGridColumn colD19;
        private BandedGridColumn colD20;
        private BandedGridColumn colD21;
        private BandedGridColumn colD22;
        private BandedGridColumn colD23;
        private GridBand bandD1;
        private GridBand bandD2;
        private GridBand bandD3;
        private GridBand bandD4;
        private GridBand bandD5;
        private GridBand bandD6;
        private BandedGridColumn colD24;
        private BandedGridColumn colD25;
        private PanelControl pcWHBottom;
        private SimpleButton sbPrintWH;
        private PanelControl pcRFileBottom;
        private SimpleButton sbPrintRFile;
        private BandedGridColumn colW9;
        private BandedGridColumn colW10;
        private GridControl gcRFile;
        private BandedGridView gvRFile;
        private BandedGridColumn colR2;
        private BandedGridColumn colR3;
        private BandedGridColumn colR4;
        private BandedGridColumn colR5;
        private BandedGridColumn colR8;
        private BandedGridColumn colR9;
        private BandedGridColumn colR10;
        private BandedGridColumn colR11;
        private BandedGridColumn colR12;
        private BandedGridColumn colR13;
        private BandedGridColumn colR14;
        private BandedGridColumn colR15;
        private BandedGridColumn colR16;
        private BandedGridColumn colR7;
        private BandedGridColumn colR19;
        private SimpleButton gbFind;
        private BandedGridColumn colR6;
        private _dateEdit deBegin;
        private LabelControl lcBegin;
        private ProgressBar pbFind;
        private _dateEdit deEnd;
        private LabelControl lcDash;
        private BandedGridColumn colR1;
        private GridBand bandW1;
        private BandedGridColumn colW1;
        private GridBand bandW2;
        private GridBand bandW3;
        private GridBand bandW4;
        private GridBand bandW5;
        private GridBand bandW6;
        private BandedGridColumn colR17;
        private BandedGridColumn colR18;
        private GridBand bandR1;
        private GridBand bandR2;
        private GridBand bandR3;
        private GridBand bandR4;
        private GridBand bandR5;
        private GridBand bandR6;
        private GridBand bandR7;
        private BandedGridColumn colR20;
    }
}
