/*
 * Lists a warehouse's bank accounts as repeated two-cell rows for an A5 invoice. The caller sets
 * warehouse_id and, optionally, dans_ids. BeforePrint queries warehouse_dans for that warehouse in
 * id order, narrows the table's default view to the chosen ids when any are given, and binds the
 * bank name and account number.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// The bank accounts an invoice prints: those of the warehouse warehouse_id, one line each
    /// (bank, account number); only the ids in dans_ids when the caller chose some.
    /// </summary>
    public class repZarlagaA5_Dans : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRTable xrTable;
        public XRTableRow xrRow;
        public XRTableCell xrBankName;
        public XRTableCell xrDans;
        private DataSet ds = new DataSet();
        /// <summary>
        /// Defaults to -1 until the caller sets it; it goes into the query as an int parameter.
        /// </summary>
        public int warehouse_id = -1;
        public List<int> dans_ids = new List<int>();

        public repZarlagaA5_Dans()
        {
            InitializeComponent();
        }

        private void repZarlagaA5_Dans_BeforePrint(object sender, PrintEventArgs e)
        {
            FormPlugin.DBRes.AddParam(new SqlParameter("@warehouse_id", SqlDbType.Int)).Value = warehouse_id;
            if (!FormPlugin.DBRes.Fill(ds, "SELECT id, bank_name, dans FROM warehouse_dans WHERE warehouse_id = @warehouse_id ORDER BY id", "Dans"))
            {
                return;
            }
            // A null or empty list applies no filter, so every account of the warehouse is kept.
            if (dans_ids != null && dans_ids.Count > 0)
            {
                // For example, dans_ids {3, 7} gives the filter id IN (3,7); the ids are ints, so
                // joining them forms a valid list.
                ds.Tables["Dans"].DefaultView.RowFilter = "id IN (" + string.Join(",", dans_ids) + ")";
            }
            DataSource = ds;
            DataMember = "Dans";
            xrBankName.DataBindings.Add("Text", ds, "bank_name");
            xrDans.DataBindings.Add("Text", ds, "dans");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.xrTable = new XRTable();
            this.xrRow = new XRTableRow();
            this.xrBankName = new XRTableCell();
            this.xrDans = new XRTableCell();
            ((ISupportInitialize)(this.xrTable)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable });
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 58.81F;
            this.Detail.Name = "Detail";
            this.xrTable.Dpi = 254F;
            this.xrTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable.Name = "xrTable";
            this.xrTable.Rows.AddRange(new XRTableRow[] { this.xrRow });
            this.xrTable.SizeF = new SizeF(945.01F, 58.81F);
            this.xrRow.Cells.AddRange(new XRTableCell[] { this.xrBankName, this.xrDans });
            this.xrRow.Dpi = 254F;
            this.xrRow.Name = "xrRow";
            this.xrRow.Weight = 1D;
            this.xrBankName.Dpi = 254F;
            this.xrBankName.Name = "xrBankName";
            this.xrBankName.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrBankName.TextAlignment = TextAlignment.MiddleLeft;
            this.xrBankName.Weight = 1D;
            this.xrDans.Dpi = 254F;
            this.xrDans.Name = "xrDans";
            this.xrDans.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrDans.TextAlignment = TextAlignment.MiddleLeft;
            this.xrDans.Weight = 1D;
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Dpi = 254F;
            this.Margins = new Margins(0, 0, 0, 0);
            this.PageHeight = 2100;
            this.PageWidth = 945;
            this.PaperKind = PaperKind.Custom;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPrintMarginsWarning = false;
            this.BeforePrint += new PrintEventHandler(this.repZarlagaA5_Dans_BeforePrint);
            ((ISupportInitialize)(this.xrTable)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
