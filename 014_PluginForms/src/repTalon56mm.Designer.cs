namespace PluginForms
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using PluginInterface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Printing;

    public class repTalon56mm : XtraReport
    {
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabelDescription;
        private XRSubreport xrTulsunMedeelel;
        private XRTable xrTableExtraAmount;
        private XRTableRow xrTableRowExtraAmount;
        private XRTableCell xrTableCellExtraAmountText;
        private XRTableCell xrTableCellExtraAmount;
        private XRLabel xrLabelBillId;
        private XRTableCell xrTableCellExtraAmountEmpty;
        private XRTable xrTableDescription;
        private XRTableRow xrTableRowDescription;
        private XRTableCell xrTableCellDescription;
        private XRLabel xrLabelFirstValue;
        private XRLabel xrLabelSecondValue;
        private XRLabel xrLabelSecondCaption;
        private XRLabel xrLabelFirstCaption;
        private XRLabel xrLabelPayType;
        private XRSubreport xrDaatguulagch;
        private XRTable xrTableTotal;
        private XRTableRow xrTableRowTotal;
        private XRTableCell xrTableCellTotalText;
        private XRTableCell xrTableCellTotal;
        private XRTableCell xrTableCellTotalEmpty;
        private XRSubreport xrDunSubReport;
        private XRSubreport xrBaraaMedeelel;
        private XRSubreport xrSubReport_BankInfo;
        private XRPanel xrPanelFooter;
        private SubBand subBandBankInfo;
        private SubBand subBandDaatguulagch;
        private SubBand subBandHungulultCart;
        private SubBand subBandNote;
        private XRLabel xrLabelNote;
        private XRSubreport xrHungulultCart;
        private DataSet dtDataSource = new DataSet();
        public string full_id = string.Empty;

        public repTalon56mm()
        {
            this.InitializeComponent();
        }

        private void repTalon56mm_BeforePrint(object sender, PrintEventArgs e)
        {
            string country_code = j.bg(-587304727);
            if (FormPlugin.DBRes.Fill(this.dtDataSource, j.bg(-587306463), j.bg(-587287439)))
            {
                if (!((List<object>) FormPlugin.NULL).Contains(this.dtDataSource.Tables[j.bg(-587287439)].Rows[0][0]))
                {
                    country_code = this.dtDataSource.Tables[j.bg(-587287439)].Rows[0][0].ToString();
                }
                if (FormPlugin.DBRes.Fill(this.dtDataSource, j.bg(-587306376), j.bg(-587287439)))
                {
                    if (country_code != j.bg(-587304727))
                    {
                        this.xrLabelFirstCaption.Text = j.bg(-587306323);
                        this.xrLabelSecondCaption.Text = j.bg(-587306351);
                        this.xrTableCellTotalText.Text = j.bg(-587305972);
                        this.xrTableCellExtraAmountText.Text = j.bg(-587306368);
                    }
                    FormPlugin.DBRes.AddParam(new SqlParameter(j.bg(-587284414), SqlDbType.NVarChar, 50)).Value = this.full_id;
                    if (FormPlugin.DBRes.Fill(this.dtDataSource, j.bg(-587306250), j.bg(-587287439)))
                    {
                        DataRow row = this.dtDataSource.Tables[j.bg(-587287439)].Rows[0];
                        this.xrLabelBillId.Text = row[j.bg(-587306298)].ToString();
                        if (country_code == j.bg(-587304727))
                        {
                            this.xrLabelDescription.Text = j.bg(-587307714) + row[j.bg(-587277776)].ToString();
                        }
                        else
                        {
                            this.xrLabelDescription.Text = row[j.bg(-587277776)].ToString();
                        }
                        bool daatgaltai = false;
                        if (((row[j.bg(-587307759)] != null) && !object.ReferenceEquals(row[j.bg(-587307759)], DBNull.Value)) && (row[j.bg(-587307759)].ToString().Trim().Length > 0))
                        {
                            daatgaltai = true;
                        }
                        if (country_code == j.bg(-587304727))
                        {
                            this.xrLabelPayType.Text = j.bg(-587307767) + row[j.bg(-587321668)].ToString();
                        }
                        else
                        {
                            this.xrLabelPayType.Text = j.bg(-587307668) + row[j.bg(-587321668)].ToString();
                        }
                        this.xrLabelFirstValue.Text = string.Format(j.bg(-587330246), row[j.bg(-587286316)]);
                        this.xrLabelSecondValue.Text = row[j.bg(-587282168)].ToString();
                        if (row[j.bg(-587331839)].ToString().Trim().Length > 6)
                        {
                            if (country_code == j.bg(-587304727))
                            {
                                this.xrLabelBillId.Text = this.xrLabelBillId.Text + Environment.NewLine + j.bg(-587307687) +
                                                row[j.bg(-587331839)].ToString().Trim();
                            }
                            else
                            {
                                this.xrLabelBillId.Text = this.xrLabelBillId.Text + Environment.NewLine + j.bg(-587307702) +
                                                row[j.bg(-587331839)].ToString().Trim();
                            }
                        }
                        this.xrLabelNote.Text = row[j.bg(-587307592)].ToString().Trim();
                        if (row[j.bg(-587307628)] != null && !row[j.bg(-587307628)].Equals(DBNull.Value))
                        {
                            var bank = new repTalonBankSection56();
                            bank.full_id = this.full_id;
                            this.xrSubReport_BankInfo.ReportSource = bank;
                        }
                        bool hasSaleDetail = false;

                        if (!FormPlugin.DBRes.Fill(this.dtDataSource, j.bg(-587307641) + this.full_id + j.bg(-587307994), j.bg(-587287439)))
                        {
                            return;
                        }
                        if (this.dtDataSource.Tables[j.bg(-587287439)].Rows.Count > 0)
                        {
                            hasSaleDetail = true;
                        }

                        if (!FormPlugin.DefaultSettings.IsShortBarimt)
                        {
                            if (hasSaleDetail)
                            {
                                var repTalon56_DetailSale = new repTalon56_DetailSale();
                                repTalon56_DetailSale.full_id = this.full_id;
                                repTalon56_DetailSale.country_code = country_code;
                                if (daatgaltai)
                                {
                                    repTalon56_DetailSale.lbDrarevexTitle.Text = j.bg(-587307910);
                                }
                                this.xrBaraaMedeelel.ReportSource = repTalon56_DetailSale;
                            }
                            else
                            {
                                var repTalon56_Detail = new repTalon56_Detail();
                                repTalon56_Detail.full_id = this.full_id;
                                repTalon56_Detail.country_code = country_code;
                                this.xrBaraaMedeelel.ReportSource = repTalon56_Detail;
                            }
                        }
                        else if (daatgaltai)
                        {
                            var repTalon56_DetailSale2 = new repTalon56_DetailSale();
                            repTalon56_DetailSale2.full_id = this.full_id;
                            repTalon56_DetailSale2.country_code = country_code;
                            repTalon56_DetailSale2.lbDrarevexTitle.Text = j.bg(-587307910);
                            this.xrBaraaMedeelel.ReportSource = repTalon56_DetailSale2;
                        }
                        else
                        {
                            repTalon56_DetailShort repTalon56_DetailShort = new repTalon56_DetailShort();
                            repTalon56_DetailShort.full_id = this.full_id;
                            repTalon56_DetailShort.country_code = country_code;
                            this.xrBaraaMedeelel.ReportSource = repTalon56_DetailShort;
                        }

                        decimal valVat = 0m;
                        decimal valNhat = 0m;
                        decimal valDrarevex = 0m;
                        decimal valHungulult = 0m;
                        decimal valOtherHasah = 0m;
                        if (row[j.bg(-587331845)] != null && row[j.bg(-587331845)] != DBNull.Value)
                        {
                            valDrarevex = Convert.ToDecimal(row[j.bg(-587331845)]);
                        }
                        if (row[j.bg(-587307939)] != null && row[j.bg(-587307939)] != DBNull.Value)
                        {
                            valHungulult = Convert.ToDecimal(row[j.bg(-587307939)]);
                        }
                        if (row[j.bg(-587307955)] != null && row[j.bg(-587307955)] != DBNull.Value)
                        {
                            valOtherHasah = Convert.ToDecimal(row[j.bg(-587307955)]);
                        }
                        if ((country_code != string.Empty) && (country_code != j.bg(-587304727)))
                        {
                            decimal totalAmount = 0m;
                            if (row[j.bg(-587331753)] != null && row[j.bg(-587331753)] != DBNull.Value)
                            {
                                totalAmount = Convert.ToDecimal(row[j.bg(-587331753)]);
                            }
                            valVat = totalAmount / (new decimal(100.0) + FormPlugin.DefaultSettings.vat_percent) * FormPlugin.DefaultSettings.vat_percent;
                        }
                        if (((valDrarevex + valHungulult) + valOtherHasah) + valNhat + valVat != decimal.Zero)
                        {
                            repTalon56_Dunguud repTalon56_Dunguud = new repTalon56_Dunguud();
                            repTalon56_Dunguud.IsDaatgaltai = daatgaltai;
                            repTalon56_Dunguud.val_VAT = valVat;
                            repTalon56_Dunguud.val_NHAT = valNhat;
                            if (row[j.bg(-587307853)] != null && row[j.bg(-587307853)] != DBNull.Value)
                            {
                                repTalon56_Dunguud.val_niit_dun = Convert.ToDecimal(row[j.bg(-587307853)]);
                            }
                            repTalon56_Dunguud.val_drarevex = valDrarevex;
                            if (row[j.bg(-587331864)] != null && row[j.bg(-587331864)] != DBNull.Value)
                            {
                                repTalon56_Dunguud.percent_drarevex = Convert.ToDecimal(row[j.bg(-587331864)]);
                            }
                            repTalon56_Dunguud.val_hungulult = valHungulult;
                            if (Convert.ToDecimal(row[j.bg(-587307853)]) > decimal.Zero)
                            {
                                repTalon56_Dunguud.percent_hungulult = (valHungulult / Convert.ToDecimal(row[j.bg(-587307853)])) * Convert.ToDecimal((double) 100.0);
                            }
                            repTalon56_Dunguud.val_other_hasah = valOtherHasah;
                            if (Convert.ToDecimal(row[j.bg(-587307853)]) > decimal.Zero)
                            {
                                repTalon56_Dunguud.percent_other_hasah = (valOtherHasah / Convert.ToDecimal(row[j.bg(-587307853)])) * Convert.ToDecimal((double) 100.0);
                            }
                            repTalon56_Dunguud.country_code = country_code;
                            this.xrDunSubReport.ReportSource = repTalon56_Dunguud;
                        }
                        this.xrTableCellTotal.Text = string.Format(j.bg(-587285530), row[j.bg(-587331753)]);
                        var repTalonTulsun = new repTalonTulsun56();
                        repTalonTulsun.full_id = this.full_id;
                        repTalonTulsun.country_code = country_code;
                        this.xrTulsunMedeelel.ReportSource = repTalonTulsun;
                        decimal extraAmount = 0m;
                        if (row[j.bg(-587307872)] != null && row[j.bg(-587307872)] != DBNull.Value)
                        {
                            extraAmount = Convert.ToDecimal(row[j.bg(-587307872)]);
                        }
                        if (extraAmount != decimal.Zero)
                        {
                            this.xrTableCellExtraAmount.Text = string.Format(j.bg(-587285530), extraAmount);
                        }
                        else
                        {
                            this.xrPanelFooter.Controls.Remove(this.xrTableExtraAmount);
                        }
                        string description = string.Empty;
                        if (row[j.bg(-587285726)].ToString().Trim() != string.Empty)
                        {
                            description = j.bg(-587307882) + (row[j.bg(-587285726)].ToString() + Environment.NewLine + row[j.bg(-587285676)].ToString().Trim());
                        }
                        else
                        {
                            description = row[j.bg(-587285676)].ToString().Trim();
                        }
                        if (row[j.bg(-587307787)].ToString().Trim() != string.Empty)
                        {
                            description = (description != string.Empty) ? (description + j.bg(-587307232) + row[j.bg(-587307787)].ToString()) : (j.bg(-587307799) + row[j.bg(-587307787)].ToString());
                        }
                        if (description != string.Empty)
                        {
                            this.xrTableCellDescription.Text = description;
                        }
                        else
                        {
                            this.xrPanelFooter.Controls.Remove(this.xrTableDescription);
                        }
                        if (daatgaltai)
                        {
                            var repTalon56_Daatguulagch = new repTalon56_Daatguulagch();
                            repTalon56_Daatguulagch.xr_lastname.Text = row[j.bg(-587307161)].ToString();
                            repTalon56_Daatguulagch.xr_firstname.Text = row[j.bg(-587307184)].ToString();
                            repTalon56_Daatguulagch.xr_regno.Text = row[j.bg(-587307188)].ToString();
                            repTalon56_Daatguulagch.xr_jorno.Text = row[j.bg(-587307759)].ToString();
                            this.xrDaatguulagch.ReportSource = repTalon56_Daatguulagch;
                        }
                        else
                        {
                            this.xrDaatguulagch.Visible = false;
                        }
                        if (FormPlugin.DBRes.Fill(this.dtDataSource, j.bg(-587307075) + this.full_id + j.bg(-587307033), j.bg(-587287439)))
                        {
                            if (this.dtDataSource.Tables[j.bg(-587287439)].Rows.Count > 0)
                            {
                                var hungulultCart = new repTalon56_HungulultCart();
                                hungulultCart.full_id = this.full_id;
                                hungulultCart.country_code = country_code;
                                this.xrHungulultCart.ReportSource = hungulultCart;
                            }
                            else
                            {
                                this.xrHungulultCart.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrBaraaMedeelel = new XRSubreport();
            this.xrLabelPayType = new XRLabel();
            this.xrLabelSecondCaption = new XRLabel();
            this.xrLabelFirstCaption = new XRLabel();
            this.xrLabelSecondValue = new XRLabel();
            this.xrLabelFirstValue = new XRLabel();
            this.xrLabelBillId = new XRLabel();
            this.xrLabelDescription = new XRLabel();
            this.xrDunSubReport = new XRSubreport();
            this.xrTulsunMedeelel = new XRSubreport();
            this.xrTableTotal = new XRTable();
            this.xrTableRowTotal = new XRTableRow();
            this.xrTableCellTotalText = new XRTableCell();
            this.xrTableCellTotal = new XRTableCell();
            this.xrTableCellTotalEmpty = new XRTableCell();
            this.xrPanelFooter = new XRPanel();
            this.xrTableExtraAmount = new XRTable();
            this.xrTableRowExtraAmount = new XRTableRow();
            this.xrTableCellExtraAmountText = new XRTableCell();
            this.xrTableCellExtraAmount = new XRTableCell();
            this.xrTableCellExtraAmountEmpty = new XRTableCell();
            this.xrTableDescription = new XRTable();
            this.xrTableRowDescription = new XRTableRow();
            this.xrTableCellDescription = new XRTableCell();
            this.subBandBankInfo = new SubBand();
            this.xrSubReport_BankInfo = new XRSubreport();
            this.subBandDaatguulagch = new SubBand();
            this.xrDaatguulagch = new XRSubreport();
            this.subBandHungulultCart = new SubBand();
            this.xrHungulultCart = new XRSubreport();
            this.subBandNote = new SubBand();
            this.xrLabelNote = new XRLabel();
            ((ISupportInitialize) this.xrTableTotal).BeginInit();
            ((ISupportInitialize) this.xrTableExtraAmount).BeginInit();
            ((ISupportInitialize) this.xrTableDescription).BeginInit();
            ((ISupportInitialize) this).BeginInit();
            this.Detail.Dpi = 254f;
            this.Detail.HeightF = 190.5f;
            this.Detail.Name = j.bg(-587322913);
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.TopMargin.Dpi = 254f;
            this.TopMargin.HeightF = 20f;
            this.TopMargin.Name = j.bg(-587322942);
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.Dpi = 254f;
            this.BottomMargin.HeightF = 78f;
            this.BottomMargin.Name = j.bg(-587323342);
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xrBaraaMedeelel, this.xrLabelPayType, this.xrLabelSecondCaption, this.xrLabelFirstCaption, this.xrLabelSecondValue, this.xrLabelFirstValue, this.xrLabelBillId, this.xrLabelDescription, this.xrDunSubReport, this.xrTulsunMedeelel, this.xrTableTotal, this.xrPanelFooter });
            this.ReportHeader.Dpi = 254f;
            this.ReportHeader.HeightF = 399.6458f;
            this.ReportHeader.Name = j.bg(-587323345);
            this.ReportHeader.SubBands.AddRange(new SubBand[] { this.subBandBankInfo, this.subBandDaatguulagch, this.subBandHungulultCart, this.subBandNote });

            this.xrBaraaMedeelel.Dpi = 254f;
            this.xrBaraaMedeelel.LocationFloat = new DevExpress.Utils.PointFloat(0f, 178.8437f);
            this.xrBaraaMedeelel.Name = j.bg(-587307071);
            this.xrBaraaMedeelel.SizeF = new System.Drawing.SizeF(430f, 32.06248f);
            this.xrLabelPayType.Dpi = 254f;
            this.xrLabelPayType.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelPayType.LocationFloat = new DevExpress.Utils.PointFloat(0f, 74.15624f);
            this.xrLabelPayType.Name = j.bg(-587307472);
            this.xrLabelPayType.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelPayType.SizeF = new System.Drawing.SizeF(430f, 31.75f);
            this.xrLabelPayType.StylePriority.UseFont = false;
            this.xrLabelPayType.StylePriority.UseTextAlignment = false;
            this.xrLabelPayType.Text = j.bg(-587307487);
            this.xrLabelPayType.TextAlignment = TextAlignment.MiddleLeft;
            this.xrLabelSecondCaption.Dpi = 254f;
            this.xrLabelSecondCaption.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelSecondCaption.LocationFloat = new DevExpress.Utils.PointFloat(0f, 142.08f);
            this.xrLabelSecondCaption.Name = j.bg(-587307492);
            this.xrLabelSecondCaption.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelSecondCaption.SizeF = new System.Drawing.SizeF(138.3541f, 31.75f);
            this.xrLabelSecondCaption.StylePriority.UseFont = false;
            this.xrLabelSecondCaption.StylePriority.UseTextAlignment = false;
            this.xrLabelSecondCaption.Text = j.bg(-587323769);
            this.xrLabelSecondCaption.TextAlignment = TextAlignment.MiddleLeft;
            this.xrLabelFirstCaption.Dpi = 254f;
            this.xrLabelFirstCaption.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelFirstCaption.LocationFloat = new DevExpress.Utils.PointFloat(0f, 107.79f);
            this.xrLabelFirstCaption.Name = j.bg(-587307506);
            this.xrLabelFirstCaption.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelFirstCaption.SizeF = new System.Drawing.SizeF(138.3542f, 31.74998f);
            this.xrLabelFirstCaption.StylePriority.UseFont = false;
            this.xrLabelFirstCaption.StylePriority.UseTextAlignment = false;
            this.xrLabelFirstCaption.Text = j.bg(-587307397);
            this.xrLabelFirstCaption.TextAlignment = TextAlignment.MiddleLeft;
            this.xrLabelSecondValue.Dpi = 254f;
            this.xrLabelSecondValue.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelSecondValue.LocationFloat = new DevExpress.Utils.PointFloat(138.3542f, 142.0834f);
            this.xrLabelSecondValue.Name = j.bg(-587307436);
            this.xrLabelSecondValue.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelSecondValue.SizeF = new System.Drawing.SizeF(292.9583f, 31.74998f);
            this.xrLabelSecondValue.StylePriority.UseFont = false;
            this.xrLabelSecondValue.StylePriority.UseTextAlignment = false;
            this.xrLabelSecondValue.TextAlignment = TextAlignment.MiddleLeft;
            this.xrLabelFirstValue.Dpi = 254f;
            this.xrLabelFirstValue.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelFirstValue.LocationFloat = new DevExpress.Utils.PointFloat(138.3542f, 107.7917f);
            this.xrLabelFirstValue.Name = j.bg(-587307429);
            this.xrLabelFirstValue.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelFirstValue.SizeF = new System.Drawing.SizeF(292.9583f, 31.74999f);
            this.xrLabelFirstValue.StylePriority.UseFont = false;
            this.xrLabelFirstValue.StylePriority.UseTextAlignment = false;
            this.xrLabelFirstValue.Text = j.bg(-587307397);
            this.xrLabelFirstValue.TextAlignment = TextAlignment.MiddleLeft;
            this.xrLabelBillId.Dpi = 254f;
            this.xrLabelBillId.Font = new System.Drawing.Font("Tahoma", 7f, System.Drawing.FontStyle.Bold);
            this.xrLabelBillId.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            this.xrLabelBillId.Multiline = true;
            this.xrLabelBillId.Name = j.bg(-587307447);
            this.xrLabelBillId.Padding = new PaddingInfo(3, 3, 0, 0, 254f);
            this.xrLabelBillId.SizeF = new System.Drawing.SizeF(430f, 32f);
            this.xrLabelBillId.StylePriority.UseFont = false;
            this.xrLabelBillId.StylePriority.UsePadding = false;
            this.xrLabelBillId.StylePriority.UseTextAlignment = false;
            this.xrLabelBillId.Text = j.bg(-587307355);
            this.xrLabelBillId.TextAlignment = TextAlignment.MiddleCenter;
            this.xrLabelDescription.Dpi = 254f;
            this.xrLabelDescription.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelDescription.LocationFloat = new DevExpress.Utils.PointFloat(0f, 38.79166f);
            this.xrLabelDescription.Name = j.bg(-587307388);
            this.xrLabelDescription.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelDescription.SizeF = new System.Drawing.SizeF(430f, 31.75f);
            this.xrLabelDescription.StylePriority.UseFont = false;
            this.xrLabelDescription.StylePriority.UseTextAlignment = false;
            this.xrLabelDescription.Text = j.bg(-587307276);
            this.xrLabelDescription.TextAlignment = TextAlignment.MiddleLeft;
            this.xrDunSubReport.Dpi = 254f;
            this.xrDunSubReport.LocationFloat = new DevExpress.Utils.PointFloat(0f, 213.6772f);
            this.xrDunSubReport.Name = j.bg(-587307293);
            this.xrDunSubReport.SizeF = new System.Drawing.SizeF(430f, 32.06248f);
            this.xrTulsunMedeelel.Dpi = 254f;
            this.xrTulsunMedeelel.LocationFloat = new DevExpress.Utils.PointFloat(0f, 279.6458f);
            this.xrTulsunMedeelel.Name = j.bg(-587307299);
            this.xrTulsunMedeelel.SizeF = new System.Drawing.SizeF(430f, 40f);
            this.xrTableTotal.BorderDashStyle = BorderDashStyle.Dot;
            this.xrTableTotal.Borders = BorderSide.Top;
            this.xrTableTotal.Dpi = 254f;
            this.xrTableTotal.Font = new System.Drawing.Font("Tahoma", 9.75f);
            this.xrTableTotal.LocationFloat = new DevExpress.Utils.PointFloat(0f, 246.3439f);
            this.xrTableTotal.Name = j.bg(-587327703);
            this.xrTableTotal.Rows.AddRange(new XRTableRow[] { this.xrTableRowTotal });
            this.xrTableTotal.SizeF = new System.Drawing.SizeF(430f, 35f);
            this.xrTableTotal.StylePriority.UseBorderDashStyle = false;
            this.xrTableTotal.StylePriority.UseBorders = false;
            this.xrTableTotal.StylePriority.UseFont = false;
            this.xrTableTotal.StylePriority.UseTextAlignment = false;
            this.xrTableTotal.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRowTotal.Cells.AddRange(new XRTableCell[] { this.xrTableCellTotalText, this.xrTableCellTotal, this.xrTableCellTotalEmpty });
            this.xrTableRowTotal.Dpi = 254f;
            this.xrTableRowTotal.Name = j.bg(-587322757);
            this.xrTableRowTotal.Weight = 0.55118110236220474;
            this.xrTableCellTotalText.Borders = BorderSide.None;
            this.xrTableCellTotalText.Dpi = 254f;
            this.xrTableCellTotalText.Font = new System.Drawing.Font("Tahoma", 7f, System.Drawing.FontStyle.Bold);
            this.xrTableCellTotalText.Name = j.bg(-587307316);
            this.xrTableCellTotalText.StylePriority.UseBorders = false;
            this.xrTableCellTotalText.StylePriority.UseFont = false;
            this.xrTableCellTotalText.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalText.Text = j.bg(-587308742);
            this.xrTableCellTotalText.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCellTotalText.Weight = 0.053619338406539579;
            this.xrTableCellTotal.Borders = BorderSide.None;
            this.xrTableCellTotal.Dpi = 254f;
            this.xrTableCellTotal.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Bold);
            this.xrTableCellTotal.Name = j.bg(-587308769);
            this.xrTableCellTotal.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrTableCellTotal.StylePriority.UseBorders = false;
            this.xrTableCellTotal.StylePriority.UseFont = false;
            this.xrTableCellTotal.StylePriority.UsePadding = false;
            this.xrTableCellTotal.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotal.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCellTotal.Weight = 0.05361933786960522;
            this.xrTableCellTotalEmpty.Borders = BorderSide.None;
            this.xrTableCellTotalEmpty.Dpi = 254f;
            this.xrTableCellTotalEmpty.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrTableCellTotalEmpty.Name = j.bg(-587324157);
            this.xrTableCellTotalEmpty.StylePriority.UseBorders = false;
            this.xrTableCellTotalEmpty.StylePriority.UseFont = false;
            this.xrTableCellTotalEmpty.Weight = 0.028386704141881575;
            this.xrPanelFooter.CanShrink = true;
            this.xrPanelFooter.Controls.AddRange(new XRControl[] { this.xrTableExtraAmount, this.xrTableDescription });
            this.xrPanelFooter.Dpi = 254f;
            this.xrPanelFooter.LocationFloat = new DevExpress.Utils.PointFloat(0f, 319.6458f);
            this.xrPanelFooter.Name = j.bg(-587308798);
            this.xrPanelFooter.SizeF = new System.Drawing.SizeF(431.3125f, 80f);
            this.xrTableExtraAmount.BorderDashStyle = BorderDashStyle.Dot;
            this.xrTableExtraAmount.Borders = BorderSide.Top;
            this.xrTableExtraAmount.Dpi = 254f;
            this.xrTableExtraAmount.Font = new System.Drawing.Font("Tahoma", 9.75f);
            this.xrTableExtraAmount.LocationFloat = new DevExpress.Utils.PointFloat(0f, 6.103516E-05f);
            this.xrTableExtraAmount.Name = j.bg(-587308685);
            this.xrTableExtraAmount.Rows.AddRange(new XRTableRow[] { this.xrTableRowExtraAmount });
            this.xrTableExtraAmount.SizeF = new System.Drawing.SizeF(431.3125f, 35f);
            this.xrTableExtraAmount.StylePriority.UseBorderDashStyle = false;
            this.xrTableExtraAmount.StylePriority.UseBorders = false;
            this.xrTableExtraAmount.StylePriority.UseFont = false;
            this.xrTableExtraAmount.StylePriority.UseTextAlignment = false;
            this.xrTableExtraAmount.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRowExtraAmount.Cells.AddRange(new XRTableCell[] { this.xrTableCellExtraAmountText, this.xrTableCellExtraAmount, this.xrTableCellExtraAmountEmpty });
            this.xrTableRowExtraAmount.Dpi = 254f;
            this.xrTableRowExtraAmount.Name = j.bg(-587322703);
            this.xrTableRowExtraAmount.Weight = 0.55118110236220451;
            this.xrTableCellExtraAmountText.Borders = BorderSide.None;
            this.xrTableCellExtraAmountText.Dpi = 254f;
            this.xrTableCellExtraAmountText.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrTableCellExtraAmountText.Name = j.bg(-587308701);
            this.xrTableCellExtraAmountText.StylePriority.UseBorders = false;
            this.xrTableCellExtraAmountText.StylePriority.UseFont = false;
            this.xrTableCellExtraAmountText.StylePriority.UseTextAlignment = false;
            this.xrTableCellExtraAmountText.Text = j.bg(-587308706);
            this.xrTableCellExtraAmountText.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCellExtraAmountText.Weight = 0.053698640173594432;
            this.xrTableCellExtraAmount.Borders = BorderSide.None;
            this.xrTableCellExtraAmount.Dpi = 254f;
            this.xrTableCellExtraAmount.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCellExtraAmount.Name = j.bg(-587308623);
            this.xrTableCellExtraAmount.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrTableCellExtraAmount.StylePriority.UseBorders = false;
            this.xrTableCellExtraAmount.StylePriority.UseFont = false;
            this.xrTableCellExtraAmount.StylePriority.UsePadding = false;
            this.xrTableCellExtraAmount.StylePriority.UseTextAlignment = false;
            this.xrTableCellExtraAmount.TextAlignment = TextAlignment.MiddleRight;
            this.xrTableCellExtraAmount.Weight = 0.05369863803975323;
            this.xrTableCellExtraAmountEmpty.Borders = BorderSide.None;
            this.xrTableCellExtraAmountEmpty.Dpi = 254f;
            this.xrTableCellExtraAmountEmpty.Name = j.bg(-587328031);
            this.xrTableCellExtraAmountEmpty.StylePriority.UseBorders = false;
            this.xrTableCellExtraAmountEmpty.Weight = 0.02842869445601166;
            this.xrTableDescription.BorderDashStyle = BorderDashStyle.Dot;
            this.xrTableDescription.Borders = BorderSide.Top;
            this.xrTableDescription.Dpi = 254f;
            this.xrTableDescription.Font = new System.Drawing.Font("Tahoma", 9.75f);
            this.xrTableDescription.LocationFloat = new DevExpress.Utils.PointFloat(0f, 35f);
            this.xrTableDescription.Name = j.bg(-587308634);
            this.xrTableDescription.Rows.AddRange(new XRTableRow[] { this.xrTableRowDescription });
            this.xrTableDescription.SizeF = new System.Drawing.SizeF(430f, 40.00012f);
            this.xrTableDescription.StylePriority.UseBorderDashStyle = false;
            this.xrTableDescription.StylePriority.UseBorders = false;
            this.xrTableDescription.StylePriority.UseFont = false;
            this.xrTableDescription.StylePriority.UseTextAlignment = false;
            this.xrTableDescription.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRowDescription.Cells.AddRange(new XRTableCell[] { this.xrTableCellDescription });
            this.xrTableRowDescription.Dpi = 254f;
            this.xrTableRowDescription.Name = j.bg(-587322510);
            this.xrTableRowDescription.Weight = 0.6299212598425195;
            this.xrTableCellDescription.Borders = BorderSide.Bottom;
            this.xrTableCellDescription.Dpi = 254f;
            this.xrTableCellDescription.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Bold);
            this.xrTableCellDescription.Multiline = true;
            this.xrTableCellDescription.Name = j.bg(-587308651);
            this.xrTableCellDescription.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrTableCellDescription.StylePriority.UseBorders = false;
            this.xrTableCellDescription.StylePriority.UseFont = false;
            this.xrTableCellDescription.StylePriority.UsePadding = false;
            this.xrTableCellDescription.StylePriority.UseTextAlignment = false;
            this.xrTableCellDescription.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellDescription.Weight = 0.13582597266935932;
            this.subBandBankInfo.Controls.AddRange(new XRControl[] { this.xrSubReport_BankInfo });
            this.subBandBankInfo.Dpi = 254f;
            this.subBandBankInfo.HeightF = 40f;
            this.subBandBankInfo.Name = j.bg(-587308647);
            this.xrSubReport_BankInfo.CanShrink = true;
            this.xrSubReport_BankInfo.Dpi = 254f;
            this.xrSubReport_BankInfo.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            this.xrSubReport_BankInfo.Name = j.bg(-587308658);
            this.xrSubReport_BankInfo.SizeF = new System.Drawing.SizeF(430f, 40f);
            this.subBandDaatguulagch.Controls.AddRange(new XRControl[] { this.xrDaatguulagch });
            this.subBandDaatguulagch.Dpi = 254f;
            this.subBandDaatguulagch.HeightF = 40f;
            this.subBandDaatguulagch.Name = j.bg(-587308549);
            this.xrDaatguulagch.CanShrink = true;
            this.xrDaatguulagch.Dpi = 254f;
            this.xrDaatguulagch.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            this.xrDaatguulagch.Name = j.bg(-587308568);
            this.xrDaatguulagch.SizeF = new System.Drawing.SizeF(430f, 40f);
            this.subBandHungulultCart.Controls.AddRange(new XRControl[] { this.xrHungulultCart });
            this.subBandHungulultCart.Dpi = 254f;
            this.subBandHungulultCart.HeightF = 40f;
            this.subBandHungulultCart.Name = j.bg(-587308607);
            this.xrHungulultCart.CanShrink = true;
            this.xrHungulultCart.Dpi = 254f;
            this.xrHungulultCart.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            this.xrHungulultCart.Name = j.bg(-587309002);
            this.xrHungulultCart.SizeF = new System.Drawing.SizeF(430f, 40f);
            this.subBandNote.Controls.AddRange(new XRControl[] { this.xrLabelNote });
            this.subBandNote.Dpi = 254f;
            this.subBandNote.HeightF = 36.75f;
            this.subBandNote.Name = j.bg(-587309010);
            this.xrLabelNote.Dpi = 254f;
            this.xrLabelNote.Font = new System.Drawing.Font("Tahoma", 7f);
            this.xrLabelNote.LocationFloat = new DevExpress.Utils.PointFloat(0f, 5f);
            this.xrLabelNote.Multiline = true;
            this.xrLabelNote.Name = j.bg(-587268767);
            this.xrLabelNote.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabelNote.SizeF = new System.Drawing.SizeF(430f, 31.75f);
            this.xrLabelNote.StylePriority.UseFont = false;
            this.xrLabelNote.StylePriority.UseTextAlignment = false;
            this.xrLabelNote.Text = j.bg(-587309025);
            this.xrLabelNote.TextAlignment = TextAlignment.MiddleCenter;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.ReportHeader });
            this.Dpi = 254f;
            base.Margins = new System.Drawing.Printing.Margins(37, 37, 20, 78);
            base.PageHeight = 0xcba;
            base.PageWidth = 0x1fc;
            base.PaperKind = PaperKind.Custom;
            base.PaperName = j.bg(-587324174);
            base.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            base.RequestParameters = false;
            base.ShowPreviewMarginLines = false;
            base.ShowPrintMarginsWarning = false;
            base.ShowPrintStatusDialog = false;
            base.SnapGridSize = 31.75f;
            base.SnapToGrid = false;
            base.Version = j.bg(-587324207);
            base.BeforePrint += new PrintEventHandler(this.repTalon56mm_BeforePrint);
            ((ISupportInitialize) this.xrTableTotal).EndInit();
            ((ISupportInitialize) this.xrTableExtraAmount).EndInit();
            ((ISupportInitialize) this.xrTableDescription).EndInit();
            ((ISupportInitialize) this).EndInit();
        }
    }
}
