#pragma warning disable 1591
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using System.Drawing;
using System.Drawing.Imaging;
using EBarimt_Staffs;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace PluginForms
{
	public class repTalon56mmVAT : DevExpress.XtraReports.UI.XtraReport
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.XRLabel xr_nehem;
		private DevExpress.XtraReports.UI.XRSubreport xr_tulsunDun;
		private DevExpress.XtraReports.UI.XRTable tabledetail;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
		private DevExpress.XtraReports.UI.XRTableCell xr_Food;
		private DevExpress.XtraReports.UI.XRLabel xr_date;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
		private DevExpress.XtraReports.UI.XRTable tablerefd;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
		private DevExpress.XtraReports.UI.XRTableCell xr_refnd;
		private DevExpress.XtraReports.UI.XRLabel xr_price;
		private DevExpress.XtraReports.UI.XRLabel xr_desc;
		private DevExpress.XtraReports.UI.XRLabel xr_id;
		private DevExpress.XtraReports.UI.XRLabel xr_mnr;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel2;
		private DevExpress.XtraReports.UI.XRLabel xrLabel3;
		private DevExpress.XtraReports.UI.XRLabel xrLabel4;
		private DevExpress.XtraReports.UI.XRLabel xr_kassa;
		private DevExpress.XtraReports.UI.XRSubreport xr_dedmerch;
		private DevExpress.XtraReports.UI.XRTable xrTable1;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
		private DevExpress.XtraReports.UI.XRTableCell xr_tooluurl;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
		private DevExpress.XtraReports.UI.XRSubreport xr_dunDetail;
		private DevExpress.XtraReports.UI.XRSubreport xr_getDded;
		private DevExpress.XtraReports.UI.XRSubreport xr_itemdet;
		private DevExpress.XtraReports.UI.XRSubreport xr_bankinfo;
		private DevExpress.XtraReports.UI.XRPanel panel1;
		private DevExpress.XtraReports.UI.SubBand SubBand1;
		private DevExpress.XtraReports.UI.SubBand SubBand2;
		private DevExpress.XtraReports.UI.SubBand SubBand3;
		private DevExpress.XtraReports.UI.SubBand SubBand4;
		private DevExpress.XtraReports.UI.SubBand SubBand5;
		private DevExpress.XtraReports.UI.XRLabel xr_conf;
		private DevExpress.XtraReports.UI.XRSubreport xr_hungulultcard;

		private DataSet ds = new DataSet();
		public string full_id = string.Empty;

		public repTalon56mmVAT()
		{
			InitializeComponent();
		}
		private void repTalon56mmVAT_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Try to Put bill
			string lotter = string.Empty;
			string qr_data = string.Empty;

			if (PluginInterface.FormPlugin.DefaultSettings.is_enable_VAT)
			{
				if (EBarimt_Staffs.Actions.vatDataResult == null)
				{
					EBarimt_Staffs.VAT_Common_Output bill = EBarimt_Staffs.Actions.PUT_VAT(full_id, PluginInterface.FormPlugin.DBRes.conn, null);
					if (!bill.is_succeeded)
					{
						if (bill.msg != null && bill.msg.Trim() != string.Empty)
						{
							MessageBox.Show(Form.ActiveForm, bill.msg);
						}
					}
				}

				if (EBarimt_Staffs.Actions.vatDataResult != null && EBarimt_Staffs.Actions.vatDataResult.success)
				{

					lotter = EBarimt_Staffs.Actions.vatDataResult.lottery;
					qr_data = EBarimt_Staffs.Actions.vatDataResult.qrData;
					if (lotter.Length > 0)
					{
						lotter = "Сугалааны дугаар: " + lotter;
					}
				}
				else
				{
					lotter = "БАРИМТ РАШИД";
				}
				EBarimt_Staffs.Actions.vatDataResult = null;
			}



			if (!PluginInterface.FormPlugin.DBRes.Fill(ds, "SELECT TOP 1 IIF(SERV_PROG_VER_CODE = '1.12.0', CONVERT(VARCHAR,DB_DATE,111) + ' ' + CONVERT(VARCHAR,DB_DATE,8), CONVERT(VARCHAR,DB_DATE,111)) + ' ' + FULL_ID AS FULL_ID FROM BARIMT_PRINT ORDER BY DB_DATE DESC", "Table"))
			{
				return;
			}

			this.xr_id.Text = ds.Tables["Table"].Rows[0]["FULL_ID"].ToString();

			PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("FullID", SqlDbType.NVarChar, 50)).Value = full_id;
			// BarimtChd_GetbarimtOwn
			if (!PluginInterface.FormPlugin.DBRes.Fill(ds, "Exec BarimtChd_GetbarimtOwn @FullID", "Table"))
			{
				return;
			}
			DataRow dr = ds.Tables["Table"].Rows[0];

			this.xr_date.Text = dr["DB_DATE"].ToString();
			this.xr_nehem.Text = "Менежер: " + dr["WORKER"].ToString().Trim();
			if (dr["BRANCH_CODE"] != null && dr["BRANCH_CODE"] != DBNull.Value)
			{
				this.xr_id.Text = dr["BRANCH_CODE"].ToString();
			}
			bool is_komtani = false;

			if (dr["CUST_CP_NO"] != null && dr["CUST_CP_NO"] != DBNull.Value  && dr["CUST_CP_NO"].ToString().Trim().Length > 0)
			{
				is_komtani = true;

			}
			this.xr_kassa.Text = "Кассын ээлж: " + dr["EEJ_ID"].ToString();
			this.xr_desc.Text = dr["COMPANY_DESCRIPTION"].ToString();
			this.xr_price.Text = string.Format("Төлөх дүн: {0:#0}",dr["SUM_TOTAL"]);
			this.xr_mnr.Text = dr["COMPUTER"].ToString();
			if (dr["SALE_COND_NAME"].ToString().Trim().Length > 6)
			{
				this.xr_date.Text += System.Environment.NewLine + "Хөнгөлөлт :" + dr["SALE_COND_NAME"].ToString().Trim();
			}
			this.xr_conf.Text = dr["BARIMT_POSS"].ToString().Trim();

			if (dr["BARIMT_OTHER"] != null && dr["BARIMT_OTHER"] != DBNull.Value)
			{
				repTalonBankSection56 rep = new repTalonBankSection56();
				rep.full_id = full_id;
				this.xr_bankinfo.ReportSource = rep;
			}

			bool is_short= false;
			// Get Detail
			PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("FullID", SqlDbType.NVarChar, 50)).Value = full_id;
			if (!PluginInterface.FormPlugin.DBRes.Fill(ds, "EXEC BarimtChd_GetbarimtOwn_Detail @FullID", "Table"))
			{
				return;
			}
			if (ds.Tables["Table"].Rows.Count>0)
			{ 
				is_short = true;
			}

			if (!PluginInterface.FormPlugin.DefaultSettings.IsShortBarimt)
			{
				if (is_short)
				{
					repTalon56_DetailSale rep = new repTalon56_DetailSale();
					rep.full_id = full_id;
					if (is_komtani)
					{
						rep.lbDrarevexTitle.Text = "Хямдралтай үнэ";
					}
					this.xr_itemdet.ReportSource = rep;
				}
				else
				{
					repTalon56_Detail rep1 = new repTalon56_Detail();
					rep1.full_id = full_id;
					this.xr_itemdet.ReportSource = rep1;
				}
			}
			else
			{
				// Хямдралтай үнэ үед Бараа задлал
				if (is_komtani)
				{
					repTalon56_DetailSale rep1 = new repTalon56_DetailSale();
					rep1.full_id = full_id;
					rep1.lbDrarevexTitle.Text = "Хямдралтай үнэ";
					this.xr_itemdet.ReportSource = rep1;
				}
				else
				{
					repTalon56_DetailShort rep1 = new repTalon56_DetailShort();
					rep1.full_id = full_id;
					this.xr_itemdet.ReportSource = rep1;
				}
			}

			repTalon56_Dunguud rep_dun;
			Decimal kol_noatVAT = 0, kol_toot_hights = 0, kol_toot_lows = 0, kol_bolom = 0, val_drarevex = 0;

			if (PluginInterface.FormPlugin.DefaultSettings.is_VAT_tulugch && dr["ADDITIONAL_VAT"] != DBNull.Value)
			{
				kol_noatVAT = Convert.ToDecimal(dr["ADDITIONAL_VAT"]);
			}
			if (dr["ADDITIONAL_CTAX"] != DBNull.Value)
			{
				kol_toot_hights = Convert.ToDecimal(dr["ADDITIONAL_CTAX"]);
			}
			if (dr["DISCOUNT"] != null && dr["DISCOUNT"] != DBNull.Value)
			{
				kol_toot_lows = Convert.ToDecimal(dr["DISCOUNT"]);
			}
			if (dr["ADD_CTAX"] != null && dr["ADD_CTAX"] != DBNull.Value)
			{
				kol_bolom = Convert.ToDecimal(dr["ADD_CTAX"]);
			}
			if (dr["ADD_VAT"] != null && dr["ADD_VAT"] != DBNull.Value)
			{
				val_drarevex = Convert.ToDecimal(dr["ADD_VAT"]);
			}

			if (kol_toot_lows + kol_bolom + val_drarevex + kol_noatVAT + kol_toot_hights != 0)
			{
				rep_dun = new repTalon56_Dunguud();

				rep_dun.IsDaatgaltai = is_komtani;
				rep_dun.val_VAT = kol_noatVAT;
				rep_dun.val_NHAT = kol_toot_hights;
				
				if (dr["TOTAL_WO"] != null && dr["TOTAL_WO"] != DBNull.Value)
				{
					rep_dun.val_niit_dun = Convert.ToDecimal(dr["TOTAL_WO"]);

				}
				rep_dun.val_drarevex = kol_toot_lows;
				if (dr["TOT_DSCPERCENT"] != null && dr["TOT_DSCPERCENT"] != DBNull.Value)
				{
					rep_dun.percent_drarevex = Convert.ToDecimal(dr["TOT_DSCPERCENT"]);
				}

				rep_dun.val_hungulult = kol_bolom;
				if (dr["TOTAL_WO"] != DBNull.Value && Convert.ToDecimal(dr["TOTAL_WO"])>0)
				{ 
					rep_dun.percent_hungulult = (kol_bolom / Convert.ToDecimal(dr["TOTAL_WO"]))*100;
				}
				rep_dun.val_other_hasah = val_drarevex;

				if (dr["TOTAL_WO"] != DBNull.Value && Convert.ToDecimal(dr["TOTAL_WO"]) > 0)
				{ 
					rep_dun.percent_other_hasah = (val_drarevex / Convert.ToDecimal(dr["TOTAL_WO"]))*100;
				}
				this.xr_dunDetail.ReportSource = rep_dun;
			}

			this.xr_tooluurl.Text = string.Format("{0:#0.00}₮", dr["Total_Amount"]);

			repTalonTulsun56 rep_detail = new repTalonTulsun56();
			rep_detail.full_id = full_id;
			this.xr_tulsunDun.ReportSource = rep_detail;
			
			
			decimal val_Food = 0;
			if (dr["ADDITIONAL_PROMO"] != null && dr["ADDITIONAL_PROMO"] != DBNull.Value)
			{
				val_Food = Convert.ToDecimal(dr["ADDITIONAL_PROMO"]);
			}
			if (val_Food != 0)
			{
				this.xr_Food.Text = string.Format("{0:#0.00}₮", val_Food);
			}
			else
			{
				panel1.Controls.Remove(this.tabledetail);

			}

			string add_refnd = String.Empty;
			if (dr["BANK_NAME"].ToString().Trim() != string.Empty)
			{
				add_refnd = ("Төрөл: " + dr["BANK_NAME"].ToString() + System.Environment.NewLine + dr["BANK_DESCRIPTION"].ToString().Trim());
			}
			else
			{
				add_refnd = dr["BANK_DESCRIPTION"].ToString().Trim();
			}

			if (dr["BANK_TYPE_CODE"].ToString() != string.Empty)
			{
				add_refnd = add_refnd != string.Empty ? add_refnd + $" {dr["BANK_TYPE_CODE"].ToString()}" : $"Төлбөрийн хэлбэр  {dr["BANK_TYPE_CODE"].ToString()}";
			}


			if (add_refnd != string.Empty)
			{
				this.xr_refnd.Text = add_refnd;
			}
			else
			{
				panel1.Controls.Remove(this.tablerefd);
			}

			if (is_komtani)
			{
				repTalon56_Daatguulagch rep_cus = new repTalon56_Daatguulagch();
				rep_cus.xr_lastname.Text = dr["CUST_LNAME"].ToString();
				rep_cus.xr_firstname.Text = dr["CUST_FNAME"].ToString();
				rep_cus.xr_regno.Text = dr["CUST_REGNO"].ToString();
				rep_cus.xr_jorno.Text = dr["CUST_CP_NO"].ToString();
				this.xr_dedmerch.ReportSource = rep_cus;
			}
			else
			{
				this.xr_dedmerch.Visible = false;
			}

			if (qr_data.Length > 0)
			{
				repTalon_VAT_sugalaa rep_getdd = new repTalon_VAT_sugalaa();
				if (lotter.Length > 0)
				{
					rep_getdd.lottery = lotter;
				}
				else if (Convert.ToDateTime(dr["DB_DATE"]).Month != DateTime.Now.Month)
				{
					rep_getdd.lottery = "Өмнөх сарын баримт";
				}
				rep_getdd.qrData = qr_data;
				this.xr_getDded.ReportSource = rep_getdd;
			}
			else
			{
				this.xr_getDded.Visible = false;
			}

			#region HUNGULULT

			PluginInterface.FormPlugin.DBRes.AddParam(new SqlParameter("FullID", SqlDbType.NVarChar, 50)).Value = full_id;
			if (!PluginInterface.FormPlugin.DBRes.Fill(ds, "SELECT * FROM POS_SERVICE_TRAN WHERE FULL_ID = @FullID + '_01'", "Table"))
			{
				return;
			}
			if (ds.Tables["Table"].Rows.Count > 0)
			{
				repTalon56_HungulultCart rep_cart = new repTalon56_HungulultCart();
				rep_cart.full_id = full_id;
				this.xr_hungulultcard.ReportSource = rep_cart;
			}
			else
			{
				this.xr_hungulultcard.Visible = false;
			}
			#endregion HUNGULULT
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xr_itemdet = new DevExpress.XtraReports.UI.XRSubreport();
			this.xr_kassa = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_mnr = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_price = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_desc = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_id = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_date = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_nehem = new DevExpress.XtraReports.UI.XRLabel();
			this.xr_dunDetail = new DevExpress.XtraReports.UI.XRSubreport();
			this.xr_tulsunDun = new DevExpress.XtraReports.UI.XRSubreport();
			this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_tooluurl = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
			this.panel1 = new DevExpress.XtraReports.UI.XRPanel();
			this.tabledetail = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xr_Food = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
			this.tablerefd = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xr_refnd = new DevExpress.XtraReports.UI.XRTableCell();
			this.SubBand1 = new DevExpress.XtraReports.UI.SubBand();
			this.xr_bankinfo = new DevExpress.XtraReports.UI.XRSubreport();
			this.SubBand2 = new DevExpress.XtraReports.UI.SubBand();
			this.xr_dedmerch = new DevExpress.XtraReports.UI.XRSubreport();
			this.SubBand3 = new DevExpress.XtraReports.UI.SubBand();
			this.xr_getDded = new DevExpress.XtraReports.UI.XRSubreport();
			this.SubBand4 = new DevExpress.XtraReports.UI.SubBand();
			this.xr_hungulultcard = new DevExpress.XtraReports.UI.XRSubreport();
			this.SubBand5 = new DevExpress.XtraReports.UI.SubBand();
			this.xr_conf = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabledetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tablerefd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Dpi = 254F;
			this.Detail.HeightF = 190.5F;
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.Detail.StylePriority.UsePadding = false;
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TopMargin
			// 
			this.TopMargin.Dpi = 254F;
			this.TopMargin.HeightF = 20F;
			this.TopMargin.Name = "TopMargin";
			this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// BottomMargin
			// 
			this.BottomMargin.Dpi = 254F;
			this.BottomMargin.HeightF = 78F;
			this.BottomMargin.Name = "BottomMargin";
			this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xr_itemdet,
			this.xr_kassa,
			this.xrLabel1,
			this.xrLabel2,
			this.xrLabel3,
			this.xrLabel4,
			this.xr_mnr,
			this.xr_price,
			this.xr_desc,
			this.xr_id,
			this.xr_date,
			this.xr_nehem,
			this.xr_dunDetail,
			this.xr_tulsunDun,
			this.xrTable1,
			this.panel1});
			this.ReportHeader.Dpi = 254F;
			this.ReportHeader.HeightF = 468.6458F;
			this.ReportHeader.Name = "ReportHeader";
			this.ReportHeader.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
			this.SubBand1,
			this.SubBand2,
			this.SubBand3,
			this.SubBand4,
			this.SubBand5});
			// 
			// xr_itemdet
			// 
			this.xr_itemdet.Dpi = 254F;
			this.xr_itemdet.LocationFloat = new DevExpress.Utils.PointFloat(0F, 247.8437F);
			this.xr_itemdet.Name = "xr_itemdet";
			this.xr_itemdet.SizeF = new System.Drawing.SizeF(430F, 32.06248F);
			// 
			// xr_kassa
			// 
			this.xr_kassa.Dpi = 254F;
			this.xr_kassa.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_kassa.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74.15624F);
			this.xr_kassa.Name = "xr_kassa";
			this.xr_kassa.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_kassa.SizeF = new System.Drawing.SizeF(430F, 31.75F);
			this.xr_kassa.StylePriority.UseFont = false;
			this.xr_kassa.StylePriority.UseTextAlignment = false;
			this.xr_kassa.Text = "Кассын ээлж:";
			this.xr_kassa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel1
			// 
			this.xrLabel1.Dpi = 254F;
			this.xrLabel1.Font = new System.Drawing.Font("Arial", 7F);
			this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 211.08F);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xrLabel1.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
			this.xrLabel1.StylePriority.UseFont = false;
			this.xrLabel1.StylePriority.UseTextAlignment = false;
			this.xrLabel1.Text = "Машин:";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel2
			// 
			this.xrLabel2.Dpi = 254F;
			this.xrLabel2.Font = new System.Drawing.Font("Arial", 7F);
			this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 176.79F);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xrLabel2.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
			this.xrLabel2.StylePriority.UseFont = false;
			this.xrLabel2.StylePriority.UseTextAlignment = false;
			this.xrLabel2.Text = "Огноо:";
			this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel3
			// 
			this.xrLabel3.Dpi = 254F;
			this.xrLabel3.Font = new System.Drawing.Font("Arial", 7F);
			this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 107.71F);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xrLabel3.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
			this.xrLabel3.StylePriority.UseFont = false;
			this.xrLabel3.StylePriority.UseTextAlignment = false;
			this.xrLabel3.Text = "Дугаар:";
			this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Dpi = 254F;
			this.xrLabel4.Font = new System.Drawing.Font("Arial", 7F);
			this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142.4F);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xrLabel4.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
			this.xrLabel4.StylePriority.UseFont = false;
			this.xrLabel4.StylePriority.UseTextAlignment = false;
			this.xrLabel4.Text = "Байгууллага:";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_mnr
			// 
			this.xr_mnr.Dpi = 254F;
			this.xr_mnr.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_mnr.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 211.0834F);
			this.xr_mnr.Name = "xr_mnr";
			this.xr_mnr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_mnr.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
			this.xr_mnr.StylePriority.UseFont = false;
			this.xr_mnr.StylePriority.UseTextAlignment = false;
			this.xr_mnr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_price
			// 
			this.xr_price.Dpi = 254F;
			this.xr_price.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_price.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 176.7917F);
			this.xr_price.Name = "xr_price";
			this.xr_price.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_price.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
			this.xr_price.StylePriority.UseFont = false;
			this.xr_price.StylePriority.UseTextAlignment = false;
			this.xr_price.Text = "Огноо:";
			this.xr_price.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_desc
			// 
			this.xr_desc.Dpi = 254F;
			this.xr_desc.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_desc.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 142.3958F);
			this.xr_desc.Name = "xr_desc";
			this.xr_desc.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_desc.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
			this.xr_desc.StylePriority.UseFont = false;
			this.xr_desc.StylePriority.UseTextAlignment = false;
			this.xr_desc.Text = "Байгууллага:";
			this.xr_desc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_id
			// 
			this.xr_id.Dpi = 254F;
			this.xr_id.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_id.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 107.7083F);
			this.xr_id.Name = "xr_id";
			this.xr_id.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_id.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
			this.xr_id.StylePriority.UseFont = false;
			this.xr_id.StylePriority.UseTextAlignment = false;
			this.xr_id.Text = "Дугаар:";
			this.xr_id.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_date
			// 
			this.xr_date.Dpi = 254F;
			this.xr_date.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
			this.xr_date.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xr_date.Multiline = true;
			this.xr_date.Name = "xr_date";
			this.xr_date.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
			this.xr_date.SizeF = new System.Drawing.SizeF(430F, 32F);
			this.xr_date.StylePriority.UseFont = false;
			this.xr_date.StylePriority.UsePadding = false;
			this.xr_date.StylePriority.UseTextAlignment = false;
			this.xr_date.Text = "Огноо";
			this.xr_date.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xr_nehem
			// 
			this.xr_nehem.Dpi = 254F;
			this.xr_nehem.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_nehem.LocationFloat = new DevExpress.Utils.PointFloat(0F, 38.79166F);
			this.xr_nehem.Name = "xr_nehem";
			this.xr_nehem.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_nehem.SizeF = new System.Drawing.SizeF(430F, 31.75F);
			this.xr_nehem.StylePriority.UseFont = false;
			this.xr_nehem.StylePriority.UseTextAlignment = false;
			this.xr_nehem.Text = "Менежер:";
			this.xr_nehem.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xr_dunDetail
			// 
			this.xr_dunDetail.Dpi = 254F;
			this.xr_dunDetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 282.6772F);
			this.xr_dunDetail.Name = "xr_dunDetail";
			this.xr_dunDetail.SizeF = new System.Drawing.SizeF(430F, 32.06248F);
			// 
			// xr_tulsunDun
			// 
			this.xr_tulsunDun.Dpi = 254F;
			this.xr_tulsunDun.LocationFloat = new DevExpress.Utils.PointFloat(0F, 348.6458F);
			this.xr_tulsunDun.Name = "xr_tulsunDun";
			this.xr_tulsunDun.SizeF = new System.Drawing.SizeF(430F, 40F);
			// 
			// xrTable1
			// 
			this.xrTable1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			this.xrTable1.Dpi = 254F;
			this.xrTable1.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 315.3439F);
			this.xrTable1.Name = "xrTable1";
			this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow1});
			this.xrTable1.SizeF = new System.Drawing.SizeF(430F, 35F);
			this.xrTable1.StylePriority.UseBorderDashStyle = false;
			this.xrTable1.StylePriority.UseBorders = false;
			this.xrTable1.StylePriority.UseFont = false;
			this.xrTable1.StylePriority.UseTextAlignment = false;
			this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrTableRow1
			// 
			this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xrTableCell1,
			this.xr_tooluurl,
			this.xrTableCell2});
			this.xrTableRow1.Dpi = 254F;
			this.xrTableRow1.Name = "xrTableRow1";
			this.xrTableRow1.Weight = 0.5511811023622046D;
			// 
			// xrTableCell1
			// 
			this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrTableCell1.Dpi = 254F;
			this.xrTableCell1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
			this.xrTableCell1.Name = "xrTableCell1";
			this.xrTableCell1.StylePriority.UseBorders = false;
			this.xrTableCell1.StylePriority.UseFont = false;
			this.xrTableCell1.StylePriority.UseTextAlignment = false;
			this.xrTableCell1.Text = "Нийт дүн:";
			this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrTableCell1.Weight = 0.05361933840653958D;
			// 
			// xr_tooluurl
			// 
			this.xr_tooluurl.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xr_tooluurl.Dpi = 254F;
			this.xr_tooluurl.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xr_tooluurl.Name = "xr_tooluurl";
			this.xr_tooluurl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_tooluurl.StylePriority.UseBorders = false;
			this.xr_tooluurl.StylePriority.UseFont = false;
			this.xr_tooluurl.StylePriority.UsePadding = false;
			this.xr_tooluurl.StylePriority.UseTextAlignment = false;
			this.xr_tooluurl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xr_tooluurl.Weight = 0.05361933786960522D;
			// 
			// xrTableCell2
			// 
			this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrTableCell2.Dpi = 254F;
			this.xrTableCell2.Font = new System.Drawing.Font("Arial", 7F);
			this.xrTableCell2.Name = "xrTableCell2";
			this.xrTableCell2.StylePriority.UseBorders = false;
			this.xrTableCell2.StylePriority.UseFont = false;
			this.xrTableCell2.Weight = 0.028386704141881575D;
			// 
			// panel1
			// 
			this.panel1.CanShrink = true;
			this.panel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.tabledetail,
			this.tablerefd});
			this.panel1.Dpi = 254F;
			this.panel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 388.6458F);
			this.panel1.Name = "panel1";
			this.panel1.SizeF = new System.Drawing.SizeF(431.3125F, 80F);
			// 
			// tabledetail
			// 
			this.tabledetail.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.tabledetail.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			this.tabledetail.Dpi = 254F;
			this.tabledetail.Font = new System.Drawing.Font("Arial", 9.75F);
			this.tabledetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.tabledetail.Name = "tabledetail";
			this.tabledetail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow2});
			this.tabledetail.SizeF = new System.Drawing.SizeF(430F, 35F);
			this.tabledetail.StylePriority.UseBorderDashStyle = false;
			this.tabledetail.StylePriority.UseBorders = false;
			this.tabledetail.StylePriority.UseFont = false;
			this.tabledetail.StylePriority.UseTextAlignment = false;
			this.tabledetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrTableRow2
			// 
			this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xrTableCell3,
			this.xr_Food,
			this.xrTableCell4});
			this.xrTableRow2.Dpi = 254F;
			this.xrTableRow2.Name = "xrTableRow2";
			this.xrTableRow2.Weight = 0.5511811023622045D;
			// 
			// xrTableCell3
			// 
			this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrTableCell3.Dpi = 254F;
			this.xrTableCell3.Font = new System.Drawing.Font("Arial", 7F);
			this.xrTableCell3.Name = "xrTableCell3";
			this.xrTableCell3.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
			this.xrTableCell3.StylePriority.UseBorders = false;
			this.xrTableCell3.StylePriority.UseFont = false;
			this.xrTableCell3.StylePriority.UseTextAlignment = false;
			this.xrTableCell3.Text = "Урамшуулал:";
			this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrTableCell3.Weight = 0.05369864017359443D;
			// 
			// xr_Food
			// 
			this.xr_Food.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xr_Food.Dpi = 254F;
			this.xr_Food.Font = new System.Drawing.Font("Arial", 8F);
			this.xr_Food.Name = "xr_Food";
			this.xr_Food.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_Food.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
			this.xr_Food.StylePriority.UseBorders = false;
			this.xr_Food.StylePriority.UseFont = false;
			this.xr_Food.StylePriority.UsePadding = false;
			this.xr_Food.StylePriority.UseTextAlignment = false;
			this.xr_Food.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xr_Food.Weight = 0.05369863803975323D;
			// 
			// xrTableCell4
			// 
			this.xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrTableCell4.Dpi = 254F;
			this.xrTableCell4.Font = new System.Drawing.Font("Arial", 7F);
			this.xrTableCell4.Name = "xrTableCell4";
			this.xrTableCell4.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
			this.xrTableCell4.StylePriority.UseBorders = false;
			this.xrTableCell4.StylePriority.UseFont = false;
			this.xrTableCell4.Weight = 0.02842869445601166D;
			// 
			// tablerefd
			// 
			this.tablerefd.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			this.tablerefd.Borders = DevExpress.XtraPrinting.BorderSide.Top;
			this.tablerefd.Dpi = 254F;
			this.tablerefd.Font = new System.Drawing.Font("Arial", 9.75F);
			this.tablerefd.LocationFloat = new DevExpress.Utils.PointFloat(0F, 35F);
			this.tablerefd.Name = "tablerefd";
			this.tablerefd.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow3});
			this.tablerefd.SizeF = new System.Drawing.SizeF(430F, 40F);
			this.tablerefd.StylePriority.UseBorderDashStyle = false;
			this.tablerefd.StylePriority.UseBorders = false;
			this.tablerefd.StylePriority.UseFont = false;
			this.tablerefd.StylePriority.UseTextAlignment = false;
			this.tablerefd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrTableRow3
			// 
			this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xr_refnd});
			this.xrTableRow3.Dpi = 254F;
			this.xrTableRow3.Name = "xrTableRow3";
			this.xrTableRow3.Weight = 0.6299212598425195D;
			// 
			// xr_refnd
			// 
			this.xr_refnd.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xr_refnd.Dpi = 254F;
			this.xr_refnd.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xr_refnd.Multiline = true;
			this.xr_refnd.Name = "xr_refnd";
			this.xr_refnd.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_refnd.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
			this.xr_refnd.StylePriority.UseBorders = false;
			this.xr_refnd.StylePriority.UseFont = false;
			this.xr_refnd.StylePriority.UsePadding = false;
			this.xr_refnd.StylePriority.UseTextAlignment = false;
			this.xr_refnd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xr_refnd.Weight = 0.1358259726693593D;
			// 
			// SubBand1
			// 
			this.SubBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xr_bankinfo});
			this.SubBand1.Dpi = 254F;
			this.SubBand1.HeightF = 40F;
			this.SubBand1.Name = "SubBand1";
			// 
			// xr_bankinfo
			// 
			this.xr_bankinfo.CanShrink = true;
			this.xr_bankinfo.Dpi = 254F;
			this.xr_bankinfo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xr_bankinfo.Name = "xr_bankinfo";
			this.xr_bankinfo.SizeF = new System.Drawing.SizeF(430F, 40F);
			// 
			// SubBand2
			// 
			this.SubBand2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xr_dedmerch});
			this.SubBand2.Dpi = 254F;
			this.SubBand2.HeightF = 40F;
			this.SubBand2.Name = "SubBand2";
			// 
			// xr_dedmerch
			// 
			this.xr_dedmerch.CanShrink = true;
			this.xr_dedmerch.Dpi = 254F;
			this.xr_dedmerch.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xr_dedmerch.Name = "xr_dedmerch";
			this.xr_dedmerch.SizeF = new System.Drawing.SizeF(430F, 40F);
			// 
			// SubBand3
			// 
			this.SubBand3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xr_getDded});
			this.SubBand3.Dpi = 254F;
			this.SubBand3.HeightF = 40F;
			this.SubBand3.Name = "SubBand3";
			// 
			// xr_getDded
			// 
			this.xr_getDded.CanShrink = true;
			this.xr_getDded.Dpi = 254F;
			this.xr_getDded.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xr_getDded.Name = "xr_getDded";
			this.xr_getDded.SizeF = new System.Drawing.SizeF(430F, 40F);
			// 
			// SubBand4
			// 
			this.SubBand4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xr_hungulultcard});
			this.SubBand4.Dpi = 254F;
			this.SubBand4.HeightF = 40F;
			this.SubBand4.Name = "SubBand4";
			// 
			// xr_hungulultcard
			// 
			this.xr_hungulultcard.CanShrink = true;
			this.xr_hungulultcard.Dpi = 254F;
			this.xr_hungulultcard.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xr_hungulultcard.Name = "xr_hungulultcard";
			this.xr_hungulultcard.SizeF = new System.Drawing.SizeF(430F, 40F);
			// 
			// SubBand5
			// 
			this.SubBand5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xr_conf});
			this.SubBand5.Dpi = 254F;
			this.SubBand5.HeightF = 36.75F;
			this.SubBand5.Name = "SubBand5";
			// 
			// xr_conf
			// 
			this.xr_conf.Dpi = 254F;
			this.xr_conf.Font = new System.Drawing.Font("Arial", 7F);
			this.xr_conf.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
			this.xr_conf.Multiline = true;
			this.xr_conf.Name = "xr_conf";
			this.xr_conf.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xr_conf.SizeF = new System.Drawing.SizeF(430F, 31.75F);
			this.xr_conf.StylePriority.UseFont = false;
			this.xr_conf.StylePriority.UseTextAlignment = false;
			this.xr_conf.Text = "xr_conf";
			this.xr_conf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// repTalon56mmVAT
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.TopMargin,
			this.BottomMargin,
			this.ReportHeader});
			this.Dpi = 254F;
			this.Margins = new System.Drawing.Printing.Margins(36, 36, 20, 78);
			this.PageHeight = 3262;
			this.PageWidth = 508;
			this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.PaperName = "56mm";
			this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
			this.RequestParameters = false;
			this.ShowPreviewMarginLines = false;
			this.ShowPrintMarginsWarning = false;
			this.ShowPrintStatusDialog = false;
			this.SnapGridSize = 31.75F;
			this.SnapToGrid = false;
			this.Version = "15.2";
			this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon56mmVAT_BeforePrint);
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabledetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablerefd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
#pragma warning restore 1591
