/*
 * Prints a bank slip header whose label texts are filled from the database just before printing.
 * When the report's BeforePrint event fires, the handler passes full_id as @DocumentID to
 * FormPlugin.DBRes, fills "ebarimt.Bank_Bill_75" into table "table1" and copies columns of its
 * first row into the header labels. If that row's IsNotCenterCopy flag is true, the same row is
 * handed to a repTalonBankSection75Pr report shown in the sub-band's subreport.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using PluginInterface;

namespace PluginForms
{
	public class repTalonBankSection75 : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.XRLabel XR65;
		private DevExpress.XtraReports.UI.XRLabel XR66;
		private DevExpress.XtraReports.UI.XRLabel XR_lot_number;
		private DevExpress.XtraReports.UI.XRLabel XR69;
		private DevExpress.XtraReports.UI.XRLabel XR_Date_Calculation;
		private DevExpress.XtraReports.UI.XRLabel XR71;
		private DevExpress.XtraReports.UI.XRLabel XR_lot_name;
		private DevExpress.XtraReports.UI.XRLabel XR75;
		private DevExpress.XtraReports.UI.XRLabel XR1;
		private DevExpress.XtraReports.UI.XRLine XR1001;
		private DevExpress.XtraReports.UI.XRLabel XR7;
		private DevExpress.XtraReports.UI.XRLabel XR6;
		private DevExpress.XtraReports.UI.XRLabel XR_price;
		private DevExpress.XtraReports.UI.XRLabel XR_position;
		private DevExpress.XtraReports.UI.XRLabel XR_count;
		private DevExpress.XtraReports.UI.XRLabel XR_amount;
		private DevExpress.XtraReports.UI.XRLabel XRতারিখLabel;
		private DevExpress.XtraReports.UI.XRLabel XR_other;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.SubBand Section75;
		private DevExpress.XtraReports.UI.XRSubreport SubReport;
		/// <summary>
		/// Receives "table1" when the report prints; the handler reads only row 0.
		/// </summary>
		private System.Data.DataSet DataSet = new System.Data.DataSet();

		public string full_id = string.Empty;
		public repTalonBankSection75()
		{
			InitializeComponent();
		}

		private void repConnectPrint_BeforePrint(object sender, PrintEventArgs e)
		{
			FormPlugin.DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@DocumentID", System.Data.SqlDbType.NVarChar)).Value = full_id;
			FormPlugin.DBRes.Fill(DataSet, "ebarimt.Bank_Bill_75", "table1");

			DataRow dr = DataSet.Tables["table1"].Rows[0];
			try
			{
				XR_lot_number.Text = dr["lot_number"].ToString().Trim();
				XR1.Text = dr["Date_Calculation"].ToString().Trim();
				XR7.Text = dr["count"].ToString().Trim();
				this.XR_amount.Text = dr["price"].ToString().Trim();
				// The amount column goes to XR_Date_Calculation, formatted with group separators
				// and no decimals: 1234567.8 prints as "1,234,568" under an en-US culture.
				this.XR_Date_Calculation.Text = string.Format("{0:n0}", dr["amount"]);
				this.XR_position.Text = dr["position"].ToString().Trim();
				this.XR66.Text = dr["other"].ToString().Trim();
				this.XRতারিখLabel.Text = dr["sdate"].ToString().Trim();
				this.XR_price.Text = dr["operator"].ToString().Trim();
			}

			catch (Exception ex)
			{
				// Returning here means the subreport below is not attached for this print.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return;
			}

			// The flag must not be among FormPlugin.NULL's entries before Convert.ToBoolean reads
			// it. It then has to convert to true for the extra copy to print.
			if (!FormPlugin.NULL.Contains(dr["IsNotCenterCopy"]) && Convert.ToBoolean(dr["IsNotCenterCopy"]))
			{
				var _notCenter = new repTalonBankSection75Pr();
				// The subreport reads the same data row as this report instead of querying again.
				_notCenter.rr = dr;
				SubReport.ReportSource = _notCenter;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.XR66 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR69 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR71 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRতারিখLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_other = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_price = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_Date_Calculation = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_lot_name = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_lot_number = new DevExpress.XtraReports.UI.XRLabel();
			this.XR65 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR75 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR1 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR7 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR6 = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_count = new DevExpress.XtraReports.UI.XRLabel();
			this.XR_amount = new DevExpress.XtraReports.UI.XRLabel();
			this.XR1001 = new DevExpress.XtraReports.UI.XRLine();
			this.XR_position = new DevExpress.XtraReports.UI.XRLabel();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.Section75 = new DevExpress.XtraReports.UI.SubBand();
			this.SubReport = new DevExpress.XtraReports.UI.XRSubreport();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Dpi = 254F;
			this.Detail.HeightF = 0F;
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.Detail.StylePriority.UsePadding = false;
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// XR66
			// 
			this.XR66.Dpi = 254F;
			this.XR66.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR66.LocationFloat = new DevExpress.Utils.PointFloat(90.64583F, 55.00003F);
			this.XR66.Name = "XR66";
			this.XR66.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR66.SizeF = new System.Drawing.SizeF(165F, 25F);
			this.XR66.StylePriority.UseFont = false;
			this.XR66.StylePriority.UseTextAlignment = false;
			this.XR66.Text = "Огноо, цаг";
			this.XR66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR69
			// 
			this.XR69.Dpi = 254F;
			this.XR69.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR69.LocationFloat = new DevExpress.Utils.PointFloat(0F, 55.00003F);
			this.XR69.Name = "XR69";
			this.XR69.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR69.SizeF = new System.Drawing.SizeF(90F, 25F);
			this.XR69.StylePriority.UseFont = false;
			this.XR69.StylePriority.UseTextAlignment = false;
			this.XR69.Text = "Бэлэн бус хувь";
			this.XR69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR71
			// 
			this.XR71.Dpi = 254F;
			this.XR71.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR71.LocationFloat = new DevExpress.Utils.PointFloat(255.6458F, 55.00003F);
			this.XR71.Name = "XR71";
			this.XR71.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR71.SizeF = new System.Drawing.SizeF(70F, 25F);
			this.XR71.StylePriority.UseFont = false;
			this.XR71.StylePriority.UseTextAlignment = false;
			this.XR71.Text = "байгууллага";
			this.XR71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XRতারিখLabel
			// 
			this.XRতারিখLabel.Dpi = 254F;
			this.XRতারিখLabel.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XRতারিখLabel.LocationFloat = new DevExpress.Utils.PointFloat(325.6459F, 55.00003F);
			this.XRতারিখLabel.Name = "XRতারিখLabel";
			this.XRতারিখLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XRতারিখLabel.SizeF = new System.Drawing.SizeF(293.0261F, 24.99999F);
			this.XRতারিখLabel.StylePriority.UseFont = false;
			this.XRতারিখLabel.StylePriority.UseTextAlignment = false;
			this.XRতারিখLabel.Text = "төлбөрийн нэхэмжлэх гаргасан огноо";
			this.XRতারিখLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_other
			// 
			this.XR_other.Dpi = 254F;
			this.XR_other.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_other.LocationFloat = new DevExpress.Utils.PointFloat(370.6458F, 29.99994F);
			this.XR_other.Name = "XR_other";
			this.XR_other.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_other.SizeF = new System.Drawing.SizeF(40F, 25F);
			this.XR_other.StylePriority.UseFont = false;
			this.XR_other.StylePriority.UseTextAlignment = false;
			this.XR_other.Text = "бусад";
			this.XR_other.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_price
			// 
			this.XR_price.Dpi = 254F;
			this.XR_price.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_price.LocationFloat = new DevExpress.Utils.PointFloat(410.6458F, 29.99994F);
			this.XR_price.Name = "XR_price";
			this.XR_price.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_price.SizeF = new System.Drawing.SizeF(207.4034F, 24.99999F);
			this.XR_price.StylePriority.UseFont = false;
			this.XR_price.StylePriority.UseTextAlignment = false;
			this.XR_price.Text = "операторын нэр, код";
			this.XR_price.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_Date_Calculation
			// 
			this.XR_Date_Calculation.Dpi = 254F;
			this.XR_Date_Calculation.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_Date_Calculation.LocationFloat = new DevExpress.Utils.PointFloat(255.6458F, 29.99994F);
			this.XR_Date_Calculation.Name = "XR_Date_Calculation";
			this.XR_Date_Calculation.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_Date_Calculation.SizeF = new System.Drawing.SizeF(115F, 25F);
			this.XR_Date_Calculation.StylePriority.UseFont = false;
			this.XR_Date_Calculation.StylePriority.UseTextAlignment = false;
			this.XR_Date_Calculation.Text = "нэмэгдсэн өртөг";
			this.XR_Date_Calculation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_lot_name
			// 
			this.XR_lot_name.Dpi = 254F;
			this.XR_lot_name.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_lot_name.LocationFloat = new DevExpress.Utils.PointFloat(205.6458F, 29.99994F);
			this.XR_lot_name.Name = "XR_lot_name";
			this.XR_lot_name.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_lot_name.SizeF = new System.Drawing.SizeF(50F, 25F);
			this.XR_lot_name.StylePriority.UseFont = false;
			this.XR_lot_name.StylePriority.UseTextAlignment = false;
			this.XR_lot_name.Text = "үйлчилгээ";
			this.XR_lot_name.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_lot_number
			// 
			this.XR_lot_number.Dpi = 254F;
			this.XR_lot_number.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_lot_number.LocationFloat = new DevExpress.Utils.PointFloat(58.34503F, 5.000018F);
			this.XR_lot_number.Name = "XR_lot_number";
			this.XR_lot_number.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_lot_number.SizeF = new System.Drawing.SizeF(214.3126F, 25F);
			this.XR_lot_number.StylePriority.UseFont = false;
			this.XR_lot_number.StylePriority.UseTextAlignment = false;
			this.XR_lot_number.Text = "төрөл, дугаар, тогтоогч";
			this.XR_lot_number.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR65
			// 
			this.XR65.Dpi = 254F;
			this.XR65.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR65.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5.000018F);
			this.XR65.Name = "XR65";
			this.XR65.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR65.SizeF = new System.Drawing.SizeF(56.97603F, 25F);
			this.XR65.StylePriority.UseFont = false;
			this.XR65.StylePriority.UseTextAlignment = false;
			this.XR65.Text = "Хөдөлгөөн";
			this.XR65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR75
			// 
			this.XR75.Dpi = 254F;
			this.XR75.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR75.LocationFloat = new DevExpress.Utils.PointFloat(273.3542F, 5.000018F);
			this.XR75.Name = "XR75";
			this.XR75.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR75.SizeF = new System.Drawing.SizeF(60.85416F, 25F);
			this.XR75.StylePriority.UseFont = false;
			this.XR75.StylePriority.UseTextAlignment = false;
			this.XR75.Text = "Тоо, хэмжээ";
			this.XR75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR1
			// 
			this.XR1.Dpi = 254F;
			this.XR1.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR1.LocationFloat = new DevExpress.Utils.PointFloat(334.5626F, 5.000018F);
			this.XR1.Name = "XR1";
			this.XR1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR1.SizeF = new System.Drawing.SizeF(90.40158F, 25F);
			this.XR1.StylePriority.UseFont = false;
			this.XR1.StylePriority.UseTextAlignment = false;
			this.XR1.Text = "өртөг";
			this.XR1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR7
			// 
			this.XR7.Dpi = 254F;
			this.XR7.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR7.LocationFloat = new DevExpress.Utils.PointFloat(482.8998F, 5.000018F);
			this.XR7.Name = "XR7";
			this.XR7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR7.SizeF = new System.Drawing.SizeF(135.3807F, 25F);
			this.XR7.StylePriority.UseFont = false;
			this.XR7.StylePriority.UseTextAlignment = false;
			this.XR7.Text = "үйлчлүүлэгчийн нэр, гишүүний дугаар";
			this.XR7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR1001
			// 
			this.XR1001.Dpi = 254F;
			this.XR1001.LineWidth = 3;
			this.XR1001.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.XR1001.Name = "XR1001";
			this.XR1001.SizeF = new System.Drawing.SizeF(617F, 5F);
			// 
			// XR6
			// 
			this.XR6.Dpi = 254F;
			this.XR6.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR6.LocationFloat = new DevExpress.Utils.PointFloat(425.1458F, 5.000018F);
			this.XR6.Name = "XR6";
			this.XR6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR6.SizeF = new System.Drawing.SizeF(56.97601F, 25F);
			this.XR6.StylePriority.UseFont = false;
			this.XR6.StylePriority.UseTextAlignment = false;
			this.XR6.Text = "оператор";
			this.XR6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_count
			// 
			this.XR_count.Dpi = 254F;
			this.XR_count.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_count.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29.99994F);
			this.XR_count.Name = "XR_count";
			this.XR_count.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_count.SizeF = new System.Drawing.SizeF(105F, 25F);
			this.XR_count.StylePriority.UseFont = false;
			this.XR_count.StylePriority.UseTextAlignment = false;
			this.XR_count.Text = "";
			this.XR_count.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_amount
			// 
			this.XR_amount.Dpi = 254F;
			this.XR_amount.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_amount.LocationFloat = new DevExpress.Utils.PointFloat(105.6458F, 29.99994F);
			this.XR_amount.Name = "XR_amount";
			this.XR_amount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_amount.SizeF = new System.Drawing.SizeF(100F, 25F);
			this.XR_amount.StylePriority.UseFont = false;
			this.XR_amount.StylePriority.UseTextAlignment = false;
			this.XR_amount.Text = "";
			this.XR_amount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			// 
			// XR_position
			// 
			this.XR_position.BorderColor = System.Drawing.Color.Black;
			this.XR_position.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.XR_position.Dpi = 254F;
			this.XR_position.Font = new System.Drawing.Font("Times New Roman", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XR_position.LocationFloat = new DevExpress.Utils.PointFloat(0F, 79.99996F);
			this.XR_position.Name = "XR_position";
			this.XR_position.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.XR_position.SizeF = new System.Drawing.SizeF(619.3521F, 24.99999F);
			this.XR_position.StylePriority.UseBorderColor = false;
			this.XR_position.StylePriority.UseBorders = false;
			this.XR_position.StylePriority.UseFont = false;
			this.XR_position.StylePriority.UseTextAlignment = false;
			this.XR_position.Text = "КЕМ ЭРХЭЛСЭНИЙН ТАМГА, ГАРЫН ҮСЭГ";
			this.XR_position.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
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
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XR65,
            this.XR1001,
            this.XR_amount,
            this.XR_count,
            this.XR6,
            this.XR7,
            this.XR1,
            this.XR75,
            this.XR_position,
            this.XR_lot_number,
            this.XR_lot_name,
            this.XR_Date_Calculation,
            this.XR_price,
            this.XR_other,
            this.XRতারিখLabel,
            this.XR71,
            this.XR69,
            this.XR66});
			this.ReportHeader.Dpi = 254F;
			this.ReportHeader.HeightF = 105F;
			this.ReportHeader.Name = "ReportHeader";
			this.ReportHeader.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.Section75});
			// 
			// Section75
			// 
			this.Section75.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SubReport});
			this.Section75.Dpi = 254F;
			this.Section75.HeightF = 30F;
			this.Section75.Name = "Section75";
			// 
			// SubReport
			// 
			this.SubReport.CanShrink = true;
			this.SubReport.Dpi = 254F;
			this.SubReport.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.SubReport.Name = "SubReport";
			this.SubReport.SizeF = new System.Drawing.SizeF(621.7708F, 30F);
			// 
			// repTalonBankSection75
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
			this.Dpi = 254F;
			this.Margins = new System.Drawing.Printing.Margins(20, 111, 0, 0);
			this.PageHeight = 3262;
			this.PageWidth = 759;
			this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.PaperName = "Форм";
			this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
			this.RequestParameters = false;
			this.ShowPreviewMarginLines = false;
			this.ShowPrintMarginsWarning = false;
			this.ShowPrintStatusDialog = false;
			this.SnapGridSize = 31.75F;
			this.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.SnapLines;
			this.SnapToGrid = false;
			this.Version = "10.2";
			this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repConnectPrint_BeforePrint);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

	}
}
