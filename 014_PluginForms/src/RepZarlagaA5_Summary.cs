/*
 * A narrow custom-size DevExpress report whose header holds one four-row table of label and value
 * cells, filled just before printing from the first row of the public dt table. Callers must fill
 * dt and set the two public flags before printing, since the BeforePrint handler reads them once.
 * Depending on the data, the handler changes label texts, narrows the label column, and drops the
 * first row when its amount is zero.
 */
namespace PluginForms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;

    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    public class repZarlagaA5_Summary : XtraReport
    {
        /// <summary>
        /// Read only in BeforePrint; when true, an extra formatted value is appended to the first
        /// row's label.
        /// </summary>
        public bool is_borluulaltA5_hasPercent;
        /// <summary>
        /// When true, each label cell is narrowed by the same amount in BeforePrint.
        /// </summary>
        public bool is_borluulaltA5_by_TuluhDun;

        private IContainer components;

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;


        private XRTable overallTable;
        private XRTableRow borluulaltRow;
        private XRTableCell nuatLabelCell;
        private XRTableCell nAmountCell;
        private XRTableRow tulsunDun;
        private XRTableCell tulsunDunLabelCell;
        private XRTableCell tulsunDunCell;
        private XRTableRow zeel;
        private XRTableCell jijigLbl;
        private XRTableCell jijigCell;
        private XRTableRow medeelel;
        private XRTableCell stateRegLBl;
        private XRTableCell stateReg;

        /// <summary>
        /// Only Rows[0] is read; an empty table makes BeforePrint throw.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();



        public repZarlagaA5_Summary()
        {
            this.InitializeComponent();
        }

        private void repZarlagaA5_Summary_BeforePrint(object sender, PrintEventArgs e)
        {
            DataRow note = dt.Rows[0];


            // The label changes only when this column holds non-blank text, not null or DBNull.
            if ((note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")] != null && note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")] != DBNull.Value) && note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")].ToString().Trim().Length > 0)
            {
                nuatLabelCell.Text = ru.i("6D64218C0D612343093987A218ED7311EB7BCA7C780548D3B1BB0E04EAB296EC");
                
            }

            nAmountCell.Text = string.Format(ru.i("2315CC8A99B27B905BDC2B3E7E477202"), note[ru.i("770CDDEAC9A865A56375D0DB3F4B92A9")]);

            if (is_borluulaltA5_hasPercent)
            {
                nuatLabelCell.Text += ru.i("1153324EBE0A50815554F371D7D1E361") + string.Format(ru.i("F66AA57FECFD95286FB6757B8870E10E"), note[ru.i("5BF62318F2C18076BBE746A4BEBAABCC")]) + ru.i("71EC71B66DED76A77FF40E6310DBE3BA");
            }

            tulsunDunCell.Text = string.Format(ru.i("2315CC8A99B27B905BDC2B3E7E477202"), note[ru.i("023537197FDB57009CCF68DFE2FE0AFD")]);
            jijigCell.Text = string.Format(ru.i("2315CC8A99B27B905BDC2B3E7E477202"), note[ru.i("8225123132927896874B8000D2BFD913")]);
            // The same column must also convert to a nonzero decimal before the last row gets its
            // label and value.
            if (note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")] != null && note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")] != DBNull.Value && Convert.ToDecimal(note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")]) != 0)
            {
                stateRegLBl.Text = ru.i("F3993116368D6B824F7837B3C53112CE");
                stateReg.Text = string.Format(ru.i("2315CC8A99B27B905BDC2B3E7E477202"), note[ru.i("9E9996F6A58F9CFE0058D64CC17FA5C5")]);
            }

            // A null or DBNull amount stays 0, so that row is later hidden.
            decimal uldsenDun = 0;
            if (note[ru.i("770CDDEAC9A865A56375D0DB3F4B92A9")] != null && note[ru.i("770CDDEAC9A865A56375D0DB3F4B92A9")] != DBNull.Value)
            {
                uldsenDun = Convert.ToDecimal(note[ru.i("770CDDEAC9A865A56375D0DB3F4B92A9")]);
            }

            if (is_borluulaltA5_by_TuluhDun==true)
            {
                // With units in tenths of a millimetre, this is 240.9 minus the value cell's
                // width; if that cell were 181 wide, each label shrinks by about 59.9.
                float extraSpaceNeeded = 80.3F + 160.6F - tulsunDunCell.WidthF;
                nuatLabelCell.WidthF -= (extraSpaceNeeded);
                tulsunDunLabelCell.WidthF -= extraSpaceNeeded;
                jijigLbl.WidthF -= extraSpaceNeeded;
                stateRegLBl.WidthF -= extraSpaceNeeded;
            }
            
            // Rounding to two places means 0.004 hides the row while 0.006 keeps it.
            if (Math.Round(uldsenDun,2)==0)
            {
                // The height is read before Dispose.
                float height = (float)tulsunDun.HeightF;
                tulsunDun.Dispose();
                tulsunDunLabelCell.Borders = BorderSide.None;
                tulsunDunCell.Borders = BorderSide.None;

                // By row weights the first row is about 80 of the table's 200, leaving roughly
                // 120.
                overallTable.HeightF -= (float)(height);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if ((disposing))
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cell weights of about 0.153 and 0.071 give labels roughly 68% of the 569.9-wide table,
        /// about 389 to 181.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.overallTable = new XRTable();
            this.tulsunDun = new XRTableRow();
            this.nuatLabelCell = new XRTableCell();
            this.nAmountCell = new XRTableCell();
            this.medeelel = new XRTableRow();
            this.tulsunDunLabelCell = new XRTableCell();
            this.tulsunDunCell = new XRTableCell();
            this.borluulaltRow = new XRTableRow();
            this.jijigLbl = new XRTableCell();
            this.jijigCell = new XRTableCell();
            this.zeel = new XRTableRow();
            this.stateRegLBl = new XRTableCell();
            this.stateReg = new XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.overallTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = ru.i("25C24E09684212ECCCBAAECA69A124DB");
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 91F;
            this.TopMargin.Name = ru.i("226F1357DFF9196144F04CA7783E5F46");
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 107F;
            this.BottomMargin.Name = ru.i("64FC4C6ED988C831B6678B08320F4B3A");
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.overallTable});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 200F;
            this.ReportHeader.Name = ru.i("038F9D1D2EDCC8F21F8593A54B7B3E62");
            // 
            // overallTable
            // 
            this.overallTable.BorderDashStyle = BorderDashStyle.Dot;
            this.overallTable.Borders = BorderSide.Top;
            this.overallTable.Dpi = 254F;
            this.overallTable.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 9.75F);
            this.overallTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.overallTable.Name = ru.i("92496DB08BC07C8B7F31172A85016500");
            this.overallTable.Rows.AddRange(new XRTableRow[] {
            this.tulsunDun,
            this.medeelel,
            this.borluulaltRow,
            this.zeel});
            this.overallTable.SizeF = new SizeF(569.9291F, 200F);
            this.overallTable.StylePriority.UseBorderDashStyle = false;
            this.overallTable.StylePriority.UseBorders = false;
            this.overallTable.StylePriority.UseFont = false;
            this.overallTable.StylePriority.UseTextAlignment = false;
            this.overallTable.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // tulsunDun
            // 
            this.tulsunDun.Cells.AddRange(new XRTableCell[] {
            this.nuatLabelCell,
            this.nAmountCell});
            this.tulsunDun.Dpi = 254F;
            this.tulsunDun.Name = ru.i("1569AB5820A9D5254A7B3AD7B7B894CE");
            this.tulsunDun.Weight = 0.7508022153779068D;
            // 
            // nuatLabelCell
            // 
            this.nuatLabelCell.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.nuatLabelCell.Dpi = 254F;
            this.nuatLabelCell.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nuatLabelCell.Name = ru.i("50C819C5C1EE3E7313BAC062DBD8C319");
            this.nuatLabelCell.Padding = new PaddingInfo(0, 3, 3, 0, 254F);
            this.nuatLabelCell.StylePriority.UseBorders = false;
            this.nuatLabelCell.StylePriority.UseFont = false;
            this.nuatLabelCell.StylePriority.UsePadding = false;
            this.nuatLabelCell.StylePriority.UseTextAlignment = false;
            this.nuatLabelCell.Text = ru.i("093EB6524B83D2FE3B4DB6BDC8D0A01D");
            this.nuatLabelCell.TextAlignment = TextAlignment.MiddleRight;
            this.nuatLabelCell.Weight = 0.15258041386070645D;
            // 
            // nAmountCell
            // 
            this.nAmountCell.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.nAmountCell.Dpi = 254F;
            this.nAmountCell.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nAmountCell.Name = ru.i("A2ACA166DEFE6B105DFA36F34FE49E5E");
            this.nAmountCell.Padding = new PaddingInfo(3, 4, 0, 0, 254F);
            this.nAmountCell.StylePriority.UseBorders = false;
            this.nAmountCell.StylePriority.UseFont = false;
            this.nAmountCell.StylePriority.UsePadding = false;
            this.nAmountCell.StylePriority.UseTextAlignment = false;
            this.nAmountCell.TextAlignment = TextAlignment.MiddleRight;
            this.nAmountCell.Weight = 0.07100346036669766D;
            // 
            // medeelel
            // 
            this.medeelel.Cells.AddRange(new XRTableCell[] {
            this.tulsunDunLabelCell,
            this.tulsunDunCell});
            this.medeelel.Dpi = 254F;
            this.medeelel.Name = ru.i("0D5222697131379F5BE61CFBD460ECA7");
            this.medeelel.Weight = 0.37540121509210256D;
            // 
            // tulsunDunLabelCell
            // 
            this.tulsunDunLabelCell.Dpi = 254F;
            this.tulsunDunLabelCell.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 8F, FontStyle.Bold);
            this.tulsunDunLabelCell.Name = ru.i("0234E09AFF143DF83E9F4D46BD8E96B5");
            this.tulsunDunLabelCell.Padding = new PaddingInfo(0, 3, 0, 0, 254F);
            this.tulsunDunLabelCell.StylePriority.UseFont = false;
            this.tulsunDunLabelCell.StylePriority.UsePadding = false;
            this.tulsunDunLabelCell.StylePriority.UseTextAlignment = false;
            this.tulsunDunLabelCell.Text = ru.i("C995FB6FB73F46235FC96E537CDA35ED");
            this.tulsunDunLabelCell.TextAlignment = TextAlignment.MiddleRight;
            this.tulsunDunLabelCell.Weight = 0.1525802223073747D;
            // 
            // tulsunDunCell
            // 
            this.tulsunDunCell.Dpi = 254F;
            this.tulsunDunCell.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 8F, FontStyle.Bold);
            this.tulsunDunCell.Name = ru.i("9E7371B8E1AEE0C65F0F0D200EE57B2D");
            this.tulsunDunCell.Padding = new PaddingInfo(0, 5, 0, 0, 254F);
            this.tulsunDunCell.StylePriority.UseFont = false;
            this.tulsunDunCell.StylePriority.UsePadding = false;
            this.tulsunDunCell.StylePriority.UseTextAlignment = false;
            this.tulsunDunCell.TextAlignment = TextAlignment.MiddleRight;
            this.tulsunDunCell.Weight = 0.07100365192002941D;
            // 
            // borluulaltRow
            // 
            this.borluulaltRow.Cells.AddRange(new XRTableCell[] {
            this.jijigLbl,
            this.jijigCell});
            this.borluulaltRow.Dpi = 254F;
            this.borluulaltRow.Name = ru.i("746D2E248D0F30AE00355CC4F4B0DFFC");
            this.borluulaltRow.Weight = 0.37540121509210245D;
            // 
            // jijigLbl
            // 
            this.jijigLbl.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.jijigLbl.Dpi = 254F;
            this.jijigLbl.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 8F);
            this.jijigLbl.Name = ru.i("DD3867E1F7DD1A508571AE2171BED3D9");
            this.jijigLbl.Padding = new PaddingInfo(0, 3, 0, 0, 254F);
            this.jijigLbl.StylePriority.UseBorders = false;
            this.jijigLbl.StylePriority.UseFont = false;
            this.jijigLbl.StylePriority.UsePadding = false;
            this.jijigLbl.StylePriority.UseTextAlignment = false;
            this.jijigLbl.Text = ru.i("D54D6BDC138AEE4AFB52B59878E7376A");
            this.jijigLbl.TextAlignment = TextAlignment.MiddleRight;
            this.jijigLbl.Weight = 0.15258041386070645D;
            // 
            // jijigCell
            // 
            this.jijigCell.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.jijigCell.Dpi = 254F;
            this.jijigCell.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 7F);
            this.jijigCell.Name = ru.i("0FC40A01F20C7BA9DC1E1C62622189CA");
            this.jijigCell.Padding = new PaddingInfo(3, 5, 0, 0, 254F);
            this.jijigCell.StylePriority.UseBorders = false;
            this.jijigCell.StylePriority.UseFont = false;
            this.jijigCell.StylePriority.UsePadding = false;
            this.jijigCell.StylePriority.UseTextAlignment = false;
            this.jijigCell.TextAlignment = TextAlignment.MiddleRight;
            this.jijigCell.Weight = 0.07100346036669766D;
            // 
            // zeel
            // 
            this.zeel.Cells.AddRange(new XRTableCell[] {
            this.stateRegLBl,
            this.stateReg});
            this.zeel.Dpi = 254F;
            this.zeel.Name = ru.i("F4FF8A45FD74E342F1C813E33036EAB9");
            this.zeel.Weight = 0.37540114349000314D;
            // 
            // stateRegLBl
            // 
            this.stateRegLBl.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.stateRegLBl.Dpi = 254F;
            this.stateRegLBl.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 8F);
            this.stateRegLBl.Name = ru.i("F24E3A3D353E0F54DFB9DC96DCFE6AF1");
            this.stateRegLBl.Padding = new PaddingInfo(0, 3, 0, 0, 254F);
            this.stateRegLBl.StylePriority.UseBorders = false;
            this.stateRegLBl.StylePriority.UseFont = false;
            this.stateRegLBl.StylePriority.UsePadding = false;
            this.stateRegLBl.StylePriority.UseTextAlignment = false;
            this.stateRegLBl.TextAlignment = TextAlignment.MiddleRight;
            this.stateRegLBl.Weight = 0.1525802223073747D;
            // 
            // stateReg
            // 
            this.stateReg.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.stateReg.Dpi = 254F;
            this.stateReg.Font = new Font(ru.i("B51390DAC17BFBFD9D74E9D1A03BF1F3"), 7F);
            this.stateReg.Name = ru.i("6943D4E1E9D061198D42F7183ADAE44C");
            this.stateReg.Padding = new PaddingInfo(3, 5, 0, 0, 254F);
            this.stateReg.StylePriority.UseBorders = false;
            this.stateReg.StylePriority.UseFont = false;
            this.stateReg.StylePriority.UsePadding = false;
            this.stateReg.StylePriority.UseTextAlignment = false;
            this.stateReg.TextAlignment = TextAlignment.MiddleRight;
            this.stateReg.Weight = 0.07100365192002941D;
            // 
            // repZarlagaA5_Summary
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new Margins(0, 0, 91, 107);
            this.PageHeight = 4580;
            this.PageWidth = 571;
            this.PaperKind = PaperKind.Custom;
            this.PaperName = ru.i("49245678B3ECB486F13CB6C225378A1C");
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = ru.i("C7E6230E2A8965781209585CD3A9EB90");
            this.BeforePrint += new PrintEventHandler(this.repZarlagaA5_Summary_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.overallTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

    }
}
