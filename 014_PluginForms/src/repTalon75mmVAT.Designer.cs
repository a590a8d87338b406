using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ZXing.QrCode;
using ZXing;
using ZXing.Rendering;
using PluginInterface;
using System.Drawing;
using EBarimt_Staffs;
using Newtonsoft.Json;
namespace PluginForms
{
    public class repTalon75mmVAT : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel chush_orgid;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xr_52_06;
        private DevExpress.XtraReports.UI.XRLabel xr_addressLocation;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xr_53;
        private DevExpress.XtraReports.UI.XRLabel xr_workStatus;
        private DevExpress.XtraReports.UI.XRLabel xr_workPlace;
        private DevExpress.XtraReports.UI.XRLabel xr_tolovlosonStatus;
        private DevExpress.XtraReports.UI.XRLabel xr_userID;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xr_WorkPlaceType;
        private DevExpress.XtraReports.UI.XRSubreport xr_61_subreport;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xr_userAddress;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport2;
        private DevExpress.XtraReports.UI.XRSubreport subBandVatBalanceQr;
        private DevExpress.XtraReports.UI.XRSubreport xr_shopping;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport6;
        private DevExpress.XtraReports.UI.SubBand subBandBank;
        private DevExpress.XtraReports.UI.SubBand subBandDaatgal;
        private DevExpress.XtraReports.UI.SubBand subBandQr;
        private DevExpress.XtraReports.UI.SubBand subBandCart;
        private DevExpress.XtraReports.UI.SubBand subBandPlace;
        private DevExpress.XtraReports.UI.XRLabel xr_52_02;
        private DevExpress.XtraReports.UI.XRPanel bandPanel;
        private DevExpress.XtraReports.UI.XRSubreport xr_cart_subreport;

        public repTalon75mmVAT()
        {
            InitializeComponent();
        }

        private DataSet ds = new DataSet();
        public string full_id = String.Empty;

        private void repTalon75_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string lottery = String.Empty;
            string qrData = String.Empty;

            if (FormPlugin.DefaultSettings.is_enable_VAT)
            {
                if (Actions.vatDataResult == null)
                {
                    VAT_Common_Output output =  Actions.PUT_VAT(full_id, FormPlugin.DBRes.conn,null);
                    if (!output.is_succeeded && output.msg!=null && output.msg.Trim() != String.Empty)
                    {
                        MessageBox.Show(Form.ActiveForm, output.msg);
                    }
                }
                if (Actions.vatDataResult != null && Actions.vatDataResult.success == true)
                {
                    lottery = Actions.vatDataResult.lottery;
                    qrData = Actions.vatDataResult.qrData;
                    if (lottery.Length > 0)
                        lottery = "ДУГААР: "+lottery;
                }
                else
                {
                    lottery = "НӨАТ-Т ИХ / БАГ БУСААР\nСУУГДААГҮЙ";
                }
                Actions.vatDataResult = null;
            }

            if (!FormPlugin.DBRes.Fill(this.ds, "SELECT * FROM tal_info", "tal_info"))
                return;
            this.xr_tolovlosonStatus.Text = ds.Tables["tal_info"].Rows[0]["handler"].ToString();

            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar, 50)).Value = this.full_id;
            

            if (!FormPlugin.DBRes.Fill(this.ds, "SELECT TOP (1) * FROM [vw_talon_list]  where full_id=@full_id", "tal_info"))
                return;
            DataRow dr = ds.Tables["tal_info"].Rows[0];
            #region Area Duureg horoo
            this.xr_addressLocation.Text = dr["keshTxt"].ToString();
            this.chush_orgid.Text = "РД: " + dr["aimag_code"].ToString();
            if (dr["org_regno"] != null && dr["org_regno"] != DBNull.Value)
            {
                this.xr_tolovlosonStatus.Text = dr["org_regno"].ToString();
            }
            #endregion

            #region PersonalInfo
            bool is_daatgalagch = false;
            if (dr["jornum"] != null && dr["jornum"] != DBNull.Value && dr["jornum"].ToString().Trim().Length > 0)
            {
                is_daatgalagch = true;
            }
            xr_WorkPlaceType.Text = "ТТД: " + dr["citizen_regno"].ToString();
            this.xr_workPlace.Text = dr["citizen_regno"].ToString();

            this.xr_workStatus.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dr["san_date"]);
            this.xr_userID.Text = dr["user_check"].ToString();
                        
            if (dr["plate_number"].ToString().Trim().Length > 6)
            {
                this.xr_addressLocation.Text += Environment.NewLine + "УТАС: " + dr["plate_number"].ToString().Trim();

            }
            this.xr_52_02.Text = dr["place_name"].ToString().Trim();

            if (dr["account_name"] != null && dr["account_name"] != DBNull.Value)
            {
                repTalonBankSection75 chulukBank = new repTalonBankSection75();
                chulukBank.full_id = this.full_id;
                this.xrSubreport6.ReportSource = chulukBank;
            }
            bool is_cart = false;
            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar, 50)).Value = this.full_id;
            if (!FormPlugin.DBRes.Fill(this.ds, "SELECT cart_amount FROM talon_detail_cart where full_id=@full_id", "tal_info"))
                return;
            if (ds.Tables["tal_info"].Rows.Count > 0)
            {
                is_cart = true;
            }

            if (!FormPlugin.DefaultSettings.IsShortBarimt)
            {
                if (is_cart)
                {
                    repTalon75_DetailSale chulukList = new repTalon75_DetailSale();
                    chulukList.full_id = this.full_id;
                    if (is_daatgalagch)
                    {
                        chulukList.lbDrarevexTitle.Text = "ХӨНГӨЛӨЛТ" + Environment.NewLine + "/ тоогоор:/";
                    }
                    this.xr_shopping.ReportSource = chulukList;
                }
                else
                {
                    repTalon75_DetailSale chulukList = new repTalon75_DetailSale();
                    chulukList.full_id = this.full_id;
                    this.xr_shopping.ReportSource = chulukList;
                }
            }
            else
            {
                if (is_daatgalagch)
                {
                    repTalon75_DetailSale chulukList = new repTalon75_DetailSale();
                    chulukList.full_id = this.full_id;
                    chulukList.lbDrarevexTitle.Text = "ХӨНГӨЛӨЛТ" + Environment.NewLine +"/ тоогоор:/";
                    this.xr_shopping.ReportSource = chulukList;
                }
                else
                {
                    repTalon75_DetailSale chulukList = new repTalon75_DetailSale();
                    chulukList.full_id = this.full_id;
                    this.xr_shopping.ReportSource =chulukList;
                }
            }
            ; decimal val_VAT= 0, val_NHAT=0, val_15ners_co=0, val_gesegguud = 0, val_drarevex = 0;
            if (FormPlugin.DefaultSettings.is_VAT_tulugch && dr["val_VAT"]!=System.DBNull.Value )
                val_VAT = Convert.ToDecimal(dr["val_VAT"]);

            if (dr["val_NHAT"] != System.DBNull.Value)
                val_NHAT = Convert.ToDecimal(dr["val_NHAT"]);


            if (dr["val_15ners_co"] != null && dr["val_15ners_co"] != DBNull.Value)
                val_15ners_co = Convert.ToDecimal(dr["val_15ners_co"]);

            if (dr["val_gesegguud"] != null && dr["val_gesegguud"] != DBNull.Value)
                val_gesegguud = Convert.ToDecimal(dr["val_gesegguud"]);

            if (dr["val_drarevex"] != null && dr["val_drarevex"] != DBNull.Value)
                val_drarevex = Convert.ToDecimal(dr["val_drarevex"]);


            if ((val_15ners_co + val_gesegguud + val_drarevex + val_VAT + val_NHAT) != 0)
            {
                repTalon75_Dunguud bottomDetaul = new repTalon75_Dunguud();
                bottomDetaul.IsDaatgaltai = is_daatgalagch;
                bottomDetaul.val_VAT = val_VAT;
                bottomDetaul.val_NHAT = val_NHAT;
                if(dr["hudunguilultTalbrog"] != null && dr["hudunguilultTalbrog"] != DBNull.Value)
                bottomDetaul.val_niit_dun = Convert.ToDecimal(dr["hudunguilultTalbrog"]);
                bottomDetaul.val_drarevex = val_15ners_co;
                if (dr["huvi_15ners_co"] != null && dr["huvi_15ners_co"] != DBNull.Value)
                    bottomDetaul.percent_drarevex = Convert.ToDecimal(dr["huvi_15ners_co"]);
                bottomDetaul.val_hungulult = val_gesegguud;
                if (bottomDetaul.val_niit_dun > 0)
                    bottomDetaul.percent_hungulult  = (val_gesegguud / bottomDetaul.val_niit_dun) * 100m;
                bottomDetaul.val_other_hasah = val_drarevex;
                if (bottomDetaul.val_niit_dun > 0)
                    bottomDetaul.percent_other_hasah = (val_drarevex / bottomDetaul.val_niit_dun) * 100m;
                this.xrSubreport2.ReportSource = bottomDetaul;
            }

            #endregion
            this.xr_userAddress.Text = String.Format("{0:##,###,###,###,###0.00}", dr["hudunguilultTalbrog"]);

            repTalonTulsun75 detailTulsun = new repTalonTulsun75();
            detailTulsun.full_id = this.full_id;
            this.xrSubreport1.ReportSource = detailTulsun;
            decimal altanUne = 0;
            if( dr["talon_altan"]!=null && dr["talon_altan"]!=DBNull.Value)
                altanUne = Convert.ToDecimal(dr["talon_altan"]);

            if (altanUne != 0) 
                this.xr_52_06.Text = String.Format("{0:##,###,###,###,###0.00}", altanUne);
            else
                this.bandPanel.Controls.Remove(this.xrTable2);

            
            string Tailbar = string.Empty;
            if ((dr["remark_title"].ToString().Trim()!= string.Empty) )
            {
                Tailbar = dr["remark_title"].ToString() + Environment.NewLine + dr["TAILBAR"].ToString().Trim() ;
            }
            else
            {
                Tailbar = dr["TAILBAR"].ToString().Trim();
            }

            if (dr["tailbarBuh"].ToString() != String.Empty)

                Tailbar = Tailbar != string.Empty ? Tailbar + " " + dr["tailbarBuh"].ToString() : "Бараа борлуулагч захиалгаар бус нэрээре устгуулсан гүйлгээний баримт" + dr["tailbarBuh"].ToString();


            if (Tailbar != string.Empty)
            {
                xr_53.Text = Tailbar;
            }
            else
            {
                this.bandPanel.Controls.Remove(this.xrTable1);
            }

            #region Daatagalah
            if (is_daatgalagch)
            {
                repTalon75_Daatguulagch daatgPartial = new repTalon75_Daatguulagch();
                daatgPartial.xr_lastname.Text = dr["lastname"].ToString();
                daatgPartial.xr_firstname.Text = dr["firstname"].ToString();
                daatgPartial.xr_regno.Text = dr["citizen_regno"].ToString();
                daatgPartial.xr_jorno.Text = dr["jornum"].ToString();
                this.xr_61_subreport.ReportSource = daatgPartial;

            }
            else
            {
                this.xr_61_subreport.Visible = false;
            }
            #endregion

            if (qrData.Length > 0)
            {
                repTalon_VAT_sugalaa repTalon_VAT = new repTalon_VAT_sugalaa();
                if (lottery.Length > 0)
                {
                    repTalon_VAT.lottery = lottery;
                }
                else if(Convert.ToDateTime(dr["san_date"]).Month !=  DateTime.Now.Month)
                {
                    repTalon_VAT.lottery = "Ашиглалтад оруулаагүй";
                }
                repTalon_VAT.qrData = qrData;
                this.subBandVatBalanceQr.ReportSource = repTalon_VAT;
            }
            else
            {
                this.subBandVatBalanceQr.Visible = false;
            }
            #region Cart
            FormPlugin.DBRes.AddParam(new SqlParameter("@full_id", SqlDbType.NVarChar, 50)).Value = this.full_id;
            if (!FormPlugin.DBRes.Fill(this.ds, "SELECT altan_ognoo, wallet_type_name, amount_type_name, angilal, bank_name, account_number, acct_agent_name, txn_amount, uitl_num, txn_date, txn_time FROM vw_cart_gerult where talon_full_id=@full_id", "tal_info"))
                return;
            if (ds.Tables["tal_info"].Rows.Count > 0)
            {
                repTalon56_HungulultCart qrReport = new repTalon56_HungulultCart();
                qrReport.full_id = this.full_id;
                this.xr_cart_subreport.ReportSource = qrReport;
                return;
            }
            this.xr_cart_subreport.Visible = false;

            #endregion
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
            this.bandPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xr_53 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xr_52_06 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xr_shopping = new DevExpress.XtraReports.UI.XRSubreport();
            this.xr_WorkPlaceType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_userID = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_workStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_workPlace = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_tolovlosonStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_addressLocation = new DevExpress.XtraReports.UI.XRLabel();
            this.chush_orgid = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSubreport2 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xr_userAddress = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.subBandBank = new DevExpress.XtraReports.UI.SubBand();
            this.xrSubreport6 = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandDaatgal = new DevExpress.XtraReports.UI.SubBand();
            this.xr_61_subreport = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandQr = new DevExpress.XtraReports.UI.SubBand();
            this.subBandVatBalanceQr = new DevExpress.XtraReports.UI.XRSubreport();
            this.subBandCart = new DevExpress.XtraReports.UI.SubBand();
            this.xr_52_02 = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandPlace = new DevExpress.XtraReports.UI.SubBand();
            this.xr_cart_subreport = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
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
            this.bandPanel,
            this.xr_shopping,
            this.xr_WorkPlaceType,
            this.xrLabel1,
            this.xrLabel2,
            this.xrLabel3,
            this.xrLabel4,
            this.xr_userID,
            this.xr_workStatus,
            this.xr_workPlace,
            this.xr_tolovlosonStatus,
            this.xr_addressLocation,
            this.chush_orgid,
            this.xrSubreport2,
            this.xrSubreport1,
            this.xrTable3});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 468.6458F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.subBandBank,
            this.subBandDaatgal,
            this.subBandQr,
            this.subBandCart,
            this.subBandPlace});
            // 
            // bandPanel
            // 
            this.bandPanel.CanShrink = true;
            this.bandPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.xrTable2});
            this.bandPanel.Dpi = 254F;
            this.bandPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 388.6458F);
            this.bandPanel.Name = "bandPanel";
            this.bandPanel.SizeF = new System.Drawing.SizeF(613.8751F, 80F);
            // 
            // xrTable1
            // 
            this.xrTable1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34.99996F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            this.xrTable1.StylePriority.UseBorderDashStyle = false;
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xr_53});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 0.6299212598425195D;
            // 
            // xr_53
            // 
            this.xr_53.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xr_53.Dpi = 254F;
            this.xr_53.Font = new System.Drawing.Font(this.Font.FontFamily, 8F, System.Drawing.FontStyle.Bold);
            this.xr_53.Multiline = true;
            this.xr_53.Name = "xr_53";
            this.xr_53.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_53.StylePriority.UseBorders = false;
            this.xr_53.StylePriority.UseFont = false;
            this.xr_53.StylePriority.UsePadding = false;
            this.xr_53.StylePriority.UseTextAlignment = false;
            this.xr_53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xr_53.Weight = 0.1358259726693593D;
            // 
            // xrTable2
            // 
            this.xrTable2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTable2.Dpi = 254F;
            this.xrTable2.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(613.77F, 35F);
            this.xrTable2.StylePriority.UseBorderDashStyle = false;
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4,
            this.xr_52_06,
            this.xrTableCell6});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.5511811023622045D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell4.Weight = 0.04425956650673766D;
            // 
            // xr_52_06
            // 
            this.xr_52_06.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xr_52_06.Dpi = 254F;
            this.xr_52_06.Font = new System.Drawing.Font(this.Font.FontFamily, 8F);
            this.xr_52_06.Name = "xr_52_06";
            this.xr_52_06.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_52_06.StylePriority.UseBorders = false;
            this.xr_52_06.StylePriority.UseFont = false;
            this.xr_52_06.StylePriority.UsePadding = false;
            this.xr_52_06.StylePriority.UseTextAlignment = false;
            this.xr_52_06.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xr_52_06.Weight = 0.06196339067227715D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell6.Dpi = 254F;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseBorders = false;
            this.xrTableCell6.Weight = 0.02960301549034451D;
            // 
            // xr_shopping
            // 
            this.xr_shopping.Dpi = 254F;
            this.xr_shopping.LocationFloat = new DevExpress.Utils.PointFloat(0F, 247.8437F);
            this.xr_shopping.Name = "xr_shopping";
            this.xr_shopping.SizeF = new System.Drawing.SizeF(613.77F, 32.06248F);
            // 
            // xr_WorkPlaceType
            // 
            this.xr_WorkPlaceType.Dpi = 254F;
            this.xr_WorkPlaceType.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xr_WorkPlaceType.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74.15624F);
            this.xr_WorkPlaceType.Name = "xr_WorkPlaceType";
            this.xr_WorkPlaceType.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_WorkPlaceType.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.xr_WorkPlaceType.StylePriority.UseFont = false;
            this.xr_WorkPlaceType.StylePriority.UseTextAlignment = false;
            this.xr_WorkPlaceType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 211.08F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 176.79F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 107.71F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142.4F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(100F, 31.74998F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xr_userID
            // 
            this.xr_userID.Dpi = 254F;
            this.xr_userID.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xr_userID.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 211.0834F);
            this.xr_userID.Name = "xr_userID";
            this.xr_userID.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_userID.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.xr_userID.StylePriority.UseFont = false;
            this.xr_userID.StylePriority.UseTextAlignment = false;
            this.xr_userID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xr_workStatus
            // 
            this.xr_workStatus.Dpi = 254F;
            this.xr_workStatus.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xr_workStatus.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 176.7917F);
            this.xr_workStatus.Name = "xr_workStatus";
            this.xr_workStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_workStatus.SizeF = new System.Drawing.SizeF(330F, 31.74998F);
            this.xr_workStatus.StylePriority.UseFont = false;
            this.xr_workStatus.StylePriority.UseTextAlignment = false;
            this.xr_workStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xr_workPlace
            // 
            this.xr_workPlace.Dpi = 254F;
            this.xr_workPlace.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xr_workPlace.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 142.3958F);
            this.xr_workPlace.Name = "xr_workPlace";
            this.xr_workPlace.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_workPlace.SizeF = new System.Drawing.SizeF(512.5625F, 31.75F);
            this.xr_workPlace.StylePriority.UseFont = false;
            this.xr_workPlace.StylePriority.UseTextAlignment = false;
            this.xr_workPlace.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xr_tolovlosonStatus
            // 
            this.xr_tolovlosonStatus.Dpi = 254F;
            this.xr_tolovlosonStatus.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xr_tolovlosonStatus.LocationFloat = new DevExpress.Utils.PointFloat(101.3125F, 107.7083F);
            this.xr_tolovlosonStatus.Name = "xr_tolovlosonStatus";
            this.xr_tolovlosonStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_tolovlosonStatus.SizeF = new System.Drawing.SizeF(512.5625F, 31.75F);
            this.xr_tolovlosonStatus.StylePriority.UseFont = false;
            this.xr_tolovlosonStatus.StylePriority.UseTextAlignment = false;
            this.xr_tolovlosonStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xr_addressLocation
            // 
            this.xr_addressLocation.Dpi = 254F;
            this.xr_addressLocation.Font = new System.Drawing.Font(this.Font.FontFamily, 7F, System.Drawing.FontStyle.Bold);
            this.xr_addressLocation.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xr_addressLocation.Multiline = true;
            this.xr_addressLocation.Name = "xr_addressLocation";
            this.xr_addressLocation.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 0, 0, 254F);
            this.xr_addressLocation.SizeF = new System.Drawing.SizeF(613.77F, 32F);
            this.xr_addressLocation.StylePriority.UseFont = false;
            this.xr_addressLocation.StylePriority.UsePadding = false;
            this.xr_addressLocation.StylePriority.UseTextAlignment = false;
            this.xr_addressLocation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // chush_orgid
            // 
            this.chush_orgid.Dpi = 254F;
            this.chush_orgid.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.chush_orgid.LocationFloat = new DevExpress.Utils.PointFloat(0F, 38.79166F);
            this.chush_orgid.Name = "chush_orgid";
            this.chush_orgid.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.chush_orgid.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.chush_orgid.StylePriority.UseFont = false;
            this.chush_orgid.StylePriority.UseTextAlignment = false;
            this.chush_orgid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrSubreport2
            // 
            this.xrSubreport2.Dpi = 254F;
            this.xrSubreport2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 282.6772F);
            this.xrSubreport2.Name = "xrSubreport2";
            this.xrSubreport2.SizeF = new System.Drawing.SizeF(613.77F, 32.06248F);
            // 
            // xrSubreport1
            // 
            this.xrSubreport1.Dpi = 254F;
            this.xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 348.6458F);
            this.xrSubreport1.Name = "xrSubreport1";
            this.xrSubreport1.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // xrTable3
            // 
            this.xrTable3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
            this.xrTable3.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTable3.Dpi = 254F;
            this.xrTable3.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F);
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 315.3439F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new System.Drawing.SizeF(613.77F, 35F);
            this.xrTable3.StylePriority.UseBorderDashStyle = false;
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xr_userAddress,
            this.xrTableCell3});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.5511811023622046D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Font = new System.Drawing.Font(this.Font.FontFamily, 7F, System.Drawing.FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell1.Weight = 0.04419420130151193D;
            // 
            // xr_userAddress
            // 
            this.xr_userAddress.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xr_userAddress.Dpi = 254F;
            this.xr_userAddress.Font = new System.Drawing.Font(this.Font.FontFamily, 8F, System.Drawing.FontStyle.Bold);
            this.xr_userAddress.Name = "xr_userAddress";
            this.xr_userAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_userAddress.StylePriority.UseBorders = false;
            this.xr_userAddress.StylePriority.UseFont = false;
            this.xr_userAddress.StylePriority.UsePadding = false;
            this.xr_userAddress.StylePriority.UseTextAlignment = false;
            this.xr_userAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xr_userAddress.Weight = 0.06187188147261952D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.Weight = 0.029559297643894925D;
            // 
            // subBandBank
            // 
            this.subBandBank.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreport6});
            this.subBandBank.Dpi = 254F;
            this.subBandBank.HeightF = 40F;
            this.subBandBank.Name = "subBandBank";
            // 
            // xrSubreport6
            // 
            this.xrSubreport6.CanShrink = true;
            this.xrSubreport6.Dpi = 254F;
            this.xrSubreport6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrSubreport6.Name = "xrSubreport6";
            this.xrSubreport6.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // subBandDaatgal
            // 
            this.subBandDaatgal.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xr_61_subreport});
            this.subBandDaatgal.Dpi = 254F;
            this.subBandDaatgal.HeightF = 40F;
            this.subBandDaatgal.Name = "subBandDaatgal";
            // 
            // xr_61_subreport
            // 
            this.xr_61_subreport.CanShrink = true;
            this.xr_61_subreport.Dpi = 254F;
            this.xr_61_subreport.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xr_61_subreport.Name = "xr_61_subreport";
            this.xr_61_subreport.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // subBandQr
            // 
            this.subBandQr.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subBandVatBalanceQr});
            this.subBandQr.Dpi = 254F;
            this.subBandQr.HeightF = 40F;
            this.subBandQr.Name = "subBandQr";
            // 
            // subBandVatBalanceQr
            // 
            this.subBandVatBalanceQr.CanShrink = true;
            this.subBandVatBalanceQr.Dpi = 254F;
            this.subBandVatBalanceQr.LocationFloat = new DevExpress.Utils.PointFloat(91F, 0F);
            this.subBandVatBalanceQr.Name = "subBandVatBalanceQr";
            this.subBandVatBalanceQr.SizeF = new System.Drawing.SizeF(435F, 40F);
            // 
            // subBandCart
            // 
            this.subBandCart.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xr_cart_subreport});
            this.subBandCart.Dpi = 254F;
            this.subBandCart.HeightF = 40F;
            this.subBandCart.Name = "subBandCart";
            // 
            // xr_52_02
            // 
            this.xr_52_02.Dpi = 254F;
            this.xr_52_02.Font = new System.Drawing.Font(this.Font.FontFamily, 7F);
            this.xr_52_02.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xr_52_02.Multiline = true;
            this.xr_52_02.Name = "xr_52_02";
            this.xr_52_02.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xr_52_02.SizeF = new System.Drawing.SizeF(613.77F, 31.75F);
            this.xr_52_02.StylePriority.UseFont = false;
            this.xr_52_02.StylePriority.UseTextAlignment = false;
            this.xr_52_02.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // subBandPlace
            // 
            this.subBandPlace.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xr_52_02});
            this.subBandPlace.Dpi = 254F;
            this.subBandPlace.HeightF = 36.75F;
            this.subBandPlace.Name = "subBandPlace";
            // 
            // xr_cart_subreport
            // 
            this.xr_cart_subreport.CanShrink = true;
            this.xr_cart_subreport.Dpi = 254F;
            this.xr_cart_subreport.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xr_cart_subreport.Name = "xr_cart_subreport";
            this.xr_cart_subreport.SizeF = new System.Drawing.SizeF(613.77F, 40F);
            // 
            // repTalon75mmVAT
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(37, 101, 20, 78);
            this.PageHeight = 3262;
            this.PageWidth = 759;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.RequestParameters = false;
            this.ShowPreviewMarginLines = false;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.SnapToGrid = false;
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.repTalon75_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
