/*
 * Fills the report's header cells just before printing from one database row selected by epos_id.
 * The designer part builds the cells and wires BeforePrint to the handler here. So epos_id must be
 * set before printing, because the query string is built from it at that moment. Each cell gets a
 * fixed label followed by one column value.
 */
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using ZXing;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace PluginForms
{
    public partial class repBankTalon56Void : XtraReport
    {
        public int epos_id = -1;
        DataSet ds = new DataSet();

        public repBankTalon56Void()
        {
            InitializeComponent();
        }

        private void repBankTalon56Void_BeforePrint(object sender, PrintEventArgs e)
        {
            FormPlugin.DBRes.Fill(ds, "select * from print_inventory_movement_table where epos_id = " + epos_id.ToString(), "tbl_tmp");
            // Only the first returned row is used; if no row matches, Rows[0] throws.
            DataRow row = ds.Tables["tbl_tmp"].Rows[0];
            // D8 zero-pads to eight digits, so 323117 becomes 00323117; this format needs an
            // integer-typed column value.
            this.division_place.Text = "Харъяалагдах байгууллагын код: " + string.Format("{0:D8}", row["branch_no"]);
            this.char_unit.Text = "Хувилах хэрэгслийн төрөл: " + row["_unit"].ToString();
            this.device_code.Text = "Хувилах хэрэгслийн дугаар: " + row["print_device_code"].ToString();
            this.xrTableCell70.Text = "Нэхэмжлэх: " + row["invoice_no"].ToString();
            this.invoiceno1.Text = "Нэхэмжлэх: " + row["meta_data"].ToString();
            this.supplier.Text = "Нийлүүлэгч: " + row["supplier"].ToString();
            this.xrTableCell1.Text = "Ажилтны код: " + row["_void_type"].ToString();
            this.xrTableCell2.Text = "Авсан татварын нэгдсэн хуудасны огноо: " + row["used_date"].ToString();
            // Prints createddate like 2021.06.10 14:01:06.
            this.invoicenodate1.Text = "Татварын үлдэгдэл хэсэгт тооцоо хийсэн: " + string.Format("{0:yyyy.MM.dd HH:mm:ss}", row["createddate"]);
        }
    }
}
