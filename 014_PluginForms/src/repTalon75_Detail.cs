/*
 * Prints a two-row header and, for each row from a database query keyed by full_id, a two-row
 * detail table. Callers set full_id, and optionally country_code, before the report prints. The
 * BeforePrint handler then changes the header captions for a non-default country_code, fills the
 * data set and binds four detail cells to its columns.
 */
#region

using DevExpress.XtraReports.UI;
using PluginInterface;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;

#endregion

namespace PluginForms
{
    public class repTalon75_Detail : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable headerTable;
        private XRTableRow headerRow1;
        private XRTableCell xrtc_01;
        private XRTableRow headerRow2;
        private XRTableCell xrtc_02;
        private XRTableCell xrtc1;
        private XRTableCell xrtc2;
        private XRTable detailTable;
        private XRTableRow detailRow1;
        private XRTableCell xrtc_03;
        private XRTableRow detailRow2;
        private XRTableCell xrtc_04;
        private XRTableCell xrd;
        private XRTableCell xrtc;

        /// <summary>
        /// Sent as the query parameter and read only in BeforePrint, so it must be assigned before
        /// printing.
        /// </summary>
        public string full_id = string.Empty;
        public string country_code = Strings.Oils;
        private DataSet dtSource = new DataSet();

        public repTalon75_Detail()
        {
            InitializeComponent();
        }

        private void XtraReport1_BeforePrint(object sender, PrintEventArgs e)
        {
            // Any value other than the default replaces all four header captions set in
            // InitializeComponent.
            if (country_code != Strings.Oils)
            {
                xrtc_01.Text = Strings.s624;
                xrtc_02.Text = Strings.s625;
                xrtc1.Text = Strings.updateHint2;
                xrtc2.Text = Strings.s626;
            }
            FormPlugin.DBRes.AddParam(new SqlParameter(Strings.reg_no, SqlDbType.NVarChar, 50)).Value = this.full_id;
            // If the fill fails, the handler stops before setting the data source or any binding.
            if (!FormPlugin.DBRes.Fill(this.dtSource, Strings.sqlZakvarFullId, Strings.myDataSet))
            {
                return;
            }
            this.DataSource = this.dtSource;
            this.DataMember = Strings.myDataSet;

            // Each binding reads a column of the filled table; quantity and price share one format
            // string and amount uses another.
            this.xrtc_03.DataBindings.Add(Strings.myText, this.dtSource, Strings.stockName);
            this.xrd.DataBindings.Add(Strings.myText, this.dtSource, Strings.quantity, Strings.number0F);
            this.xrtc_04.DataBindings.Add(Strings.myText, this.dtSource, Strings.price, Strings.number0F);
            this.xrtc.DataBindings.Add(Strings.myText, this.dtSource, Strings.amount, Strings.number2F);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are in tenths of a millimetre at 254 dpi; near the end this hooks BeforePrint,
        /// where all data loading happens.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.detailTable = new XRTable();
            this.detailRow1 = new XRTableRow();
            this.xrtc_03 = new XRTableCell();
            this.detailRow2 = new XRTableRow();
            this.xrtc_04 = new XRTableCell();
            this.xrd = new XRTableCell();
            this.xrtc = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.headerTable = new XRTable();
            this.headerRow1 = new XRTableRow();
            this.xrtc_01 = new XRTableCell();
            this.headerRow2 = new XRTableRow();
            this.xrtc_02 = new XRTableCell();
            this.xrtc1 = new XRTableCell();
            this.xrtc2 = new XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.detailTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.detailTable });
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 70F;
            this.Detail.Name = Strings.nameDetail;
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // detailTable
            // 
            this.detailTable.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.detailTable.Dpi = 254F;
            this.detailTable.Font = new Font(Strings.fontName, 9.75F);
            this.detailTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.detailTable.Name = Strings.nameDetailTable;
            this.detailTable.Rows.AddRange(new XRTableRow[] { this.detailRow1, this.detailRow2 });
            this.detailTable.SizeF = new SizeF(613.77F, 70F);
            this.detailTable.StylePriority.UseBorders = false;
            this.detailTable.StylePriority.UseFont = false;
            this.detailTable.StylePriority.UseTextAlignment = false;
            this.detailTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // detailRow1
            // 
            this.detailRow1.Cells.AddRange(new XRTableCell[] { this.xrtc_03 });
            this.detailRow1.Dpi = 254F;
            this.detailRow1.Name = Strings.nameDetailRow1;
            this.detailRow1.Weight = 0.5511811023622047D;
            // 
            // xrtc_03
            // 
            this.xrtc_03.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrtc_03.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrtc_03.Dpi = 254F;
            this.xrtc_03.Font = new Font(Strings.fontName, 7F);
            this.xrtc_03.Name = Strings.nameXrtc03;
            this.xrtc_03.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 254F);
            this.xrtc_03.StylePriority.UseBorderDashStyle = false;
            this.xrtc_03.StylePriority.UseBorders = false;
            this.xrtc_03.StylePriority.UseFont = false;
            this.xrtc_03.StylePriority.UsePadding = false;
            this.xrtc_03.StylePriority.UseTextAlignment = false;
            this.xrtc_03.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrtc_03.Weight = 0.13582702600449878D;
            // 
            // detailRow2
            // 
            this.detailRow2.Cells.AddRange(new XRTableCell[] { this.xrtc_04, this.xrd, this.xrtc });
            this.detailRow2.Dpi = 254F;
            this.detailRow2.Name = Strings.nameDetailRow2;
            this.detailRow2.Weight = 0.5511811023622046D;
            // 
            // xrtc_04
            // 
            this.xrtc_04.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrtc_04.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrtc_04.Dpi = 254F;
            this.xrtc_04.Font = new Font(Strings.fontName, 8F);
            this.xrtc_04.Name = Strings.nameXrtc04;
            this.xrtc_04.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 254F);
            this.xrtc_04.StylePriority.UseBorderDashStyle = false;
            this.xrtc_04.StylePriority.UseBorders = false;
            this.xrtc_04.StylePriority.UseFont = false;
            this.xrtc_04.StylePriority.UsePadding = false;
            this.xrtc_04.StylePriority.UseTextAlignment = false;
            this.xrtc_04.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrtc_04.Weight = 0.04757940361217663D;
            // 
            // xrd
            // 
            this.xrd.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrd.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrd.Dpi = 254F;
            this.xrd.Font = new Font(Strings.fontName, 8F);
            this.xrd.Name = Strings.nameXrd;
            this.xrd.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrd.StylePriority.UseBorderDashStyle = false;
            this.xrd.StylePriority.UseBorders = false;
            this.xrd.StylePriority.UseFont = false;
            this.xrd.StylePriority.UsePadding = false;
            this.xrd.StylePriority.UseTextAlignment = false;
            this.xrd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrd.Weight = 0.037620924183709874D;
            // 
            // xrtc
            // 
            this.xrtc.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrtc.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrtc.Dpi = 254F;
            this.xrtc.Font = new Font(Strings.fontName, 8F);
            this.xrtc.Name = Strings.nameXrtc;
            this.xrtc.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrtc.StylePriority.UseBorderDashStyle = false;
            this.xrtc.StylePriority.UseBorders = false;
            this.xrtc.StylePriority.UseFont = false;
            this.xrtc.StylePriority.UsePadding = false;
            this.xrtc.StylePriority.UseTextAlignment = false;
            this.xrtc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrtc.Weight = 0.05062669820861226D;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = Strings.nameTopMargin;
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = Strings.nameBottomMargin;
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.headerTable });
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 70F;
            this.ReportHeader.Name = Strings.nameReportHeader;
            // 
            // headerTable
            // 
            this.headerTable.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.headerTable.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.headerTable.Dpi = 254F;
            this.headerTable.Font = new Font(Strings.fontName, 9.75F);
            this.headerTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.headerTable.Name = Strings.nameHeaderTable;
            this.headerTable.Rows.AddRange(new XRTableRow[] { this.headerRow1, this.headerRow2 });
            this.headerTable.SizeF = new SizeF(613.77F, 70F);
            this.headerTable.StylePriority.UseBorderDashStyle = false;
            this.headerTable.StylePriority.UseBorders = false;
            this.headerTable.StylePriority.UseFont = false;
            this.headerTable.StylePriority.UseTextAlignment = false;
            this.headerTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerRow1
            // 
            this.headerRow1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.headerRow1.Cells.AddRange(new XRTableCell[] { this.xrtc_01 });
            this.headerRow1.Dpi = 254F;
            this.headerRow1.Name = Strings.nameHeaderRow1;
            this.headerRow1.StylePriority.UseBorderDashStyle = false;
            this.headerRow1.Weight = 0.7578740157480314D;
            // 
            // xrtc_01
            // 
            this.xrtc_01.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrtc_01.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrtc_01.Dpi = 254F;
            this.xrtc_01.Font = new Font(Strings.fontName, 7F);
            this.xrtc_01.Name = Strings.nameXrtc01;
            this.xrtc_01.StylePriority.UseBorderDashStyle = false;
            this.xrtc_01.StylePriority.UseBorders = false;
            this.xrtc_01.StylePriority.UseFont = false;
            this.xrtc_01.StylePriority.UseTextAlignment = false;
            this.xrtc_01.Text = Strings.textXrtc01;
            this.xrtc_01.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_01.Weight = 0.13915639695848586D;
            // 
            // headerRow2
            // 
            this.headerRow2.Cells.AddRange(new XRTableCell[] { this.xrtc_02, this.xrtc1, this.xrtc2 });
            this.headerRow2.Dpi = 254F;
            this.headerRow2.Name = Strings.nameHeaderRow2;
            this.headerRow2.Weight = 0.7578740157480315D;
            // 
            // xrtc_02
            // 
            this.xrtc_02.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrtc_02.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_02.Dpi = 254F;
            this.xrtc_02.Font = new Font(Strings.fontName, 7F);
            this.xrtc_02.Name = Strings.nameXrtc02;
            this.xrtc_02.StylePriority.UseBorderDashStyle = false;
            this.xrtc_02.StylePriority.UseBorders = false;
            this.xrtc_02.StylePriority.UseFont = false;
            this.xrtc_02.Text = Strings.textXrtc02;
            this.xrtc_02.Weight = 0.04874566015291192D;
            // 
            // xrtc1
            // 
            this.xrtc1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrtc1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc1.Dpi = 254F;
            this.xrtc1.Font = new Font(Strings.fontName, 7F);
            this.xrtc1.Name = Strings.nameXrtc1;
            this.xrtc1.StylePriority.UseBorderDashStyle = false;
            this.xrtc1.StylePriority.UseBorders = false;
            this.xrtc1.StylePriority.UseFont = false;
            this.xrtc1.Text = Strings.textXrtc1;
            this.xrtc1.Weight = 0.03854307961481903D;
            // 
            // xrtc2
            // 
            this.xrtc2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrtc2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrtc2.Dpi = 254F;
            this.xrtc2.Font = new Font(Strings.fontName, 7F);
            this.xrtc2.Name = Strings.nameXrtc2;
            this.xrtc2.StylePriority.UseBorderDashStyle = false;
            this.xrtc2.StylePriority.UseBorders = false;
            this.xrtc2.StylePriority.UseFont = false;
            this.xrtc2.Text = Strings.textXrtc2;
            this.xrtc2.Weight = 0.05186765719075491D;
            // 
            // repTalon75_Detail
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254F;
            this.Margins = new Margins(37, 103, 0, 0);
            this.PageHeight = 3262;
            this.PageWidth = 759;
            this.PaperKind = PaperKind.Custom;
            this.PaperName = Strings.paperName;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.SnappingMode = SnappingMode.SnapToGrid;
            this.SnapToGrid = false;
            this.Version = Strings.reportVersion;
            this.BeforePrint += new PrintEventHandler(this.XtraReport1_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.detailTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
