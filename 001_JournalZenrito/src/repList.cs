/*
 * Builds a report whose header holds a title, the period and a row of column captions, and whose
 * detail band repeats one bound label per field. Before printing it fills its dataset with the
 * arrival rows for the chosen dates and warehouse and binds itself to that table, so the caller
 * sets date_start, date_end and warehouse_id before printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace Journal_Zenrito
{
    /// <summary>
    /// Printed list of the arrival documents of one warehouse (-1 = all) between two dates, one line per
    /// container line of a document, as the journal grid shows them with the status "All".
    /// </summary>
    public class repList : XtraReport
    {
        public DateTime date_start;
        public DateTime date_end;
        public int warehouse_id = -1;

        DataSet ds = new DataSet();
        ReportHeaderBand reportHeader;
        DetailBand detail;
        XRLabel lblTitle;
        XRLabel lblPeriod;

        /// <summary>
        /// fields, captions and widths match by index, and the layout loop runs over fields.Length,
        /// so each entry needs a partner in the other two arrays. The widths add up to 780, which
        /// is the width of the title labels.
        /// </summary>
        static readonly string[] fields = { "rn", "doc_num", "doc_date", "warehouse", "customer", "count_field", "cnt1", "cnt2", "cnt3", "status" };
        static readonly string[] captions = { "№", "Document", "Document date", "Warehouse", "Customer", "Detail", "accepted", "issued", "returned", "Status" };
        static readonly float[] widths = { 30, 70, 100, 100, 110, 110, 60, 60, 60, 80 };

        public repList()
        {
            InitializeComponent();
        }

        void repList_BeforePrint(object sender, PrintEventArgs e)
        {
            lblPeriod.Text = date_start.ToString("yyyy.MM.dd") + " - " + date_end.ToString("yyyy.MM.dd");
            FormPlugin.DBRes.Fill(ds, "T_W_J_ARRIVE_SELECT", "T_W_J_ARRIVE",
                new object[] { date_start, date_end, warehouse_id, "-1" });
            DataSource = ds;
            DataMember = "T_W_J_ARRIVE";
        }

        void InitializeComponent()
        {
            reportHeader = new ReportHeaderBand();
            detail = new DetailBand();
            lblTitle = new XRLabel();
            lblPeriod = new XRLabel();

            lblTitle.Text = "Shipment of returnable containers/Packages";
            lblTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            lblTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            lblTitle.SizeF = new SizeF(780F, 25F);
            lblPeriod.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28F);
            lblPeriod.SizeF = new SizeF(780F, 20F);
            reportHeader.Controls.AddRange(new XRControl[] { lblTitle, lblPeriod });
            reportHeader.HeightF = 75F;
            detail.HeightF = 20F;

            float x = 0F;
            for (int i = 0; i < fields.Length; i++)
            {
                XRLabel caption = new XRLabel();
                caption.Text = captions[i];
                caption.Font = new Font("Tahoma", 8F, FontStyle.Bold);
                caption.LocationFloat = new DevExpress.Utils.PointFloat(x, 52F);
                caption.SizeF = new SizeF(widths[i], 20F);
                reportHeader.Controls.Add(caption);

                XRLabel cell = new XRLabel();
                cell.LocationFloat = new DevExpress.Utils.PointFloat(x, 0F);
                cell.SizeF = new SizeF(widths[i], 20F);
                cell.DataBindings.Add("Text", null, fields[i], fields[i] == "doc_date" ? "{0:yyyy.MM.dd}" : "{0}");
                detail.Controls.Add(cell);
                x += widths[i];
            }

            Bands.AddRange(new Band[] { reportHeader, detail });
            Margins = new Margins(30, 30, 30, 30);
            BeforePrint += new PrintEventHandler(repList_BeforePrint);
        }
    }
}
