/*
 * Prints the tax and discount lines of a receipt as rows of label, amount and optional percent.
 * Callers set the public amount fields and country_code, then print. The BeforePrint handler turns
 * those values into a "Barimt" table, picking rows by the IsShortBarimt setting and IsDaatgaltai,
 * and binds the three table cells to its columns. The Detail band then repeats its one table row
 * for each data row. Labels are Mongolian when country_code is "mng" and English otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Data;
using EBarimt_Staffs;
using PluginInterface;

namespace PluginForms
{
	public class repTalon75_Dunguud : XtraReport
	{
		/// <summary>
		/// These public inputs default to zero and are read only in BeforePrint, so they must be
		/// set before the report prints.
		/// </summary>
		public bool IsDaatgaltai = false;
		public decimal val_VAT = 0;
		public decimal val_NHAT = 0;
		public decimal val_niit_dun = 0;
		public decimal val_drarevex = 0;
		public decimal percent_drarevex = 0;
		public decimal val_hungulult = 0;
		public decimal percent_hungulult = 0;
		public decimal val_other_hasah = 0;
		public decimal percent_other_hasah = 0;

		private IContainer components = null;
		private DetailBand Detail;
		private TopMarginBand TopMargin;
		private BottomMarginBand BottomMargin;
		private XRTable xrTable1;
		private XRTableRow xrTableRow1;
		private XRTableCell barcode;
		private XRTableCell var_dun1;
		private XRTableCell var_dun2;

		private DataSet ds = new DataSet();
        public string country_code = "mng";
		public repTalon75_Dunguud()
		{
			InitializeComponent();
		}

		void repTalon75_Dunguud_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			DataTable dt = new DataTable("Barimt");
			dt.Columns.Add("var_name");
			dt.Columns.Add("var_dun",typeof(decimal));
			dt.Columns.Add("percent", typeof(decimal));

			// An amount row is added only when its value is above zero. The tax rows pass DBNull
			// as the percent, so their percent cell stays blank.
			if (val_VAT > 0)
			{
                dt.Rows.Add(new object[] { country_code=="mng" ? "НӨАТ:" : "TAX:", val_VAT, System.DBNull.Value });
			}
			if (val_NHAT > 0)
			{
				dt.Rows.Add(new object[] { country_code == "mng" ? "НХАТ:" : "CT:", val_NHAT, System.DBNull.Value });
			}
			// A full receipt, or IsDaatgaltai, shows val_niit_dun as given. A short receipt shows
			// the total only when a deduction exists, minus val_drarevex: 1000 with a 100 discount
			// prints 900.
			if (!FormPlugin.DefaultSettings.IsShortBarimt || IsDaatgaltai)
			{
                dt.Rows.Add(new object[] { country_code == "mng" ? "НӨАТ өмнөх төлөв:" : "Total before pre-TAX:", val_niit_dun, null });
			}
			else if (val_hungulult > 0 || val_other_hasah > 0)
			{
                dt.Rows.Add(new object[] { country_code == "mng" ? "НӨАТ өмнөх төлөв:" : "Total before pre-TAX:", val_niit_dun - val_drarevex, null });
			}
			if (!FormPlugin.DefaultSettings.IsShortBarimt)
			{
				// Only the label changes with IsDaatgaltai; the amount and percent are the same.
				if (val_drarevex > 0)
				{
					if (!IsDaatgaltai)
					{
                        dt.Rows.Add(new object[] { country_code == "mng" ? "Хямдралтай үнэ:" : "Discounted total:", val_drarevex, percent_drarevex });
					}
					else
					{
                        dt.Rows.Add(new object[] { country_code == "mng" ? "Гүйлгээний хямдрал:" : "Trans Deduct Hyam.:", val_drarevex, percent_drarevex });
					}
				}
			}
			else
			{
				// On a short receipt the discount row depends only on IsDaatgaltai, so it prints
				// even when val_drarevex is zero.
				if (IsDaatgaltai)
				{
                    dt.Rows.Add(new object[] { country_code == "mng" ? "Гүйлгээний хямдрал:" : "Trans Deduct Hyam.:", val_drarevex, percent_drarevex });
				}
			}
			if (val_hungulult > 0)
			{
				dt.Rows.Add(new object[] { country_code == "mng" ? "Хөнгөлөлт:" : "Deduct:", val_hungulult, percent_hungulult });
			}
			if (val_other_hasah > 0)
			{
                dt.Rows.Add(new object[] { country_code == "mng" ? "Цөөрүүлэх дүн:" : "Reducement:", val_other_hasah, percent_other_hasah });
			}
			// ds is a field, so each run of this handler starts a new DataSet for the "Barimt"
			// table and clears the earlier cell bindings before binding again.
			ds = new DataSet();
			ds.Tables.Add(dt);
			DataSource = ds;
			DataMember = "Barimt";
			barcode.DataBindings.Clear();
			var_dun1.DataBindings.Clear();
			var_dun2.DataBindings.Clear();
			barcode.DataBindings.Add("Text", ds, "var_name");
			// For example, 12345.5 prints as "12,345.50". Because of the leading #, a zero amount
			// prints as ".00".
			var_dun1.DataBindings.Add("Text", ds, "var_dun", "{0:#,#.00}");
			// The callers give percentages (5 for 5 %), so 5 prints as 5.00%. Rows with a null
			// percent leave this cell blank.
			var_dun2.DataBindings.Add("Text", ds, "percent", "{0:0.00}%");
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
		/// Layout is in tenths of a millimetre: the page is 759 wide with 37 side margins. The cell
		/// weights split the row width in proportion. Hooking up BeforePrint here makes the rows
		/// rebuild on every print.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DetailBand();
			this.xrTable1 = new XRTable();
			this.xrTableRow1 = new XRTableRow();
			this.barcode = new XRTableCell();
			this.var_dun1 = new XRTableCell();
			this.var_dun2 = new XRTableCell();
			this.TopMargin = new TopMarginBand();
			this.BottomMargin = new BottomMarginBand();
			((ISupportInitialize)(this.xrTable1)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
			this.Detail.Dpi = 254F;
			this.Detail.HeightF = 30F;
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.Detail.StylePriority.UsePadding = false;
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// xrTable1
			// 
			this.xrTable1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			this.xrTable1.Dpi = 254F;
			this.xrTable1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F);
			this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrTable1.Name = "xrTable1";
			this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
			this.xrTable1.SizeF = new System.Drawing.SizeF(613.77F, 30F);
			this.xrTable1.StylePriority.UseBorderDashStyle = false;
			this.xrTable1.StylePriority.UseBorders = false;
			this.xrTable1.StylePriority.UseFont = false;
			this.xrTable1.StylePriority.UseTextAlignment = false;
			this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrTableRow1
			// 
			this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.barcode, this.var_dun1, this.var_dun2 });
			this.xrTableRow1.Dpi = 254F;
			this.xrTableRow1.Name = "xrTableRow1";
			this.xrTableRow1.Weight = 0.4724409448818897D;
			// 
			// barcode
			// 
			this.barcode.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.barcode.Dpi = 254F;
			this.barcode.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7F);
			this.barcode.Name = "barcode";
			this.barcode.StylePriority.UseBorders = false;
			this.barcode.StylePriority.UseFont = false;
			this.barcode.StylePriority.UseTextAlignment = false;
			this.barcode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.barcode.Weight = 0.04419420130151193D;
			// 
			// var_dun1
			// 
			this.var_dun1.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.var_dun1.Dpi = 254F;
			this.var_dun1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F);
			this.var_dun1.Name = "var_dun1";
			this.var_dun1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.var_dun1.StylePriority.UseBorders = false;
			this.var_dun1.StylePriority.UseFont = false;
			this.var_dun1.StylePriority.UsePadding = false;
			this.var_dun1.StylePriority.UseTextAlignment = false;
			this.var_dun1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.var_dun1.Weight = 0.06187188147261952D;
			// 
			// var_dun2
			// 
			this.var_dun2.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.var_dun2.Dpi = 254F;
			this.var_dun2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8F);
			this.var_dun2.Name = "var_dun2";
			this.var_dun2.StylePriority.UseBorders = false;
			this.var_dun2.StylePriority.UseFont = false;
			this.var_dun2.Weight = 0.029559297643894925D;
			// 
			// TopMargin
			// 
			this.TopMargin.Dpi = 254F;
			this.TopMargin.HeightF = 0F;
			this.TopMargin.Name = "TopMargin";
			this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// BottomMargin
			// 
			this.BottomMargin.Dpi = 254F;
			this.BottomMargin.HeightF = 0F;
			this.BottomMargin.Name = "BottomMargin";
			this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// repTalon75_Dunguud
			// 
			this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
			this.Dpi = 254F;
			this.Margins = new System.Drawing.Printing.Margins(37, 37, 0, 0);
			this.PageHeight = 3262;
			this.PageWidth = 759;
			this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
			this.RequestParameters = false;
			this.ShowPreviewMarginLines = false;
			this.ShowPrintMarginsWarning = false;
			this.ShowPrintStatusDialog = false;
			this.SnapGridSize = 31.75F;
			this.SnappingMode = SnappingMode.SnapLines;
			this.SnapToGrid = false;
			this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon75_Dunguud_BeforePrint);
			((ISupportInitialize)(this.xrTable1)).EndInit();
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
