/*
 * Builds a landscape A4 invoice-style report whose header, totals and detail rows are filled from
 * the database only when printing starts. InitializeComponent lays out the bands and hooks
 * repBeforePrint to BeforePrint. That handler runs three queries into the shared DataSet DS: the
 * company row, the header row of the movement named by full_id, and that movement's line items. It
 * writes the first two into labels and the totals table, and binds the detail cells to the line
 * items. Callers set full_id, and optionally dans_ids, before the report prints, because nothing
 * is read at construction time.
 */
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Collections.Generic;
using System;
namespace PluginForms {
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.ComponentModel;

    /// <summary>
    /// Report whose text is set in code at print time rather than through designer-time bindings;
    /// only the detail row is data-bound.
    /// </summary>
    public class repNehemjlehSmall : XtraReport
    {
        private IContainer components = null;
        /// <summary>
        /// Shared by all three queries in repBeforePrint, each filling table "t". It finally
        /// becomes the report's DataSource.
        /// </summary>
        DataSet DS = new DataSet();

        public string full_id = string.Empty;
        /// <summary>
        /// Passed by reference to the subreport, so later changes to this list are seen by the
        /// subreport instance too.
        /// </summary>
        public List<int> dans_ids = new List<int>();
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrCompanyRD;
        private PageFooterBand PageFooter;
        private XRLabel lbSalesAgreementNo;
        private XRLabel lbWhsAdress;
        private XRLabel lbCompanyName;
        private XRLabel lbCustNo;
        private XRLabel lbCustPhoneNo;
        private XRLabel lbCust;
        private XRLabel lbCntPerson;
        private XRLabel xrCompanyANDAdress;
        private XRLabel xrCustomer;
        private XRLabel xrCustomerAddress;
        private XRLabel xrCompanyAddress;
        private XRLabel xrCustWarehouse;
        private XRLabel xrCompany;
        private XRLabel lbAmountInWords;
        private ReportFooterBand ReportFooter;
        private XRLabel DescriptionLabel;
        private XRTable tblDetail;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRLabel bankLabel;
        private XRSubreport subReport;
        private XRLabel lbBank;
        private XRTable xrTable5;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        public XRTableCell lbTuluh;
        private XRTable tblTotalLabel;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow5555;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell4;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell14;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTable xrTable2;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;

        /// <summary>
        /// Only builds the layout; no database access happens until BeforePrint.
        /// </summary>
        public repNehemjlehSmall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each failed Fill returns at once, so every label not yet written keeps its designer
        /// placeholder text.
        /// </summary>
        private void repBeforePrint(object sender, PrintEventArgs e)
        {
            // Reads Rows[0] without checking the count, so at least one company row must exist.
            if (!PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT company_name, company_phone, company_address, company_rd from company", "t"))
            {
                return;
            }
            this.lbCompanyName.Text = "Байгууллагын нэр: " + DS.Tables["t"].Rows[0]["company_name"].ToString();
            // The registration number is appended only when it is non-null, not DBNull and not
            // blank after trimming. Example: name "A" and RD " 123 " give "Байгууллагын нэр:
            // A/123".
            if (DS.Tables["t"].Rows[0]["company_rd"] != null && DS.Tables["t"].Rows[0]["company_rd"] != DBNull.Value && DS.Tables["t"].Rows[0]["company_rd"].ToString().Trim().Length > 0)
            {
                this.lbCompanyName.Text += "/" + DS.Tables["t"].Rows[0]["company_rd"].ToString().Trim();
            }
            this.lbCustPhoneNo.Text = "Байгууллагын хаяг: " + DS.Tables["t"].Rows[0]["company_address"].ToString();
            this.lbCust.Text = "Холбогдох: " + DS.Tables["t"].Rows[0]["company_phone"].ToString();
            this.lbCntPerson.Text = "Байгууллагын & агуулахын хаяг: " + DS.Tables["t"].Rows[0]["company_address"].ToString();
            // A fresh @movement_id parameter is added before each of the three queries that use
            // it.
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("@movement_id", SqlDbType.NVarChar, 50)).Value = this.full_id;
            if (!PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT c.customer_code, c.customer_name, c.customer_rd, c.customer_wh_address, c.customer_phone, c.customer_contact_person, o.warehouse_id, o.total_amount_dis_vat, o.request_date, o.order_date FROM [op] o LEFT JOIN [customer] c ON c.customer_id = o.customer_id WHERE o.movement_id = @movement_id", "t"))
            {
                return;
            }
            // With the is_OF_DB setting on and a header row present, customer_rd is overwritten by
            // the first file_of_reason_sell_id found. That value then feeds both the "/RD" suffix
            // and xrCompany below.
            if (PluginInterface.FormPlugin.DefaultSettings.is_OF_DB && DS.Tables["t"].Rows.Count > 0)
            {
                PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("@movement_id", SqlDbType.NVarChar, 50)).Value = this.full_id;
                DataSet tempDS = new DataSet();
                PluginInterface.FormPlugin.DBRes.Fill(tempDS, "SELECT file_of_reason_sell_id FROM file_of_reason_sell where movement_id=@movement_id", "of");
                if (tempDS.Tables["of"].Rows.Count > 0)
                {
                    DS.Tables["t"].Rows[0]["customer_rd"] = tempDS.Tables["of"].Rows[0][0];
                }
            }
            // Copy() detaches this row from DS, so the later refill of "t" with line items cannot
            // change the header values read here. At least one header row is required.
            DataRow dr = DS.Tables["t"].Copy().Rows[0];
            // Falls back to customer_code when the name is blank.
            if (dr["customer_name"].ToString().Trim() != string.Empty)
            {
                this.xrCustomer.Text = "Нэхэмжлэгч: " + dr["customer_name"].ToString();
            }
            else
            {
                this.xrCustomer.Text = "Нэхэмжлэгч: " + dr["customer_code"].ToString();
            }
            if (dr["customer_rd"] != null && dr["customer_rd"] != DBNull.Value && dr["customer_rd"].ToString().Trim().Length > 0)
            {
                this.xrCustomer.Text += "/" + dr["customer_rd"].ToString().Trim();
            }
            this.xrCustomerAddress.Text = "Нэхэмжлэгчийн хаяг: " + dr["customer_wh_address"].ToString();
            this.lbBank.Text = dr["customer_wh_address"].ToString();
            this.xrCustWarehouse.Text = "Хүргэлт хийх хаяг: " + string.Format("{0}", dr["customer_wh_address"]);
            if (dr["customer_rd"] != null && dr["customer_rd"] != DBNull.Value)
            {
                this.xrCompany.Text = "Хүргэлт хийх хаяг: " + string.Format("{0}", dr["customer_rd"]);
            }
            // Replaces the company-address text set earlier on lbCntPerson, but only when the
            // customer phone is non-blank.
            if (dr["customer_phone"].ToString().Trim() != string.Empty)
            {
                this.lbCntPerson.Text = "Холбогдох: " + dr["customer_phone"].ToString().Trim();
            }
            // The account subreport is attached only when the order has a warehouse; otherwise
            // subReport keeps no source.
            if (dr["warehouse_id"] != null && dr["warehouse_id"] != DBNull.Value)
            {
                repZarlagaA5_Dans dans = new repZarlagaA5_Dans();
                dans.warehouse_id = Convert.ToInt32(dr["warehouse_id"]);
                dans.xrBankName.Font = new Font("Times New Roman", 9f);
                dans.xrDans.Font = new Font("Times New Roman", 9f);
                dans.xrRow.HeightF = 58.81f;
                dans.dans_ids = this.dans_ids;
                this.subReport.ReportSource = dans;
            }
            if (dr["total_amount_dis_vat"] != null && dr["total_amount_dis_vat"] != DBNull.Value)
            {
                // The integer part is spelled out after the (long) cast, which truncates. The
                // fraction is taken from the text after '.'. Example: 1250.50 gives "1250.50",
                // then words for 1250 plus " төгрөг", then words for 50 plus " мөнгө". A fraction
                // of "00" adds nothing. If the current culture's decimal separator is not '.',
                // Split yields one part and no fraction words appear.
                decimal money_mnt = Convert.ToDecimal(dr["total_amount_dis_vat"]);
                this.lbAmountInWords.Text = PluginInterface._static.num2text((long)money_mnt).Trim() + " төгрөг";
                string[] spl = money_mnt.ToString().Split('.');
                if (spl.Length > 1 && Convert.ToInt32(spl[1]) > 0)
                {
                    decimal paymoney_mnt = Convert.ToDecimal(spl[1]);
                    this.lbAmountInWords.Text += " " + PluginInterface._static.num2text((long)paymoney_mnt).Trim() + " мөнгө";
                }
                // Upper-cases the first character of the assembled text and prefixes "(бичиг
                // үсгээр) ".
                this.lbAmountInWords.Text = "(бичиг үсгээр) " + this.lbAmountInWords.Text.Substring(0, 1).ToUpper() + this.lbAmountInWords.Text.Substring(1);
            }
            if (dr["request_date"] != null && dr["request_date"] != DBNull.Value)
            {
                this.xrTableCell13.Text = string.Format("{0:yyyy-MM-dd}", dr["request_date"]);
            }
            if (dr["order_date"] != null && dr["order_date"] != DBNull.Value)
            {
                this.xrTableCell4.Text = string.Format("{0:yyyy-MM-dd}", dr["order_date"]);
            }
            if (dr["total_amount_dis_vat"] != null && dr["total_amount_dis_vat"] != DBNull.Value)
            {
                // "n2" gives two decimals with group separators, e.g. 1250.5 becomes "1,250.50"
                // under a culture that uses those separators.
                this.xrTableCell6.Text = string.Format("{0:n2}", dr["total_amount_dis_vat"]);
            }
            PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("@movement_id", SqlDbType.NVarChar, 50)).Value = this.full_id;
            if (!PluginInterface.FormPlugin.DBRes.Fill(DS, "SELECT o.order_id, o.order_number, o.order_code, o.order_name, o.dis_vat_price_sellquantity 'qty', o.dis_vat_price_cost dis_vat_price_cost, unit_name unit_name,o.warehouse_price,o.order_date,o.total_amount_dis_vat  FROM [op] o left join warehouse w ON o.warehouse_id = w.warehouse_id WHERE o.movement_id = @movement_id", "t"))
            {
                return;
            }
            // Overwrites order_number with a running index 1..n in query order, so the first
            // detail column shows line numbers rather than stored values.
            int Donoo = 0;
            foreach (DataRow Dr in DS.Tables["t"].Rows)
            {
                Donoo++;
                Dr["order_number"] = Donoo;
            }
            // From here the Detail band repeats once per row of table "t", and the five cells of
            // xrTable2 show the bound columns.
            this.DataSource = DS;
            this.DataMember = "t";
            this.xrTableCell16.DataBindings.Add("Text", DS, "order_number", "{0}");
            this.xrTableCell17.DataBindings.Add("Text", DS, "order_code");
            this.xrTableCell18.DataBindings.Add("Text", DS, "warehouse_price", "{0:n2}");
            this.xrTableCell19.DataBindings.Add("Text", DS, "order_date", "{0:yyyy-MM-dd}");
            this.xrTableCell20.DataBindings.Add("Text", DS, "total_amount_dis_vat", "{0:n2}");
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then defers to the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Units are tenths of a millimetre at 254 DPI, so PageWidth 2970 and PageHeight 2100 form
        /// landscape A4. The header labels sit in two columns split at about x=612. The last step
        /// subscribes repBeforePrint to BeforePrint.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.xrTable2 = new XRTable();
            this.xrTableRow6 = new XRTableRow();
            this.xrTableCell16 = new XRTableCell();
            this.xrTableCell17 = new XRTableCell();
            this.xrTableCell18 = new XRTableCell();
            this.xrTableCell19 = new XRTableCell();
            this.xrTableCell20 = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrTable5 = new XRTable();
            this.xrTableRow15 = new XRTableRow();
            this.xrTableCell27 = new XRTableCell();
            this.xrTableCell28 = new XRTableCell();
            this.xrTableCell29 = new XRTableCell();
            this.xrTableCell30 = new XRTableCell();
            this.lbTuluh = new XRTableCell();
            this.lbBank = new XRLabel();
            this.subReport = new XRSubreport();
            this.bankLabel = new XRLabel();
            this.xrCompanyANDAdress = new XRLabel();
            this.xrCustomer = new XRLabel();
            this.xrCustomerAddress = new XRLabel();
            this.xrCompanyAddress = new XRLabel();
            this.xrCustWarehouse = new XRLabel();
            this.xrCompany = new XRLabel();
            this.lbCust = new XRLabel();
            this.lbCntPerson = new XRLabel();
            this.lbCustPhoneNo = new XRLabel();
            this.lbCompanyName = new XRLabel();
            this.lbCustNo = new XRLabel();
            this.lbWhsAdress = new XRLabel();
            this.lbSalesAgreementNo = new XRLabel();
            this.xrCompanyRD = new XRLabel();
            this.lbAmountInWords = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.ReportFooter = new ReportFooterBand();
            this.DescriptionLabel = new XRLabel();
            this.tblDetail = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableRow5 = new XRTableRow();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableCell11 = new XRTableCell();
            this.tblTotalLabel = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableRow5555 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableRow11 = new XRTableRow();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell14 = new XRTableCell();
            this.xrTableRow10 = new XRTableRow();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            ((ISupportInitialize)(this.xrTable2)).BeginInit();
            ((ISupportInitialize)(this.xrTable5)).BeginInit();
            ((ISupportInitialize)(this.tblDetail)).BeginInit();
            ((ISupportInitialize)(this.tblTotalLabel)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable2});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 45F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Dpi = 254F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0.0006055832F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow6});
            this.xrTable2.SizeF = new SizeF(1266F, 45F);
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell16,
            this.xrTableCell17,
            this.xrTableCell18,
            this.xrTableCell19,
            this.xrTableCell20});
            this.xrTableRow6.Dpi = 254F;
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.7086621897033254D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.BorderColor = Color.Black;
            this.xrTableCell16.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell16.Dpi = 254F;
            this.xrTableCell16.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 3, 0, 0, 254F);
            this.xrTableCell16.StylePriority.UseBorderColor = false;
            this.xrTableCell16.StylePriority.UseBorders = false;
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.StylePriority.UsePadding = false;
            this.xrTableCell16.StylePriority.UseTextAlignment = false;
            this.xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell16.Weight = 0.08693730631035564D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.BorderColor = Color.Black;
            this.xrTableCell17.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell17.Dpi = 254F;
            this.xrTableCell17.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 3, 0, 0, 254F);
            this.xrTableCell17.StylePriority.UseBorderColor = false;
            this.xrTableCell17.StylePriority.UseBorders = false;
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.StylePriority.UsePadding = false;
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell17.Weight = 0.574692196222908D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.BorderColor = Color.Black;
            this.xrTableCell18.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell18.Dpi = 254F;
            this.xrTableCell18.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 3, 0, 0, 254F);
            this.xrTableCell18.StylePriority.UseBorderColor = false;
            this.xrTableCell18.StylePriority.UseBorders = false;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.StylePriority.UsePadding = false;
            this.xrTableCell18.StylePriority.UseTextAlignment = false;
            this.xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell18.Weight = 0.16275779077312064D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.BorderColor = Color.Black;
            this.xrTableCell19.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell19.Dpi = 254F;
            this.xrTableCell19.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 3, 0, 0, 254F);
            this.xrTableCell19.StylePriority.UseBorderColor = false;
            this.xrTableCell19.StylePriority.UseBorders = false;
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UsePadding = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell19.Weight = 0.250214309954525D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.BorderColor = Color.Black;
            this.xrTableCell20.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell20.Dpi = 254F;
            this.xrTableCell20.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 3, 0, 0, 254F);
            this.xrTableCell20.StylePriority.UseBorderColor = false;
            this.xrTableCell20.StylePriority.UseBorders = false;
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.StylePriority.UsePadding = false;
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            this.xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell20.Weight = 0.29388694604027643D;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 91F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 74F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.xrTable5,
            this.lbBank,
            this.subReport,
            this.bankLabel,
            this.xrCompanyANDAdress,
            this.xrCustomer,
            this.xrCustomerAddress,
            this.xrCompanyAddress,
            this.xrCustWarehouse,
            this.xrCompany,
            this.lbCust,
            this.lbCntPerson,
            this.lbCustPhoneNo,
            this.lbCompanyName,
            this.lbCustNo,
            this.lbWhsAdress,
            this.lbSalesAgreementNo,
            this.xrCompanyRD});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 597.3959F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrTable5
            // 
            this.xrTable5.Dpi = 254F;
            this.xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 502.7082F);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow15});
            this.xrTable5.SizeF = new SizeF(1266F, 94.68765F);
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell27,
            this.xrTableCell28,
            this.xrTableCell29,
            this.xrTableCell30,
            this.lbTuluh});
            this.xrTableRow15.Dpi = 254F;
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 1.1994749054195375D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell27.Dpi = 254F;
            this.xrTableCell27.Font = new Font("Times New Roman", 9F);
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.StylePriority.UseBorders = false;
            this.xrTableCell27.StylePriority.UseFont = false;
            this.xrTableCell27.StylePriority.UseTextAlignment = false;
            this.xrTableCell27.Text = "xrTableCell27";
            this.xrTableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell27.Weight = 0.10584216465472701D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell28.Dpi = 254F;
            this.xrTableCell28.Font = new Font("Times New Roman", 9F);
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.StylePriority.UseBorders = false;
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.StylePriority.UseTextAlignment = false;
            this.xrTableCell28.Text = "xrTableCell28";
            this.xrTableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell28.Weight = 0.6996609542847799D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell29.Dpi = 254F;
            this.xrTableCell29.Font = new Font("Times New Roman", 9F);
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.StylePriority.UseBorders = false;
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.StylePriority.UseTextAlignment = false;
            this.xrTableCell29.Text = "xrTableCell29";
            this.xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell29.Weight = 0.19814966495926428D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell30.Dpi = 254F;
            this.xrTableCell30.Font = new Font("Times New Roman", 9F);
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.StylePriority.UseBorders = false;
            this.xrTableCell30.StylePriority.UseFont = false;
            this.xrTableCell30.StylePriority.UseTextAlignment = false;
            this.xrTableCell30.Text = "xrTableCell30";
            this.xrTableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell30.Weight = 0.30462346575118365D;
            // 
            // lbTuluh
            // 
            this.lbTuluh.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lbTuluh.Dpi = 254F;
            this.lbTuluh.Font = new Font("Times New Roman", 9F);
            this.lbTuluh.Name = "lbTuluh";
            this.lbTuluh.StylePriority.UseBorders = false;
            this.lbTuluh.StylePriority.UseFont = false;
            this.lbTuluh.StylePriority.UseTextAlignment = false;
            this.lbTuluh.Text = "lbTuluh";
            this.lbTuluh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lbTuluh.Weight = 0.3577948303191999D;
            // 
            // lbBank
            // 
            this.lbBank.Dpi = 254F;
            this.lbBank.Font = new Font("Times New Roman", 9F);
            this.lbBank.LocationFloat = new DevExpress.Utils.PointFloat(612.0792F, 100.1042F);
            this.lbBank.Name = "lbBank";
            this.lbBank.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBank.SizeF = new SizeF(382.9211F, 39.99997F);
            this.lbBank.StylePriority.UseFont = false;
            this.lbBank.StylePriority.UseTextAlignment = false;
            this.lbBank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // subReport
            // 
            this.subReport.Dpi = 254F;
            this.subReport.LocationFloat = new DevExpress.Utils.PointFloat(15.99999F, 443.7501F);
            this.subReport.Name = "subReport";
            this.subReport.SizeF = new SizeF(596.0789F, 49.99997F);
            // 
            // bankLabel
            // 
            this.bankLabel.BorderColor = Color.LightGray;
            this.bankLabel.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.bankLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.bankLabel.Dpi = 254F;
            this.bankLabel.Font = new Font("Times New Roman", 9F);
            this.bankLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.0002018611F, 393.75F);
            this.bankLabel.Name = "bankLabel";
            this.bankLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 254F);
            this.bankLabel.SizeF = new SizeF(612.0788F, 50.00006F);
            this.bankLabel.StylePriority.UseBorderColor = false;
            this.bankLabel.StylePriority.UseBorderDashStyle = false;
            this.bankLabel.StylePriority.UseBorders = false;
            this.bankLabel.StylePriority.UseFont = false;
            this.bankLabel.StylePriority.UsePadding = false;
            this.bankLabel.StylePriority.UseTextAlignment = false;
            this.bankLabel.Text = "bankLabel";
            this.bankLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCompanyANDAdress
            // 
            this.xrCompanyANDAdress.Dpi = 254F;
            this.xrCompanyANDAdress.Font = new Font("Times New Roman", 9F);
            this.xrCompanyANDAdress.LocationFloat = new DevExpress.Utils.PointFloat(612.0792F, 153.75F);
            this.xrCompanyANDAdress.Name = "xrCompanyANDAdress";
            this.xrCompanyANDAdress.Padding = new DevExpress.XtraPrinting.PaddingInfo(26, 5, 0, 0, 254F);
            this.xrCompanyANDAdress.SizeF = new SizeF(653.9207F, 40F);
            this.xrCompanyANDAdress.StylePriority.UseFont = false;
            this.xrCompanyANDAdress.StylePriority.UsePadding = false;
            this.xrCompanyANDAdress.StylePriority.UseTextAlignment = false;
            this.xrCompanyANDAdress.Text = "xrCompanyANDAdress";
            this.xrCompanyANDAdress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCustomer
            // 
            this.xrCustomer.BorderColor = Color.LightGray;
            this.xrCustomer.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrCustomer.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrCustomer.Dpi = 254F;
            this.xrCustomer.Font = new Font("Times New Roman", 9F);
            this.xrCustomer.LocationFloat = new DevExpress.Utils.PointFloat(612.0792F, 193.75F);
            this.xrCustomer.Name = "xrCustomer";
            this.xrCustomer.Padding = new DevExpress.XtraPrinting.PaddingInfo(26, 5, 0, 0, 254F);
            this.xrCustomer.SizeF = new SizeF(653.9207F, 49.99998F);
            this.xrCustomer.StylePriority.UseBorderColor = false;
            this.xrCustomer.StylePriority.UseBorderDashStyle = false;
            this.xrCustomer.StylePriority.UseBorders = false;
            this.xrCustomer.StylePriority.UseFont = false;
            this.xrCustomer.StylePriority.UsePadding = false;
            this.xrCustomer.StylePriority.UseTextAlignment = false;
            this.xrCustomer.Text = "xrCustomer";
            this.xrCustomer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCustomerAddress
            // 
            this.xrCustomerAddress.BorderColor = Color.LightGray;
            this.xrCustomerAddress.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrCustomerAddress.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrCustomerAddress.Dpi = 254F;
            this.xrCustomerAddress.Font = new Font("Times New Roman", 9F);
            this.xrCustomerAddress.LocationFloat = new DevExpress.Utils.PointFloat(612.0792F, 243.75F);
            this.xrCustomerAddress.Name = "xrCustomerAddress";
            this.xrCustomerAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(26, 5, 0, 0, 254F);
            this.xrCustomerAddress.SizeF = new SizeF(653.9207F, 50.00002F);
            this.xrCustomerAddress.StylePriority.UseBorderColor = false;
            this.xrCustomerAddress.StylePriority.UseBorderDashStyle = false;
            this.xrCustomerAddress.StylePriority.UseBorders = false;
            this.xrCustomerAddress.StylePriority.UseFont = false;
            this.xrCustomerAddress.StylePriority.UsePadding = false;
            this.xrCustomerAddress.StylePriority.UseTextAlignment = false;
            this.xrCustomerAddress.Text = "xrCustomerAddress";
            this.xrCustomerAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCompanyAddress
            // 
            this.xrCompanyAddress.BorderColor = Color.LightGray;
            this.xrCompanyAddress.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrCompanyAddress.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrCompanyAddress.Dpi = 254F;
            this.xrCompanyAddress.Font = new Font("Times New Roman", 9F);
            this.xrCompanyAddress.LocationFloat = new DevExpress.Utils.PointFloat(612.0789F, 293.75F);
            this.xrCompanyAddress.Name = "xrCompanyAddress";
            this.xrCompanyAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(26, 5, 0, 0, 254F);
            this.xrCompanyAddress.SizeF = new SizeF(653.9209F, 50F);
            this.xrCompanyAddress.StylePriority.UseBorderColor = false;
            this.xrCompanyAddress.StylePriority.UseBorderDashStyle = false;
            this.xrCompanyAddress.StylePriority.UseBorders = false;
            this.xrCompanyAddress.StylePriority.UseFont = false;
            this.xrCompanyAddress.StylePriority.UsePadding = false;
            this.xrCompanyAddress.StylePriority.UseTextAlignment = false;
            this.xrCompanyAddress.Text = "xrCompanyAddress";
            this.xrCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCustWarehouse
            // 
            this.xrCustWarehouse.BorderColor = Color.LightGray;
            this.xrCustWarehouse.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrCustWarehouse.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrCustWarehouse.Dpi = 254F;
            this.xrCustWarehouse.Font = new Font("Times New Roman", 9F);
            this.xrCustWarehouse.LocationFloat = new DevExpress.Utils.PointFloat(612.0789F, 343.75F);
            this.xrCustWarehouse.Name = "xrCustWarehouse";
            this.xrCustWarehouse.Padding = new DevExpress.XtraPrinting.PaddingInfo(26, 5, 0, 0, 254F);
            this.xrCustWarehouse.SizeF = new SizeF(653.9209F, 50F);
            this.xrCustWarehouse.StylePriority.UseBorderColor = false;
            this.xrCustWarehouse.StylePriority.UseBorderDashStyle = false;
            this.xrCustWarehouse.StylePriority.UseBorders = false;
            this.xrCustWarehouse.StylePriority.UseFont = false;
            this.xrCustWarehouse.StylePriority.UsePadding = false;
            this.xrCustWarehouse.StylePriority.UseTextAlignment = false;
            this.xrCustWarehouse.Text = "xrCustWarehouse";
            this.xrCustWarehouse.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCompany
            // 
            this.xrCompany.BorderColor = Color.LightGray;
            this.xrCompany.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrCompany.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrCompany.Dpi = 254F;
            this.xrCompany.Font = new Font("Times New Roman", 9F);
            this.xrCompany.LocationFloat = new DevExpress.Utils.PointFloat(612.0789F, 393.75F);
            this.xrCompany.Name = "xrCompany";
            this.xrCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(26, 5, 0, 0, 254F);
            this.xrCompany.SizeF = new SizeF(653.9209F, 50.00003F);
            this.xrCompany.StylePriority.UseBorderColor = false;
            this.xrCompany.StylePriority.UseBorderDashStyle = false;
            this.xrCompany.StylePriority.UseBorders = false;
            this.xrCompany.StylePriority.UseFont = false;
            this.xrCompany.StylePriority.UsePadding = false;
            this.xrCompany.StylePriority.UseTextAlignment = false;
            this.xrCompany.Text = "xrCompany";
            this.xrCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbCust
            // 
            this.lbCust.BorderColor = Color.LightGray;
            this.lbCust.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.lbCust.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbCust.Dpi = 254F;
            this.lbCust.Font = new Font("Times New Roman", 9F);
            this.lbCust.LocationFloat = new DevExpress.Utils.PointFloat(0F, 343.7498F);
            this.lbCust.Name = "lbCust";
            this.lbCust.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 254F);
            this.lbCust.SizeF = new SizeF(612.079F, 50.00009F);
            this.lbCust.StylePriority.UseBorderColor = false;
            this.lbCust.StylePriority.UseBorderDashStyle = false;
            this.lbCust.StylePriority.UseBorders = false;
            this.lbCust.StylePriority.UseFont = false;
            this.lbCust.StylePriority.UsePadding = false;
            this.lbCust.StylePriority.UseTextAlignment = false;
            this.lbCust.Text = "lbCust";
            this.lbCust.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbCntPerson
            // 
            this.lbCntPerson.BorderColor = Color.LightGray;
            this.lbCntPerson.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.lbCntPerson.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbCntPerson.Dpi = 254F;
            this.lbCntPerson.Font = new Font("Times New Roman", 9F);
            this.lbCntPerson.LocationFloat = new DevExpress.Utils.PointFloat(0F, 293.75F);
            this.lbCntPerson.Name = "lbCntPerson";
            this.lbCntPerson.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 254F);
            this.lbCntPerson.SizeF = new SizeF(612.079F, 49.99994F);
            this.lbCntPerson.StylePriority.UseBorderColor = false;
            this.lbCntPerson.StylePriority.UseBorderDashStyle = false;
            this.lbCntPerson.StylePriority.UseBorders = false;
            this.lbCntPerson.StylePriority.UseFont = false;
            this.lbCntPerson.StylePriority.UsePadding = false;
            this.lbCntPerson.StylePriority.UseTextAlignment = false;
            this.lbCntPerson.Text = "lbCntPerson";
            this.lbCntPerson.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbCustPhoneNo
            // 
            this.lbCustPhoneNo.BorderColor = Color.LightGray;
            this.lbCustPhoneNo.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.lbCustPhoneNo.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbCustPhoneNo.Dpi = 254F;
            this.lbCustPhoneNo.Font = new Font("Times New Roman", 9F);
            this.lbCustPhoneNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 243.75F);
            this.lbCustPhoneNo.Name = "lbCustPhoneNo";
            this.lbCustPhoneNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 254F);
            this.lbCustPhoneNo.SizeF = new SizeF(612.079F, 50.00005F);
            this.lbCustPhoneNo.StylePriority.UseBorderColor = false;
            this.lbCustPhoneNo.StylePriority.UseBorderDashStyle = false;
            this.lbCustPhoneNo.StylePriority.UseBorders = false;
            this.lbCustPhoneNo.StylePriority.UseFont = false;
            this.lbCustPhoneNo.StylePriority.UsePadding = false;
            this.lbCustPhoneNo.StylePriority.UseTextAlignment = false;
            this.lbCustPhoneNo.Text = "xrCustomerAddress";
            this.lbCustPhoneNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbCompanyName
            // 
            this.lbCompanyName.BorderColor = Color.LightGray;
            this.lbCompanyName.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.lbCompanyName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbCompanyName.Dpi = 254F;
            this.lbCompanyName.Font = new Font("Times New Roman", 9F);
            this.lbCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 193.75F);
            this.lbCompanyName.Name = "lbCompanyName";
            this.lbCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 254F);
            this.lbCompanyName.SizeF = new SizeF(612.079F, 49.99995F);
            this.lbCompanyName.StylePriority.UseBorderColor = false;
            this.lbCompanyName.StylePriority.UseBorderDashStyle = false;
            this.lbCompanyName.StylePriority.UseBorders = false;
            this.lbCompanyName.StylePriority.UseFont = false;
            this.lbCompanyName.StylePriority.UsePadding = false;
            this.lbCompanyName.StylePriority.UseTextAlignment = false;
            this.lbCompanyName.Text = "Байгууллагын нэр: ";
            this.lbCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbCustNo
            // 
            this.lbCustNo.Dpi = 254F;
            this.lbCustNo.Font = new Font("Times New Roman", 9F);
            this.lbCustNo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 153.75F);
            this.lbCustNo.Name = "lbCustNo";
            this.lbCustNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 254F);
            this.lbCustNo.SizeF = new SizeF(612.079F, 40F);
            this.lbCustNo.StylePriority.UseFont = false;
            this.lbCustNo.StylePriority.UsePadding = false;
            this.lbCustNo.StylePriority.UseTextAlignment = false;
            this.lbCustNo.Text = "lbCustNo";
            this.lbCustNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbWhsAdress
            // 
            this.lbWhsAdress.Dpi = 254F;
            this.lbWhsAdress.Font = new Font("Times New Roman", 9F);
            this.lbWhsAdress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbWhsAdress.Name = "lbWhsAdress";
            this.lbWhsAdress.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbWhsAdress.SizeF = new SizeF(242.4432F, 35F);
            this.lbWhsAdress.StylePriority.UseFont = false;
            this.lbWhsAdress.StylePriority.UseTextAlignment = false;
            this.lbWhsAdress.Text = "lbWhsAdress";
            this.lbWhsAdress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbSalesAgreementNo
            // 
            this.lbSalesAgreementNo.Dpi = 254F;
            this.lbSalesAgreementNo.Font = new Font("Times New Roman", 9F);
            this.lbSalesAgreementNo.LocationFloat = new DevExpress.Utils.PointFloat(242.4432F, 100.1042F);
            this.lbSalesAgreementNo.Name = "lbSalesAgreementNo";
            this.lbSalesAgreementNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.lbSalesAgreementNo.SizeF = new SizeF(369.636F, 39.99998F);
            this.lbSalesAgreementNo.StylePriority.UseFont = false;
            this.lbSalesAgreementNo.StylePriority.UsePadding = false;
            this.lbSalesAgreementNo.StylePriority.UseTextAlignment = false;
            this.lbSalesAgreementNo.Text = "lbSalesAgreementNo";
            this.lbSalesAgreementNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrCompanyRD
            // 
            this.xrCompanyRD.Dpi = 254F;
            this.xrCompanyRD.Font = new Font("Times New Roman", 8F);
            this.xrCompanyRD.LocationFloat = new DevExpress.Utils.PointFloat(481.0574F, 0F);
            this.xrCompanyRD.Name = "xrCompanyRD";
            this.xrCompanyRD.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrCompanyRD.SizeF = new SizeF(784.9425F, 69.39584F);
            this.xrCompanyRD.StylePriority.UseFont = false;
            this.xrCompanyRD.StylePriority.UseTextAlignment = false;
            this.xrCompanyRD.Text = "xrCompanyRD";
            this.xrCompanyRD.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lbAmountInWords
            // 
            this.lbAmountInWords.Dpi = 254F;
            this.lbAmountInWords.Font = new Font("Times New Roman", 9F);
            this.lbAmountInWords.LocationFloat = new DevExpress.Utils.PointFloat(0.000565211F, 201.0836F);
            this.lbAmountInWords.Name = "lbAmountInWords";
            this.lbAmountInWords.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAmountInWords.SizeF = new SizeF(994.9996F, 39.99963F);
            this.lbAmountInWords.StylePriority.UseFont = false;
            this.lbAmountInWords.StylePriority.UseTextAlignment = false;
            this.lbAmountInWords.Text = "lbAmountInWords";
            this.lbAmountInWords.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Dpi = 254F;
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = "PageFooter";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] {
            this.DescriptionLabel,
            this.tblDetail,
            this.lbAmountInWords,
            this.tblTotalLabel});
            this.ReportFooter.Dpi = 254F;
            this.ReportFooter.HeightF = 385.0833F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Dpi = 254F;
            this.DescriptionLabel.Font = new Font("Times New Roman", 9F);
            this.DescriptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.0006055832F, 255.0833F);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DescriptionLabel.SizeF = new SizeF(242.4426F, 40.00002F);
            this.DescriptionLabel.StylePriority.UseFont = false;
            this.DescriptionLabel.StylePriority.UseTextAlignment = false;
            this.DescriptionLabel.Text = "DescriptionLabel";
            this.DescriptionLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // tblDetail
            // 
            this.tblDetail.Dpi = 254F;
            this.tblDetail.LocationFloat = new DevExpress.Utils.PointFloat(242.4432F, 255.0833F);
            this.tblDetail.Name = "tblDetail";
            this.tblDetail.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5});
            this.tblDetail.SizeF = new SizeF(752.5571F, 130F);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell2,
            this.xrTableCell3});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.41994750656167984D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Font = new Font("Times New Roman", 9F);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "xrTableCell2";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell2.Weight = 1.0658382872248433D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.BorderColor = Color.Silver;
            this.xrTableCell3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Font = new Font("Times New Roman", 9F);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell3.Weight = 2.295672700156498D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell7,
            this.xrTableCell8});
            this.xrTableRow4.Dpi = 254F;
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.47244094488189003D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Dpi = 254F;
            this.xrTableCell7.Font = new Font("Times New Roman", 9F);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell7.Weight = 1.0658382872248433D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.BorderColor = Color.Silver;
            this.xrTableCell8.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell8.Dpi = 254F;
            this.xrTableCell8.Font = new Font("Times New Roman", 9F);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseBorderColor = false;
            this.xrTableCell8.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell8.StylePriority.UseBorders = false;
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell8.Weight = 2.295672700156498D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell10,
            this.xrTableCell11});
            this.xrTableRow5.Dpi = 254F;
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.4724409448818896D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Dpi = 254F;
            this.xrTableCell10.Font = new Font("Times New Roman", 9F);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "xrTableCell10";
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell10.Weight = 1.0658382872248433D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.BorderColor = Color.Silver;
            this.xrTableCell11.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell11.Dpi = 254F;
            this.xrTableCell11.Font = new Font("Times New Roman", 9F);
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.StylePriority.UseBorderColor = false;
            this.xrTableCell11.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell11.StylePriority.UseBorders = false;
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell11.Weight = 2.295672700156498D;
            // 
            // tblTotalLabel
            // 
            this.tblTotalLabel.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.tblTotalLabel.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.tblTotalLabel.Dpi = 254F;
            this.tblTotalLabel.Font = new Font("Times New Roman", 9.75F);
            this.tblTotalLabel.LocationFloat = new DevExpress.Utils.PointFloat(762.6478F, 0F);
            this.tblTotalLabel.Name = "tblTotalLabel";
            this.tblTotalLabel.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow2,
            this.xrTableRow5555,
            this.xrTableRow11,
            this.xrTableRow10});
            this.tblTotalLabel.SizeF = new SizeF(503.3519F, 180F);
            this.tblTotalLabel.StylePriority.UseBorderDashStyle = false;
            this.tblTotalLabel.StylePriority.UseBorders = false;
            this.tblTotalLabel.StylePriority.UseFont = false;
            this.tblTotalLabel.StylePriority.UseTextAlignment = false;
            this.tblTotalLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell12,
            this.xrTableCell13});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.4223263267024383D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell12.Dpi = 254F;
            this.xrTableCell12.Font = new Font("Times New Roman", 9F);
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 3, 0, 0, 254F);
            this.xrTableCell12.StylePriority.UseBorders = false;
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UsePadding = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "xrTableCell12";
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell12.Weight = 0.07136949649262396D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrTableCell13.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell13.Dpi = 254F;
            this.xrTableCell13.Font = new Font("Times New Roman", 9F);
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrTableCell13.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell13.StylePriority.UseBorders = false;
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.StylePriority.UsePadding = false;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell13.Weight = 0.08382672280262418D;
            // 
            // xrTableRow5555
            // 
            this.xrTableRow5555.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell4});
            this.xrTableRow5555.Dpi = 254F;
            this.xrTableRow5555.Name = "xrTableRow5555";
            this.xrTableRow5555.Weight = 0.42232632670243814D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Font = new Font("Times New Roman", 9F);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 3, 0, 0, 254F);
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UsePadding = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "xrTableCell1";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell1.Weight = 0.07136966410178924D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrTableCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Font = new Font("Times New Roman", 9F);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrTableCell4.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UsePadding = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell4.Weight = 0.0838265551934589D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell9,
            this.xrTableCell14});
            this.xrTableRow11.Dpi = 254F;
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 0.42232632670243814D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell9.Dpi = 254F;
            this.xrTableCell9.Font = new Font("Times New Roman", 9F);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 3, 0, 0, 254F);
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.StylePriority.UsePadding = false;
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell9.Weight = 0.07136966410178924D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrTableCell14.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell14.Dpi = 254F;
            this.xrTableCell14.Font = new Font("Times New Roman", 9F);
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrTableCell14.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell14.StylePriority.UseBorders = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.StylePriority.UsePadding = false;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell14.Weight = 0.0838265551934589D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCell6});
            this.xrTableRow10.Dpi = 254F;
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 0.42232632670243814D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell5.Dpi = 254F;
            this.xrTableCell5.Font = new Font("Times New Roman", 9F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 3, 0, 0, 254F);
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UsePadding = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "xrTableCell5";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell5.Weight = 0.07136966410178924D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell6.Dpi = 254F;
            this.xrTableCell6.Font = new Font("Times New Roman", 9F);
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xrTableCell6.StylePriority.UseBorderDashStyle = false;
            this.xrTableCell6.StylePriority.UseBorders = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.StylePriority.UsePadding = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell6.Weight = 0.0838265551934589D;
            // 
            // repNehemjlehSmall
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageFooter,
            this.ReportFooter});
            this.Dpi = 254F;
            this.Landscape = true;
            this.Margins = new Margins(108, 1524, 91, 74);
            this.PageHeight = 2100;
            this.PageWidth = 2970;
            this.PaperKind = PaperKind.A4;
            this.PaperName = "A4";
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = "15.2";
            this.BeforePrint += new PrintEventHandler(this.repBeforePrint);
            ((ISupportInitialize)(this.xrTable2)).EndInit();
            ((ISupportInitialize)(this.xrTable5)).EndInit();
            ((ISupportInitialize)(this.tblDetail)).EndInit();
            ((ISupportInitialize)(this.tblTotalLabel)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
