/*
 * Prints one sale's receipt details on a narrow custom-sized page. The BeforePrint handler can
 * swap the header captions for alternate texts, then fetches the sale's row from the
 * rep_sale75_detail_sale_sel stored procedure into dsSale and binds the detail cells to its
 * columns. Callers set full_id, and optionally country_code, before the report prints.
 */
using DevExpress.XtraReports.UI;
using PluginInterface;
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace PluginForms
{
    public class repTalon75_DetailSale : DevExpress.XtraReports.UI.XtraReport
    {
		private System.ComponentModel.IContainer components = null;
		private DetailBand Detail;
		private TopMarginBand TopMargin;
		private BottomMarginBand BottomMargin;
		private ReportHeaderBand ReportHeader;
		private XRTable tblHeader;
		private XRTableRow rowHeader1;
		private XRTableCell lbRecpNoTitle;
		private XRTableRow rowHeader2;
		private XRTableCell lbDateTitle;
		private XRTableCell lbTime;
		private XRTable tblDetail;
		private XRTableRow rowDetail1;
		private XRTableCell lbRecpNo;
		private XRTableRow rowDetail2;
		private XRTableCell lbMiniHeaderText;
		private XRTableCell lbBranchCode;
		private XRTableCell lbCompanyName;
		private XRTableRow rowDetail3;
		private XRTableCell lbCashierName;
		private XRTableCell lbEBarimtCode;
		private XRTableCell lbManualCode;
		private XRTableRow rowHeader3;
		private XRTableCell lbEBarimtCodeTitle;
		private XRTableCell lbManualCodeTitle;
		private XRTableCell lbCashierNameTitle;
		public XRTableCell lbDrarevexTitle;
		/// <summary>
		/// Holds the "DetailSale" table that Fill loads and that the report and every cell binding
		/// point to.
		/// </summary>
		private DataSet dsSale = new DataSet();
		public string full_id = string.Empty; public string country_code = "";
		public repTalon75_DetailSale()
		{
			InitializeComponent();
		}

		private void repTalon75_DetailSale_BeforePrint(object sender, PrintEventArgs e)
		{
			// Only emptiness is tested, so every non-empty code gives the same captions.
			if (country_code != "")
			{
				lbRecpNoTitle.Text = "Баримт №:"; lbDateTitle.Text = "Огноо:"; lbTime.Text = "Цаг:";
				lbDrarevexTitle.Text = "Хямдрал"; lbEBarimtCodeTitle.Text = "И.М.Д:"; lbManualCodeTitle.Text = "Сугал:"; lbCashierNameTitle.Text = "Нярав:";
			}
			FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@sales_id", SqlDbType.NVarChar, 50)).Value = full_id;
			// If Fill fails, the return leaves DataSource and the cell bindings unset.
			if (!FormPlugin.DBRes.Fill(dsSale, "rep_sale75_detail_sale_sel", "DetailSale"))
			{
				return;
			}
			// DataMember must name the same table that Fill loaded, or the detail band gets no
			// rows.
			DataSource = dsSale;
			DataMember = "DetailSale";
			lbRecpNo.DataBindings.Add("Text", dsSale, "DetailSale.receipt_no");
			lbMiniHeaderText.DataBindings.Add("Text", dsSale, "DetailSale.mini_header", "{0}");
			lbBranchCode.DataBindings.Add("Text", dsSale, "DetailSale.out_branch_code", "{0}");
			lbCompanyName.DataBindings.Add("Text", dsSale, "DetailSale.out_company_name", "{0}");
			lbCashierName.DataBindings.Add("Text", dsSale, "DetailSale.staff_name", "{0:n0}");
			lbEBarimtCode.DataBindings.Add("Text", dsSale, "DetailSale.eBarimtCode", "{0}");
			lbManualCode.DataBindings.Add("Text", dsSale, "DetailSale.manualCode", "{0:n2}");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes are in tenths of a millimetre at 254 dpi, so PageWidth 759 is 75.9 mm, and the
		/// margins of 37 and 101 leave 62.1 mm for the 613.77-wide tables.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DetailBand();
			this.tblDetail = new XRTable();
			this.rowDetail1 = new XRTableRow();
			this.lbRecpNo = new XRTableCell();
			this.rowDetail2 = new XRTableRow();
			this.lbMiniHeaderText = new XRTableCell();
			this.lbBranchCode = new XRTableCell();
			this.lbCompanyName = new XRTableCell();
			this.rowDetail3 = new XRTableRow();
			this.lbCashierName = new XRTableCell();
			this.lbEBarimtCode = new XRTableCell();
			this.lbManualCode = new XRTableCell();
			this.TopMargin = new TopMarginBand();
			this.BottomMargin = new BottomMarginBand();
			this.ReportHeader = new ReportHeaderBand();
			this.tblHeader = new XRTable();
			this.rowHeader1 = new XRTableRow();
			this.lbRecpNoTitle = new XRTableCell();
			this.rowHeader2 = new XRTableRow();
			this.lbDateTitle = new XRTableCell();
			this.lbTime = new XRTableCell();
			this.lbDrarevexTitle = new XRTableCell();
			this.rowHeader3 = new XRTableRow();
			this.lbEBarimtCodeTitle = new XRTableCell();
			this.lbManualCodeTitle = new XRTableCell();
			this.lbCashierNameTitle = new XRTableCell();
			((System.ComponentModel.ISupportInitialize)(this.tblDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new XRControl[] {
			this.tblDetail});
			this.Detail.Dpi = 254F;
			this.Detail.HeightF = 105F;
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.Detail.StylePriority.UsePadding = false;
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// tblDetail
			// 
			this.tblDetail.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.tblDetail.Dpi = 254F;
			this.tblDetail.Font = new System.Drawing.Font("Arial", 9.75F);
			this.tblDetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.tblDetail.Name = "tblDetail";
			this.tblDetail.Rows.AddRange(new XRTableRow[] {
			this.rowDetail1,
			this.rowDetail2,
			this.rowDetail3});
			this.tblDetail.SizeF = new System.Drawing.SizeF(613.77F, 105F);
			this.tblDetail.StylePriority.UseBorders = false;
			this.tblDetail.StylePriority.UseFont = false;
			this.tblDetail.StylePriority.UseTextAlignment = false;
			this.tblDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// rowDetail1
			// 
			this.rowDetail1.Cells.AddRange(new XRTableCell[] {
			this.lbRecpNo});
			this.rowDetail1.Dpi = 254F;
			this.rowDetail1.Name = "rowDetail1";
			this.rowDetail1.Weight = 0.5511811023622047D;
			// 
			// lbRecpNo
			// 
			this.lbRecpNo.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbRecpNo.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lbRecpNo.Dpi = 254F;
			this.lbRecpNo.Font = new System.Drawing.Font("Arial", 7F);
			this.lbRecpNo.Name = "lbRecpNo";
			this.lbRecpNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 254F);
			this.lbRecpNo.StylePriority.UseBorderDashStyle = false;
			this.lbRecpNo.StylePriority.UseBorders = false;
			this.lbRecpNo.StylePriority.UseFont = false;
			this.lbRecpNo.StylePriority.UsePadding = false;
			this.lbRecpNo.StylePriority.UseTextAlignment = false;
			this.lbRecpNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lbRecpNo.Weight = 0.13600509229892352D;
			// 
			// rowDetail2
			// 
			this.rowDetail2.Cells.AddRange(new XRTableCell[] {
			this.lbMiniHeaderText,
			this.lbBranchCode,
			this.lbCompanyName});
			this.rowDetail2.Dpi = 254F;
			this.rowDetail2.Name = "rowDetail2";
			this.rowDetail2.Weight = 0.5511811023622046D;
			// 
			// lbMiniHeaderText
			// 
			this.lbMiniHeaderText.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbMiniHeaderText.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lbMiniHeaderText.Dpi = 254F;
			this.lbMiniHeaderText.Font = new System.Drawing.Font("Arial", 8F);
			this.lbMiniHeaderText.Name = "lbMiniHeaderText";
			this.lbMiniHeaderText.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 254F);
			this.lbMiniHeaderText.StylePriority.UseBorderDashStyle = false;
			this.lbMiniHeaderText.StylePriority.UseBorders = false;
			this.lbMiniHeaderText.StylePriority.UseFont = false;
			this.lbMiniHeaderText.StylePriority.UsePadding = false;
			this.lbMiniHeaderText.StylePriority.UseTextAlignment = false;
			this.lbMiniHeaderText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lbMiniHeaderText.Weight = 0.03767024411060743D;
			// 
			// lbBranchCode
			// 
			this.lbBranchCode.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbBranchCode.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lbBranchCode.Dpi = 254F;
			this.lbBranchCode.Font = new System.Drawing.Font("Arial", 8F);
			this.lbBranchCode.Name = "lbBranchCode";
			this.lbBranchCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
			this.lbBranchCode.StylePriority.UseBorderDashStyle = false;
			this.lbBranchCode.StylePriority.UseBorders = false;
			this.lbBranchCode.StylePriority.UseFont = false;
			this.lbBranchCode.StylePriority.UsePadding = false;
			this.lbBranchCode.StylePriority.UseTextAlignment = false;
			this.lbBranchCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lbBranchCode.Weight = 0.0476164994245029D;
			// 
			// lbCompanyName
			// 
			this.lbCompanyName.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbCompanyName.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.lbCompanyName.Dpi = 254F;
			this.lbCompanyName.Font = new System.Drawing.Font("Arial", 8F);
			this.lbCompanyName.Name = "lbCompanyName";
			this.lbCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
			this.lbCompanyName.StylePriority.UseBorderDashStyle = false;
			this.lbCompanyName.StylePriority.UseBorders = false;
			this.lbCompanyName.StylePriority.UseFont = false;
			this.lbCompanyName.StylePriority.UsePadding = false;
			this.lbCompanyName.StylePriority.UseTextAlignment = false;
			this.lbCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lbCompanyName.Weight = 0.05071834876381316D;
			// 
			// rowDetail3
			// 
			this.rowDetail3.Cells.AddRange(new XRTableCell[] {
			this.lbEBarimtCode,
			this.lbManualCode,
			this.lbCashierName});
			this.rowDetail3.Dpi = 254F;
			this.rowDetail3.Name = "rowDetail3";
			this.rowDetail3.Weight = 0.5511811023622046D;
			// 
			// lbCashierName
			// 
			this.lbCashierName.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbCashierName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.lbCashierName.Dpi = 254F;
			this.lbCashierName.Font = new System.Drawing.Font("Arial", 8F);
			this.lbCashierName.Name = "lbCashierName";
			this.lbCashierName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 254F);
			this.lbCashierName.StylePriority.UseBorderDashStyle = false;
			this.lbCashierName.StylePriority.UseBorders = false;
			this.lbCashierName.StylePriority.UseFont = false;
			this.lbCashierName.StylePriority.UsePadding = false;
			this.lbCashierName.StylePriority.UseTextAlignment = false;
			this.lbCashierName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lbCashierName.Weight = 0.05071834876381283D;
			// 
			// lbEBarimtCode
			// 
			this.lbEBarimtCode.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbEBarimtCode.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.lbEBarimtCode.Dpi = 254F;
			this.lbEBarimtCode.Font = new System.Drawing.Font("Arial", 8F);
			this.lbEBarimtCode.Name = "lbEBarimtCode";
			this.lbEBarimtCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
			this.lbEBarimtCode.StylePriority.UseBorderDashStyle = false;
			this.lbEBarimtCode.StylePriority.UseBorders = false;
			this.lbEBarimtCode.StylePriority.UseFont = false;
			this.lbEBarimtCode.StylePriority.UsePadding = false;
			this.lbEBarimtCode.StylePriority.UseTextAlignment = false;
			this.lbEBarimtCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lbEBarimtCode.Weight = 0.03767024369908606D;
			// 
			// lbManualCode
			// 
			this.lbManualCode.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.lbManualCode.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.lbManualCode.Dpi = 254F;
			this.lbManualCode.Font = new System.Drawing.Font("Arial", 8F);
			this.lbManualCode.Name = "lbManualCode";
			this.lbManualCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
			this.lbManualCode.StylePriority.UseBorderDashStyle = false;
			this.lbManualCode.StylePriority.UseBorders = false;
			this.lbManualCode.StylePriority.UseFont = false;
			this.lbManualCode.StylePriority.UsePadding = false;
			this.lbManualCode.StylePriority.UseTextAlignment = false;
			this.lbManualCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lbManualCode.Weight = 0.047616499836024596D;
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
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new XRControl[] {
			this.tblHeader});
			this.ReportHeader.Dpi = 254F;
			this.ReportHeader.HeightF = 105F;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// tblHeader
			// 
			this.tblHeader.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.tblHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.tblHeader.Dpi = 254F;
			this.tblHeader.Font = new System.Drawing.Font("Arial", 9.75F);
			this.tblHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.tblHeader.Name = "tblHeader";
			this.tblHeader.Rows.AddRange(new XRTableRow[] {
			this.rowHeader1,
			this.rowHeader2,
			this.rowHeader3});
			this.tblHeader.SizeF = new System.Drawing.SizeF(613.77F, 105F);
			this.tblHeader.StylePriority.UseBorderDashStyle = false;
			this.tblHeader.StylePriority.UseBorders = false;
			this.tblHeader.StylePriority.UseFont = false;
			this.tblHeader.StylePriority.UseTextAlignment = false;
			this.tblHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// rowHeader1
			// 
			this.rowHeader1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
			this.rowHeader1.Cells.AddRange(new XRTableCell[] {
			this.lbRecpNoTitle});
			this.rowHeader1.Dpi = 254F;
			this.rowHeader1.Name = "rowHeader1";
			this.rowHeader1.StylePriority.UseBorderDashStyle = false;
			this.rowHeader1.Weight = 0.7578740157480314D;
			// 
			// lbRecpNoTitle
			// 
			this.lbRecpNoTitle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbRecpNoTitle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Right));
			this.lbRecpNoTitle.Dpi = 254F;
			this.lbRecpNoTitle.Font = new System.Drawing.Font("Arial", 6F);
			this.lbRecpNoTitle.Name = "lbRecpNoTitle";
			this.lbRecpNoTitle.StylePriority.UseBorderDashStyle = false;
			this.lbRecpNoTitle.StylePriority.UseBorders = false;
			this.lbRecpNoTitle.StylePriority.UseFont = false;
			this.lbRecpNoTitle.StylePriority.UseTextAlignment = false;
			this.lbRecpNoTitle.Text = "Receipt No";
			this.lbRecpNoTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.lbRecpNoTitle.Weight = 0.13915639695848586D;
			// 
			// rowHeader2
			// 
			this.rowHeader2.Cells.AddRange(new XRTableCell[] {
			this.lbDateTitle,
			this.lbTime,
			this.lbDrarevexTitle});
			this.rowHeader2.Dpi = 254F;
			this.rowHeader2.Name = "rowHeader2";
			this.rowHeader2.Weight = 0.7578740157480315D;
			// 
			// lbDateTitle
			// 
			this.lbDateTitle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbDateTitle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.lbDateTitle.Dpi = 254F;
			this.lbDateTitle.Font = new System.Drawing.Font("Arial", 6F);
			this.lbDateTitle.Name = "lbDateTitle";
			this.lbDateTitle.StylePriority.UseBorderDashStyle = false;
			this.lbDateTitle.StylePriority.UseBorders = false;
			this.lbDateTitle.StylePriority.UseFont = false;
			this.lbDateTitle.Text = "Date";
			this.lbDateTitle.Weight = 0.038543079929273236D;
			// 
			// lbTime
			// 
			this.lbTime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.lbTime.Dpi = 254F;
			this.lbTime.Font = new System.Drawing.Font("Arial", 6F);
			this.lbTime.Name = "lbTime";
			this.lbTime.StylePriority.UseBorderDashStyle = false;
			this.lbTime.StylePriority.UseBorders = false;
			this.lbTime.StylePriority.UseFont = false;
			this.lbTime.Text = "Time";
			this.lbTime.Weight = 0.048834196226628886D;
			// 
			// lbDrarevexTitle
			// 
			this.lbDrarevexTitle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbDrarevexTitle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Right));
			this.lbDrarevexTitle.Dpi = 254F;
			this.lbDrarevexTitle.Font = new System.Drawing.Font("Arial", 6F);
			this.lbDrarevexTitle.Name = "lbDrarevexTitle";
			this.lbDrarevexTitle.StylePriority.UseBorderDashStyle = false;
			this.lbDrarevexTitle.StylePriority.UseBorders = false;
			this.lbDrarevexTitle.StylePriority.UseFont = false;
			this.lbDrarevexTitle.Text = "Discount";
			this.lbDrarevexTitle.Weight = 0.05177912080258374D;
			// 
			// rowHeader3
			// 
			this.rowHeader3.Cells.AddRange(new XRTableCell[] {
			this.lbEBarimtCodeTitle,
			this.lbManualCodeTitle,
			this.lbCashierNameTitle});
			this.rowHeader3.Dpi = 254F;
			this.rowHeader3.Name = "rowHeader3";
			this.rowHeader3.Weight = 0.7578740157480315D;
			// 
			// lbEBarimtCodeTitle
			// 
			this.lbEBarimtCodeTitle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbEBarimtCodeTitle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom));
			this.lbEBarimtCodeTitle.Dpi = 254F;
			this.lbEBarimtCodeTitle.Font = new System.Drawing.Font("Arial", 6F);
			this.lbEBarimtCodeTitle.Name = "lbEBarimtCodeTitle";
			this.lbEBarimtCodeTitle.StylePriority.UseBorderDashStyle = false;
			this.lbEBarimtCodeTitle.StylePriority.UseBorders = false;
			this.lbEBarimtCodeTitle.StylePriority.UseFont = false;
			this.lbEBarimtCodeTitle.Text = "Code";
			this.lbEBarimtCodeTitle.Weight = 0.038543079929273236D;
			// 
			// lbManualCodeTitle
			// 
			this.lbManualCodeTitle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbManualCodeTitle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom));
			this.lbManualCodeTitle.Dpi = 254F;
			this.lbManualCodeTitle.Font = new System.Drawing.Font("Arial", 6F);
			this.lbManualCodeTitle.Name = "lbManualCodeTitle";
			this.lbManualCodeTitle.StylePriority.UseBorderDashStyle = false;
			this.lbManualCodeTitle.StylePriority.UseBorders = false;
			this.lbManualCodeTitle.StylePriority.UseFont = false;
			this.lbManualCodeTitle.Text = "Lottery";
			this.lbManualCodeTitle.Weight = 0.048834196226628886D;
			// 
			// lbCashierNameTitle
			// 
			this.lbCashierNameTitle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.lbCashierNameTitle.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.lbCashierNameTitle.Dpi = 254F;
			this.lbCashierNameTitle.Font = new System.Drawing.Font("Arial", 6F);
			this.lbCashierNameTitle.Name = "lbCashierNameTitle";
			this.lbCashierNameTitle.StylePriority.UseBorderDashStyle = false;
			this.lbCashierNameTitle.StylePriority.UseBorders = false;
			this.lbCashierNameTitle.StylePriority.UseFont = false;
			this.lbCashierNameTitle.Text = "Cashier";
			this.lbCashierNameTitle.Weight = 0.05177912080258374D;
			// 
			// repTalon75_DetailSale
			// 
			this.Bands.AddRange(new Band[] {
			this.Detail,
			this.TopMargin,
			this.BottomMargin,
			this.ReportHeader});
			this.Dpi = 254F;
			this.Margins = new System.Drawing.Printing.Margins(37, 101, 0, 0);
			this.PageHeight = 3262;
			this.PageWidth = 759;
			this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.PaperName = "Custom";
			this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
			this.RequestParameters = false;
			this.ShowPreviewMarginLines = false;
			this.ShowPrintMarginsWarning = false;
			this.ShowPrintStatusDialog = false;
			this.SnapGridSize = 31.75F;
			this.SnappingMode = SnappingMode.SnapLines;
			this.SnapToGrid = false;
			this.Version = "15.2";
			this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon75_DetailSale_BeforePrint);
			((System.ComponentModel.ISupportInitialize)(this.tblDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
