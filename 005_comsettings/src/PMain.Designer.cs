using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Net.Http;

using System.Windows.Forms;
using PluginInterface;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using EMD_Staffs;

namespace com_settings
{
    public partial class PMain : PluginInterface.FormPlugin
    {

        bool wasEbarimtToTaxpayer;
        bool isChanged1;
        bool isChanged2;
        bool isChanged3;
        bool isChanged4;
        bool wasLender;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtPosName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lkPosCategory;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtRegisterNo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnBrowseArchive;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        public DevExpress.XtraEditors.CheckEdit chIsSupplier;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtPosPhone;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.CheckEdit chkNoHasahStrict;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LookUpEdit lkActiveWarehouse;
        private DevExpress.XtraEditors.CheckEdit chkEnableVAT;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.CheckEdit chkSamePrice;
        private DevExpress.XtraEditors.LookUpEdit lkWarehouse;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit chkCalcCost;
        private DevExpress.XtraEditors.CheckEdit chkCalcMinus;
        private DevExpress.XtraEditors.CheckEdit chkHasZenrito;
        private DevExpress.XtraEditors.CheckEdit chkVATPayer;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPosDisplayName;
        private DevExpress.XtraEditors.CheckEdit chkRequirePartner;
        private DevExpress.XtraEditors.CheckEdit chkAutoLoadBalance;
        private DevExpress.XtraEditors.CheckEdit chkZenritoCanEditDigital;
        private DevExpress.XtraEditors.CalcEdit calcNdSendInterval;
        private DevExpress.XtraEditors.CheckEdit chkShowReclamPanel;
        private DevExpress.XtraEditors.TextEdit txtFileArchiveFolder;
        private DevExpress.XtraEditors.CalcEdit calcUpdateInterval;
        private DevExpress.XtraEditors.CheckEdit chkLogUserAction;
        private DevExpress.XtraEditors.CheckEdit chkUseSalePriceUnit;
        private DevExpress.XtraEditors.CalcEdit calcBackupInterval;
        private DevExpress.XtraEditors.CalcEdit calcSyncMinutes;
        private DevExpress.XtraEditors.CalcEdit calcSyncHours;
        private DevExpress.XtraEditors.CheckEdit chkRefreshHomeAuto;
        private DevExpress.XtraEditors.SimpleButton btnSaveSettings;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckEdit chkNoEbarimtEndOfDay;
        private DevExpress.XtraEditors.CheckEdit chkEMDApproved;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtPosApi3Url;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LookUpEdit lkWarehouseAccount2;
        private DevExpress.XtraEditors.LookUpEdit lkWarehouseAccount;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.MemoEdit memoPosAddress;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private System.Windows.Forms.GroupBox groupBox6;
        public DevExpress.XtraEditors.CheckEdit chIsSuppBaraaTatna;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit txtPosEmail;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LookUpEdit lkDistrict;
        private DevExpress.XtraEditors.LookUpEdit lkCity;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LookUpEdit lkLogoPrint;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
        private DevExpress.XtraEditors.CheckEdit chkRefNoPrint;
        private System.Windows.Forms.GroupBox groupBox7;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private System.Windows.Forms.GroupBox groupBox8;
        private DevExpress.XtraEditors.CheckEdit chkEPosConnected;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit txtEPosReaderId;
        private DevExpress.XtraEditors.SimpleButton simpleButton15;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.SimpleButton simpleButton17;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.MemoEdit memoEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit txtArchiveDbName;
        private PluginInterface._dateEdit dtArchiveStart;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private System.Windows.Forms.GroupBox groupBox9;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.SimpleButton simpleButton19;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        public DevExpress.XtraEditors.CheckEdit chIsLender;
        private DevExpress.XtraEditors.SimpleButton simpleButton20;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraEditors.SimpleButton simpleButton21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.SimpleButton simpleButton24;
        private DevExpress.XtraEditors.SimpleButton simpleButton25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraEditors.SimpleButton simpleButton26;
        private DevExpress.XtraEditors.CheckEdit chkDayReport;
        private DevExpress.XtraEditors.CheckEdit chkEbarimtToTaxpayer;
        private DevExpress.XtraEditors.CheckEdit chkPosPrintPaper1;
        private DevExpress.XtraEditors.CheckEdit chkPosLogo;
        private DevExpress.XtraEditors.CheckEdit chkPosPrintPaper2;
        private System.Windows.Forms.Label label7;
        public DevExpress.XtraEditors.CalcEdit tbAI_Invoice_Limit_Count;
        public PMain()
        {
            InitializeComponent();
            btnSave.Image = (Image)_static.rm.GetObject(q.bz(766537281));
            btnSaveSettings.Image = (Image)_static.rm.GetObject(q.bz(766537281));
            btnReload.Image = (Image)_static.rm.GetObject(q.bz(766534349));
            chkEPosConnected.EditValueChanging += chkEPosConnected_EditValueChanging;
        }
        System.Data.DataSet ds = new System.Data.DataSet();
        int POSID = -1;
        string tblWarehouse = q.bz(766534808);
        string tblSettings = q.bz(766522451);
        string tblAccount = q.bz(766522494);
        string tblName4 = q.bz(766522474);
        string tblCity = q.bz(766522390);
        string tblDistrict = q.bz(766522425);
        string tblName7 = q.bz(766531334);
        string tblName8 = q.bz(766522846);
        string tblName9 = q.bz(766522828);
        string strValue1 = string.Empty;
        string tblName10 = q.bz(766522869);
        string strValue2 = string.Empty;
        string tblName11 = q.bz(766522776);
        string tblName12 = q.bz(766522760);
        System.Data.DataTable dtTemp = new System.Data.DataTable();
        int currentId = -1;
        int currentIndex = -1;
        string tblName13 = q.bz(766522806);
        string tblName14 = q.bz(766522790);
        string tblName15 = q.bz(766522702);
        private void PMain_Load(object sender, EventArgs e)
        {


            base.SetPermissionVars(q.bz(766522747));
            DBRes.Fill(ds, q.bz(766522726), q.bz(766522659));
            lkPosCategory.Properties.DataSource = ds.Tables[q.bz(766522659)];
            DBRes.Fill(ds, q.bz(766523089), tblAccount);
            lkWarehouseAccount.Properties.DataSource = ds.Tables[tblAccount];
            FillLookups();
            DBRes.Fill(ds, q.bz(766522938), tblWarehouse);
            lkWarehouse.Properties.DataSource = ds.Tables[tblWarehouse];
            lkActiveWarehouse.Properties.DataSource = ds.Tables[tblWarehouse];
            System.Data.DataRow[] warehouseRows = ds.Tables[tblWarehouse].Select(q.bz(766523150) + DefaultSettings.active_warehouse_id.ToString());
            if (warehouseRows.Length > 0)
            {
                lkWarehouse.EditValue = DefaultSettings.active_warehouse_id;
                lkActiveWarehouse.EditValue = DefaultSettings.active_warehouse_id;
                if (!NULL.Contains(warehouseRows[0][q.bz(766523140)])) lkWarehouseAccount.EditValue = warehouseRows[0][q.bz(766523140)];
                if (!NULL.Contains(warehouseRows[0][q.bz(766523181)])) lkWarehouseAccount2.EditValue = warehouseRows[0][q.bz(766523181)];
            }
            txtPosApi3Url.EditValue = DefaultSettings.posapi3_URL_base;
            DBRes.Fill(ds, q.bz(766521554), q.bz(766534703));
            if (ds.Tables[q.bz(766534703)].Rows.Count > 0)
            {
                POSID = Convert.ToInt32(ds.Tables[q.bz(766534703)].Rows[0][q.bz(766533679)]);
                txtPosName.EditValue = ds.Tables[q.bz(766534703)].Rows[0][q.bz(766535118)];
                memoPosAddress.EditValue = ds.Tables[q.bz(766534703)].Rows[0][q.bz(766521572)];
                txtPosPhone.EditValue = ds.Tables[q.bz(766534703)].Rows[0][q.bz(766521494)];
                txtRegisterNo.EditValue = ds.Tables[q.bz(766534703)].Rows[0][q.bz(766521482)];
                lkPosCategory.EditValue = ds.Tables[q.bz(766534703)].Rows[0][q.bz(766521530)];
                txtPosEmail.EditValue = ds.Tables[q.bz(766534703)].Rows[0][q.bz(766521515)];
            }
            DBRes.Fill(ds, q.bz(766521505), tblCity);
            DBRes.Fill(ds, q.bz(766522075), tblDistrict);
            lkCity.Properties.DataSource = ds.Tables[tblCity];

            chkCalcCost.Checked = DefaultSettings.IsCalcCost;
            calcBackupInterval.Value = DefaultSettings.backup_interval;
            chkCalcMinus.Checked = DefaultSettings.IsCalcMinus;

            if (DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.v_3)
            {
                if (DefaultSettings.district_code.Length > 3)
                    lkCity.EditValue = DefaultSettings.district_code.Substring(0, 2);
                else
                    lkCity.EditValue = DefaultSettings.district_code;
            }
            if (DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.v_30 && DefaultSettings.district_code.Length > 3)
            {
                lkCity.EditValue = DefaultSettings.district_code.Substring(0, 2);
                if (ds.Tables[tblDistrict].Select(q.bz(766524641) + lkCity.EditValue.ToString() + q.bz(766524548) + DefaultSettings.district_code.Substring(2, 2) + q.bz(766532010)).Length > 0)
                    lkDistrict.EditValue = DefaultSettings.district_code.Substring(2, 2);
            }

            chkEnableVAT.Checked = DefaultSettings.is_enable_VAT;
            chkHasZenrito.Checked = DefaultSettings.HasZenrito;
            chkVATPayer.Checked = DefaultSettings.is_VAT_tulugch;
            chkNoHasahStrict.Checked = DefaultSettings.is_no_hasah_strict;
            calcSyncHours.Value = Math.Floor(Convert.ToDecimal(DefaultSettings.auto_sync_VAT_time / 60));
            calcSyncMinutes.Value = DefaultSettings.auto_sync_VAT_time % 60;

            cmbPosDisplayName.Text = DefaultSettings.pos_display_name;
            chkRequirePartner.Checked = DefaultSettings.IsRequirePartnerOnZeeleer;
            chkSamePrice.Checked = DefaultSettings.IsSamePriceChecked;
            chkAutoLoadBalance.Checked = DefaultSettings.IsAutoLoadUldegdel;
            chkEPosConnected.Checked = DefaultSettings.IsEPosConnected;
            txtEPosReaderId.Text = DefaultSettings.epos_reader_id;
            chkZenritoCanEditDigital.Checked = DefaultSettings.IsZenritoBarigchCanEditTsahim;

            calcNdSendInterval.EditValue = (object)DefaultSettings.nd_send_interval;
            chkShowReclamPanel.EditValue = (Boolean)DefaultSettings.is_show_reclampanel;

            calcUpdateInterval.EditValue = (object)DefaultSettings.update_interval;
            chkLogUserAction.Checked = DefaultSettings.is_log_user_action;

            txtFileArchiveFolder.EditValue = DefaultSettings.FileArchive_Folder;

            DBRes.Fill(ds, q.bz(766524595), q.bz(766524534));
            if (ds.Tables[q.bz(766524534)].Rows.Count > 0 && !NULL.Contains(ds.Tables[q.bz(766524534)].Rows[0][q.bz(766524521)]) && Convert.ToInt32(ds.Tables[q.bz(766524534)].Rows[0][q.bz(766524521)]) > 0)
            {
                txtFileArchiveFolder.Properties.ReadOnly = true;
                btnBrowseArchive.Enabled = false;
            }
            else
            {
                txtFileArchiveFolder.Properties.ReadOnly = false;
                btnBrowseArchive.Enabled = true;
            }
            chkUseSalePriceUnit.Checked = DefaultSettings.is_use_sale_price_unit;
            chkRefreshHomeAuto.Checked = DefaultSettings.is_refresh_home_auto;
            DBRes.Fill(ds, q.bz(766524446), tblSettings);
            if (ds.Tables[tblSettings].Rows.Count > 0)
            {
                System.Data.DataRow settingsRow = ds.Tables[tblSettings].Rows[0];
                if (!NULL.Contains(settingsRow[q.bz(766524468)])) chkRefNoPrint.Checked = Convert.ToBoolean(settingsRow[q.bz(766524468)]);
                if (!NULL.Contains(settingsRow[q.bz(766524887)])) chIsSupplier.Checked = Convert.ToBoolean(settingsRow[q.bz(766524887)]);
                if (!NULL.Contains(settingsRow[q.bz(766524927)])) chkNoEbarimtEndOfDay.Checked = Convert.ToBoolean(settingsRow[q.bz(766524927)]);
                if (!NULL.Contains(settingsRow[q.bz(766524898)])) lkLogoPrint.EditValue = settingsRow[q.bz(766524898)];
                if (!NULL.Contains(settingsRow[q.bz(766524817)])) chkEbarimtToTaxpayer.Checked = Convert.ToBoolean(settingsRow[q.bz(766524817)]);
                wasEbarimtToTaxpayer = chkEbarimtToTaxpayer.Checked;
                if (!NULL.Contains(settingsRow[q.bz(766524846)])) chkDayReport.Checked = Convert.ToBoolean(settingsRow[q.bz(766524846)]);
                if (!NULL.Contains(settingsRow[q.bz(766524753)])) chkPosPrintPaper1.Checked = Convert.ToBoolean(settingsRow[q.bz(766524753)]);
                if (!NULL.Contains(settingsRow[q.bz(766524788)])) chkPosLogo.Checked = Convert.ToBoolean(settingsRow[q.bz(766524788)]);


                if (!NULL.Contains(settingsRow[q.bz(766524694)])) chkPosPrintPaper2.Checked = Convert.ToBoolean(settingsRow[q.bz(766524694)]);
                if (!NULL.Contains(settingsRow[q.bz(766524723)])) tbAI_Invoice_Limit_Count.EditValue = Convert.ToInt32(settingsRow[q.bz(766524723)]);
                chkCS_CheckedChanged(null, null);
            }
            chkEMDApproved.Checked = EMD_Staffs.Actions.is_EMDJOR100_approved;
            if ((txtRegisterNo.Text.Trim().Length >= 7) && txtRegisterNo.Text.Trim() != q.bz(766525140) && txtRegisterNo.Text.Trim() != q.bz(766525126) && txtRegisterNo.Text.Trim() != q.bz(766525176) && txtRegisterNo.Text.Trim() != q.bz(766525162))
            {
                DBRes.Fill(ds, q.bz(766525084), q.bz(766534703));
                if (ds.Tables[q.bz(766534703)].Rows.Count > 0)
                    if (!NULL.Contains(ds.Tables[q.bz(766534703)].Rows[0][0]) && Convert.ToInt32(ds.Tables[q.bz(766534703)].Rows[0][0]) > 1)
                        txtRegisterNo.Properties.ReadOnly = true;
            }

            LoadEPosSettings();
            LoadGridData();
            LoadExtraData();

            dtArchiveStart.EditValue = new DateTime(DateTime.Now.Year, 1, 1);
            txtArchiveDbName.EditValue = base.Conn.Database + q.bz(766525325) + (DateTime.Now.Year - 2000).ToString();
            LoadArchiveList();
            btnSave.Enabled = base.isEditable;

        }
        private void chkEPosConnected_EditValueChanging(object sender, EventArgs e)
        {
            LoadSettingsTable();
            if (!NULL.Contains(ds.Tables[tblSettings].Rows[0][q.bz(766525313)]))
                chIsLender.Checked = Convert.ToBoolean(ds.Tables[tblSettings].Rows[0][q.bz(766525313)]);

            chIsLender_CheckedChanged(null, null);
            wasLender = chIsLender.Checked;
            if (chIsLender.Checked)
            {
                LoadLenderList();
                LoadLenderAccounts();
            }
            isLoading = false;
        }



        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            gridView1.PostEditor();
            if ((object[])resultList != null) resultList = new object[] { -1, IsDBChanged };
        }
    }
}
