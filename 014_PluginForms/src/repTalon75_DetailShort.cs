/*
 * A DevExpress report that prints a four-column table under a one-row header. In BeforePrint it
 * takes data from one of two sources: a database fill with full_id as its parameter when row_lines
 * is null, or a table built from row_lines. It then binds the four detail cells to that data.
 * Callers set full_id or row_lines, and optionally country_code, before the report prints.
 */
namespace PluginForms
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlClient;
  using System.Drawing;
  using System.Drawing.Printing;
  using DevExpress.XtraPrinting;
  using DevExpress.XtraReports.UI;

  public class repTalon75_DetailShort : XtraReport
  {
    public string full_id = string.Empty;
    /// <summary>
    /// Left null, this makes BeforePrint query the database; set, its rows are copied instead.
    /// </summary>
    public List<DataRow> row_lines = (List<DataRow>)null;
    private DataSet ds;
    private IContainer components;
    private DetailBand Detail;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private XRTable xrTable2;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell xrTableCell2;
    private XRTableCell xrTableCell3;
    private XRTableCell xrTableCell4;
    public string country_code;
    private ReportHeaderBand reportHeaderBand1;
    private XRTable xrTable1;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell7;
    private XRTableCell xrTableCell8;
    private XRTableCell xrTableCell9;
    private XRTableCell xrTableCell10;

    public repTalon75_DetailShort()
    {
      // BeforePrint compares against this same default, so the header changes only if a caller
      // overrides the code.
      this.country_code = j.bg(-587304727);
      this.ds = new DataSet();
      this.InitializeComponent();
    }

    private void repTalon5_11_DetailShort_BeforePrint(object sender, PrintEventArgs e)
    {
      if (this.country_code != j.bg(-587304727))
      {
        this.xrTableCell8.Text = j.bg(-587305561);
        this.xrTableCell9.Text = j.bg(-587304129);
        this.xrTableCell10.Text = j.bg(-587304159);
      }
      if (this.row_lines == null)
      {
        PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter(j.bg(-587284414), SqlDbType.NVarChar, 50)).Value = (object) this.full_id;
        // If the fill fails, the method returns before the data source and bindings are set, so
        // the detail cells print unbound.
        if (!PluginInterface.FormPlugin.DBRes.Fill(this.ds, j.bg(-587304169), j.bg(-587287439)))
          return;
        this.DataSource = (object) this.ds;
        this.DataMember = j.bg(-587287439);
      }
      else
      {
        // The table's name equals the DataMember set below, which is how the report finds it.
        DataTable dataTable = new DataTable(j.bg(-587287439));
        dataTable.Columns.Add(j.bg(-587304089), typeof (string));
        dataTable.Columns.Add(j.bg(-587301476), typeof (Decimal));
        dataTable.Columns.Add(j.bg(-587304359), typeof (Decimal));
        dataTable.Columns.Add(j.bg(-587304376), typeof (Decimal));
        foreach (DataRow row_line in this.row_lines)
        {
          DataRow row = dataTable.NewRow();
          // Source and target column names differ for the first and fourth columns, so each
          // row_line must contain these source columns or the indexer throws.
          row[j.bg(-587304089)] = row_line[j.bg(-587286184)];
          row[j.bg(-587301476)] = row_line[j.bg(-587301476)];
          row[j.bg(-587304359)] = row_line[j.bg(-587304359)];
          row[j.bg(-587304376)] = row_line[j.bg(-587305557)];
          dataTable.Rows.Add(row);
        }
        this.ds.Tables.Add(dataTable);
        this.DataSource = (object) this.ds;
        this.DataMember = j.bg(-587287439);
      }
      this.xrTableCell1.DataBindings.Add(j.bg(-587301461), (object) this.ds, j.bg(-587304089));
      this.xrTableCell2.DataBindings.Add(j.bg(-587301461), (object) this.ds, j.bg(-587301476), j.bg(-587321972));
      this.xrTableCell4.DataBindings.Add(j.bg(-587301461), (object) this.ds, j.bg(-587304359), j.bg(-587321972));
      this.xrTableCell3.DataBindings.Add(j.bg(-587301461), (object) this.ds, j.bg(-587304376), j.bg(-587285530));
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The page is 759 tenths of a millimetre wide. The margins of 37 and 98 leave 624, which fits
    /// the 613.77-wide tables. The header cells reuse the detail cell weights, so their columns
    /// line up.
    /// </summary>
    private void InitializeComponent()
    {
      this.Detail = new DetailBand();
      this.xrTable2 = new XRTable();
      this.xrTableRow1 = new XRTableRow();
      this.xrTableCell1 = new XRTableCell();
      this.xrTableCell4 = new XRTableCell();
      this.xrTableCell2 = new XRTableCell();
      this.xrTableCell3 = new XRTableCell();
      this.TopMargin = new TopMarginBand();
      this.BottomMargin = new BottomMarginBand();
      this.reportHeaderBand1 = new ReportHeaderBand();
      this.xrTable1 = new XRTable();
      this.xrTableRow2 = new XRTableRow();
      this.xrTableCell7 = new XRTableCell();
      this.xrTableCell8 = new XRTableCell();
      this.xrTableCell9 = new XRTableCell();
      this.xrTableCell10 = new XRTableCell();
      this.xrTable2.BeginInit();
      this.xrTable1.BeginInit();
      this.BeginInit();
      this.Detail.Controls.AddRange(new XRControl[1]
      {
        (XRControl) this.xrTable2
      });
      this.Detail.Dpi = 254f;
      this.Detail.HeightF = 35f;
      this.Detail.Name = j.bg(-587322913);
      this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
      this.Detail.StylePriority.UsePadding = false;
      this.Detail.TextAlignment = TextAlignment.TopLeft;
      this.xrTable2.Borders = BorderSide.None;
      this.xrTable2.Dpi = 254f;
      this.xrTable2.Font = new Font(j.bg(-587276115), 9.75f);
      this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 0.0f);
      this.xrTable2.Name = j.bg(-587327341);
      this.xrTable2.Rows.AddRange(new XRTableRow[1]
      {
        this.xrTableRow1
      });
      this.xrTable2.SizeF = new SizeF(613.77f, 35f);
      this.xrTable2.StylePriority.UseBorders = false;
      this.xrTable2.StylePriority.UseFont = false;
      this.xrTable2.StylePriority.UseTextAlignment = false;
      this.xrTable2.TextAlignment = TextAlignment.MiddleCenter;
      this.xrTableRow1.Cells.AddRange(new XRTableCell[4]
      {
        this.xrTableCell1,
        this.xrTableCell4,
        this.xrTableCell2,
        this.xrTableCell3
      });
      this.xrTableRow1.Dpi = 254f;
      this.xrTableRow1.Name = j.bg(-587322601);
      this.xrTableRow1.Weight = 0.55118110236220474;
      this.xrTableCell1.Dpi = 254f;
      this.xrTableCell1.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell1.Name = j.bg(-587304126);
      this.xrTableCell1.Padding = new PaddingInfo(0, 2, 0, 0, 254f);
      this.xrTableCell1.StylePriority.UseFont = false;
      this.xrTableCell1.StylePriority.UsePadding = false;
      this.xrTableCell1.StylePriority.UseTextAlignment = false;
      this.xrTableCell1.TextAlignment = TextAlignment.MiddleLeft;
      this.xrTableCell1.Weight = 0.053699054992500841;
      this.xrTableCell1.WordWrap = false;
      this.xrTableCell4.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell4.Borders = BorderSide.None;
      this.xrTableCell4.Dpi = 254f;
      this.xrTableCell4.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell4.Name = j.bg(-587304013);
      this.xrTableCell4.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell4.StylePriority.UseBorders = false;
      this.xrTableCell4.StylePriority.UseFont = false;
      this.xrTableCell4.StylePriority.UseTextAlignment = false;
      this.xrTableCell4.TextAlignment = TextAlignment.MiddleRight;
      this.xrTableCell4.Weight = 0.028428911824545217;
      this.xrTableCell2.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell2.Borders = BorderSide.None;
      this.xrTableCell2.Dpi = 254f;
      this.xrTableCell2.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell2.Name = j.bg(-587304028);
      this.xrTableCell2.Padding = new PaddingInfo(3, 3, 0, 0, 254f);
      this.xrTableCell2.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell2.StylePriority.UseBorders = false;
      this.xrTableCell2.StylePriority.UseFont = false;
      this.xrTableCell2.StylePriority.UsePadding = false;
      this.xrTableCell2.StylePriority.UseTextAlignment = false;
      this.xrTableCell2.TextAlignment = TextAlignment.MiddleRight;
      this.xrTableCell2.Weight = 0.022381188849689569;
      this.xrTableCell3.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell3.Borders = BorderSide.None;
      this.xrTableCell3.Dpi = 254f;
      this.xrTableCell3.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell3.Name = j.bg(-587304023);
      this.xrTableCell3.Padding = new PaddingInfo(3, 3, 0, 0, 254f);
      this.xrTableCell3.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell3.StylePriority.UseBorders = false;
      this.xrTableCell3.StylePriority.UseFont = false;
      this.xrTableCell3.StylePriority.UsePadding = false;
      this.xrTableCell3.StylePriority.UseTextAlignment = false;
      this.xrTableCell3.TextAlignment = TextAlignment.MiddleRight;
      this.xrTableCell3.Weight = 0.031317870337763122;
      this.TopMargin.Dpi = 254f;
      this.TopMargin.HeightF = 0.0f;
      this.TopMargin.Name = j.bg(-587322942);
      this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
      this.TopMargin.TextAlignment = TextAlignment.TopLeft;
      this.BottomMargin.Dpi = 254f;
      this.BottomMargin.HeightF = 0.0f;
      this.BottomMargin.Name = j.bg(-587323342);
      this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
      this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
      this.reportHeaderBand1.Controls.AddRange(new XRControl[1]
      {
        (XRControl) this.xrTable1
      });
      this.reportHeaderBand1.Dpi = 254f;
      this.reportHeaderBand1.HeightF = 35f;
      this.reportHeaderBand1.Name = j.bg(-587323345);
      this.xrTable1.Borders = BorderSide.None;
      this.xrTable1.Dpi = 254f;
      this.xrTable1.Font = new Font(j.bg(-587276115), 9.75f);
      this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 0.0f);
      this.xrTable1.Name = j.bg(-587323368);
      this.xrTable1.Rows.AddRange(new XRTableRow[1]
      {
        this.xrTableRow2
      });
      this.xrTable1.SizeF = new SizeF(613.77f, 35f);
      this.xrTable1.StylePriority.UseBorders = false;
      this.xrTable1.StylePriority.UseFont = false;
      this.xrTable1.StylePriority.UseTextAlignment = false;
      this.xrTable1.TextAlignment = TextAlignment.MiddleCenter;
      this.xrTableRow2.Cells.AddRange(new XRTableCell[4]
      {
        this.xrTableCell7,
        this.xrTableCell8,
        this.xrTableCell9,
        this.xrTableCell10
      });
      this.xrTableRow2.Dpi = 254f;
      this.xrTableRow2.Name = j.bg(-587323270);
      this.xrTableRow2.Weight = 0.55118110236220474;
      this.xrTableCell7.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell7.Borders = BorderSide.Bottom;
      this.xrTableCell7.Dpi = 254f;
      this.xrTableCell7.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell7.Name = j.bg(-587326775);
      this.xrTableCell7.Padding = new PaddingInfo(0, 2, 0, 0, 254f);
      this.xrTableCell7.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell7.StylePriority.UseBorders = false;
      this.xrTableCell7.StylePriority.UseFont = false;
      this.xrTableCell7.StylePriority.UsePadding = false;
      this.xrTableCell7.StylePriority.UseTextAlignment = false;
      this.xrTableCell7.TextAlignment = TextAlignment.MiddleLeft;
      this.xrTableCell7.Weight = 0.053699054992500841;
      this.xrTableCell7.WordWrap = false;
      this.xrTableCell8.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell8.Borders = BorderSide.Bottom;
      this.xrTableCell8.Dpi = 254f;
      this.xrTableCell8.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell8.Name = j.bg(-587303983);
      this.xrTableCell8.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell8.StylePriority.UseBorders = false;
      this.xrTableCell8.StylePriority.UseFont = false;
      this.xrTableCell8.StylePriority.UseTextAlignment = false;
      this.xrTableCell8.Text = j.bg(-587305600);
      this.xrTableCell8.TextAlignment = TextAlignment.MiddleRight;
      this.xrTableCell8.Weight = 0.028428911824545217;
      this.xrTableCell9.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell9.Borders = BorderSide.Bottom;
      this.xrTableCell9.Dpi = 254f;
      this.xrTableCell9.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell9.Name = j.bg(-587304411);
      this.xrTableCell9.Padding = new PaddingInfo(3, 3, 0, 0, 254f);
      this.xrTableCell9.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell9.StylePriority.UseBorders = false;
      this.xrTableCell9.StylePriority.UseFont = false;
      this.xrTableCell9.StylePriority.UsePadding = false;
      this.xrTableCell9.StylePriority.UseTextAlignment = false;
      this.xrTableCell9.Text = j.bg(-587305481);
      this.xrTableCell9.TextAlignment = TextAlignment.MiddleRight;
      this.xrTableCell9.Weight = 0.022381188849689569;
      this.xrTableCell10.BorderDashStyle = BorderDashStyle.Dot;
      this.xrTableCell10.Borders = BorderSide.Bottom;
      this.xrTableCell10.Dpi = 254f;
      this.xrTableCell10.Font = new Font(j.bg(-587276115), 7f);
      this.xrTableCell10.Name = j.bg(-587304428);
      this.xrTableCell10.Padding = new PaddingInfo(3, 3, 0, 0, 254f);
      this.xrTableCell10.StylePriority.UseBorderDashStyle = false;
      this.xrTableCell10.StylePriority.UseBorders = false;
      this.xrTableCell10.StylePriority.UseFont = false;
      this.xrTableCell10.StylePriority.UsePadding = false;
      this.xrTableCell10.StylePriority.UseTextAlignment = false;
      this.xrTableCell10.Text = j.bg(-587305546);
      this.xrTableCell10.TextAlignment = TextAlignment.MiddleRight;
      this.xrTableCell10.Weight = 0.031317870337763122;
      this.Bands.AddRange(new Band[4]
      {
        (Band) this.Detail,
        (Band) this.TopMargin,
        (Band) this.BottomMargin,
        (Band) this.reportHeaderBand1
      });
      this.Dpi = 254f;
      this.Margins = new Margins(37, 98, 0, 0);
      this.PageHeight = 3262;
      this.PageWidth = 759;
      this.PaperKind = PaperKind.Custom;
      this.PaperName = j.bg(-587324174);
      this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
      this.RequestParameters = false;
      this.ShowPreviewMarginLines = false;
      this.ShowPrintMarginsWarning = false;
      this.ShowPrintStatusDialog = false;
      this.SnapGridSize = 31.75f;
      this.SnappingMode = SnappingMode.SnapToGrid;
      this.SnapToGrid = false;
      this.Version = j.bg(-587324207);
      this.BeforePrint += new PrintEventHandler(this.repTalon5_11_DetailShort_BeforePrint);
      this.xrTable2.EndInit();
      this.xrTable1.EndInit();
      this.EndInit();
    }
  }
}
