/*
 * Hosts a loan view that either shows an existing loan or lets the user start a new loan request.
 * Callers set the public fields, call Prepare to fill the shared DataSet ds through FormPlugin
 * web-API queries, and then call SetLendStaffs to copy what was loaded into the grid and the
 * read-only editors. When lend_id is -1, Prepare loads the seller's agreement rows instead, and
 * the create button opens a modal FRequestLend. If that dialog returns a lend id, the control
 * adopts it, reloads and redraws itself, and raises onLendCreated.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.Data;
using PluginInterface;

namespace tL77
{
    public class UCManageLend : UserControl
    {
        /// <summary>
        /// Used by the three loaders below; Prepare builds its own FormPlugin for the database
        /// lookup.
        /// </summary>
        FormPlugin objFormPlugin = new FormPlugin();
        /// <summary>
        /// Holds every loaded table under the names below, so later calls can test whether a table
        /// is already present instead of querying again.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// -1 means no loan yet: Prepare, ManageLendStaffs and the create flow all branch on
        /// lend_id &gt; -1.
        /// </summary>
        public int lend_id = -1;
        public decimal lend_amount_on_request = 0;
        public int order_id_from_outside = -1;
        public string db_server_name_buyer = string.Empty;
        public string db_name_buyer = string.Empty;
        public string regno_seller = string.Empty;
        /// <summary>
        /// Prepare only ever sets this to true when agreement rows exist; it never clears it.
        /// </summary>
        public bool is_seller_has_lend_geree = false;
        public int partner_id_seller = -1;
        public string regno_buyer = string.Empty;
        public bool is_db_online_buyer = true;
        string status_name = string.Empty;
        int asset_id = -1;
        int order_id = -1;
        /// <summary>
        /// Read by Prepare to enable the create button and passed on to the request dialog.
        /// </summary>
        public bool isEditable = false;
        /// <summary>
        /// Set once a loan is created through the dialog, so the host can tell that data changed.
        /// </summary>
        public bool IsDBChanged = false;

        string tbl_lend = "tbl_lend";
        string tbl_lend_staff = "tbl_lend_staff";
        string tbl_regno_agreement = "tbl_regno_agreement";

        public UCManageLend()
        {
            InitializeComponent();
            // This is a static DevExpress setting, so it applies to every data controller in the
            // process, not just this grid.
            CurrencyDataController.DisableThreadingProblemsDetection = true;
        }

        /// <summary>
        /// Raised only after the request dialog returns a new lend id and this control has
        /// reloaded.
        /// </summary>
        public event UCRequestLend.TOnLendCreated onLendCreated;

        public void Prepare()
        { 
            btCreateLend.Enabled = isEditable;

            // The buyer's server name is resolved only when a buyer database is named and marked
            // online; otherwise db_server_name_buyer keeps whatever the caller set.
            if (db_name_buyer != string.Empty && is_db_online_buyer)
            {
                FormPlugin objFP = new FormPlugin();
                objFP.webapi_add_sql_param("@db_name", db_name_buyer, 50).value = db_name_buyer;
                FormPlugin.Common_Output outp = objFP.webapi_dbres_fill_full(ds, "SELECT e.*, db.db_server_name, p.person_name, p.person_ids FROM tbl_database AS db JOIN tbl_employee AS e ON db.db_manager_regno = e.employee_regno JOIN tbl_person AS p ON e.person_id = p.person_id WHERE db.db_name = @db_name AND db.is_erased = 0 AND e.is_erased = 0 AND p.is_erased = 0", false, "default", "tbl_database", "database info");
                // A failed lookup returns before any loan data is loaded, so the editors and grid
                // stay empty.
                if (!outp.is_succeeded)
                {
                    FormPlugin.SetOrShowErrMsg(outp.msg);
                    return;
                }

                // Rejects three cases: no row, a server name found in FormPlugin.NULL, or one that
                // is blank after trimming. An error is shown and loan loading is skipped.
                if (ds.Tables["tbl_database"].Rows.Count == 0 || (ds.Tables["tbl_database"].Rows.Count > 0 && FormPlugin.NULL.Contains(ds.Tables["tbl_database"].Rows[0]["db_server_name"]) || ds.Tables["tbl_database"].Rows[0]["db_server_name"].ToString().Trim() == string.Empty))
                {
                    FormPlugin.SetOrShowErrMsg("(" + db_name_buyer + ") 거래처의 지사정보 내역에서 디비 서버명의 값을 찾을 수 없습니다. ");
                    return;
                }

                db_server_name_buyer = ds.Tables["tbl_database"].Rows[0]["db_server_name"].ToString().Trim();
            }

            if (lend_id > -1)
            {
                // Passes true so the grid is not bound yet; SetLendStaffs does the binding later.
                LoadLendInfo();
                LoadLendStaffsInfo(true);
            }
            else
            {
                LoadSellerLendGeree();
                // The table lookup returns null when the fill never created the table, so a failed
                // query leaves the flag unchanged.
                if (ds.Tables[tbl_regno_agreement] != null && ds.Tables[tbl_regno_agreement].Rows.Count > 0)
                    is_seller_has_lend_geree = true;
            }
        }

        void LoadLendInfo()
        {
            objFormPlugin.webapi_add_sql_param("@lend_id", lend_id, 0).value = lend_id;
            FormPlugin.Common_Output outp = objFormPlugin.webapi_dbres_fill_full(ds, "SELECT le.*, person_name FROM dbo.tbl_lend AS le JOIN dbo.tbl_person AS p ON le.person_id=p.person_id WHERE is_erased=0 AND lend_id=@lend_id", true, "default", tbl_lend, "SELECT * FROM dbo.tbl_lend_step WHERE is_erased=0 AND lend_id=@lend_id");
            if (!outp.is_succeeded)
            {
                if (outp.msg != string.Empty)
                    FormPlugin.SetOrShowErrMsg(outp.msg);
                return;
            }

            // An empty result keeps the previous regno and id fields and shows the missing-loan
            // message.
            if(ds.Tables[tbl_lend].Rows.Count == 0)
            {
                FormPlugin.SetOrShowErrMsg(lend_id.ToString() + " 대출번호에서 내역을 찾을 수 없습니다.");
                return;
            }

            DataRow dr = ds.Tables[tbl_lend].Rows[0];
            status_name = dr["status_name"].ToString();
            regno_buyer = dr["regno_buyer"].ToString();
            regno_seller = dr["regno_seller"].ToString();
            // Convert.ToInt32 throws on DBNull, so these three columns must be filled for any
            // loaded loan.
            asset_id = Convert.ToInt32(dr["asset_id"]);
            order_id = Convert.ToInt32(dr["order_id"]);
            partner_id_seller = Convert.ToInt32(dr["partner_id_seller"]);

        }

        void LoadLendStaffsInfo(bool is_in_loading)
        {
            objFormPlugin.webapi_add_sql_param("@lend_id", lend_id, 0).value = lend_id;
            FormPlugin.Common_Output outp = objFormPlugin.webapi_dbres_fill_full(ds, "SELECT * FROM dbo.tbl_lend_staff WHERE is_erased=0 AND lend_id=@lend_id", true, "default", tbl_lend_staff, "dbo.usp_lend_get_lend_staffs_info @lend_id");
            if (!outp.is_succeeded)
            {
                if (outp.msg != string.Empty)
                    FormPlugin.SetOrShowErrMsg(outp.msg);
                return;
            }

            // During loading the grid is left unbound; ManageLendStaffs binds it after the data is
            // ready.
            if (!is_in_loading)
                dgLend.DataSource = ds.Tables[tbl_lend_staff];
        }

        void LoadSellerLendGeree()
        {
            objFormPlugin.webapi_add_sql_param("@regno_seller", regno_seller, 50).value = regno_seller;
            FormPlugin.Common_Output outp = objFormPlugin.webapi_dbres_fill_full(ds, "SELECT * FROM dbo.tbl_regno_agreement WHERE is_erased=0 AND regno_seller=@regno_seller", false, "default", tbl_regno_agreement, regno_seller + " agreement");
            if (!outp.is_succeeded)
            {
                if (outp.msg != string.Empty)
                    FormPlugin.SetOrShowErrMsg(outp.msg);
                return;
            }
        }

        public void SetLendStaffs(bool is_in_loading)
        {
            // Public entry point for the host; call it after Prepare so the tables it reads exist.
            ManageLendStaffs(is_in_loading);
        }

        void ManageLendStaffs(bool is_in_loading)
        {

            // Stops before the terms are read unless LoadLendInfo has found a row in tbl_lend.
            if (lend_id > -1)
            {
                // An existing loan shows the detail panel, hides the create button and shrinks the
                // top bar it sat in.
                panel1.Visible = true;
                btCreateLend.Visible = false;
                pnTop.Height = 20;

                // Loads the staff table only when it is not in ds yet, so the loading screen is
                // skipped when Prepare or the create flow already filled it.
                if (!is_in_loading && ds.Tables.IndexOf(tbl_lend_staff) < 0)
                    FormPlugin.ShowLoading(LoadLendStaffsInfoInNewThread);

                dgLend.DataSource = ds.Tables[tbl_lend_staff];
                if (ds.Tables[tbl_lend] == null || ds.Tables[tbl_lend].Rows.Count == 0)
                    return;
                DataRow dr = ds.Tables[tbl_lend].Rows[0];
                txLendNum.EditValue = dr["lend_num"];
                txLendRegno.EditValue = dr["regno"];
                txLendMinDay.EditValue = dr["lend_min_day"];
                // A value that FormPlugin.NULL contains is skipped, so the calc editor keeps its
                // earlier value instead of being reset.
                if(!FormPlugin.NULL.Contains(dr["lend_max_day"]))
                    calcLendMaxDay.Value = Convert.ToDecimal(dr["lend_max_day"]);

                if (!FormPlugin.NULL.Contains(dr["loan_rate_year"]))
                    calcLoanRateYear.Value = Convert.ToDecimal(dr["loan_rate_year"]);

                if (!FormPlugin.NULL.Contains(dr["defer_fee_per_day"]))
                    calcDefer_fee_per_day.Value = Convert.ToDecimal(dr["defer_fee_per_day"]);
                
                txLendDate.EditValue = dr["lend_date"];
                txDueDate.EditValue = dr["due_date"];
                txMargin.EditValue = dr["lend_property_margin"];
                return;
            }

            // With no loan, only the top bar with the create button stays visible.
            panel1.Visible = false;
        }

        /// <summary>
        /// Copies the buyer, seller and order context into the request dialog's control, then shows
        /// it modally.
        /// </summary>
        void btCreateLend_Click(object sender, EventArgs e)
        {
            FRequestLend ff = new FRequestLend();
            ff.ucLanrorioLendRequest.db_name_buyer = this.db_name_buyer;
            ff.ucLanrorioLendRequest.regno_buyer = this.regno_buyer;
            ff.ucLanrorioLendRequest.is_db_online_buyer = this.is_db_online_buyer;
            ff.ucLanrorioLendRequest.partner_id_seller = this.partner_id_seller;
            ff.ucLanrorioLendRequest.order_id_from_outside = this.order_id_from_outside;

            ff.ucLanrorioLendRequest.lend_amount_from_outside = lend_amount_on_request;
            ff.ucLanrorioLendRequest.isEditable = this.isEditable;
            FormPlugin.ShowLoading(new FLoadingForm.TheProcess(delegate () {
                ff.Visible = false;
            }));

            ff.ucLanrorioLendRequest.lend_amount_from_outside = lend_amount_on_request;
            ff.ucLanrorioLendRequest.btCreateLend.Visible = true;
            ff.ucLanrorioLendRequest.lbLabel.Text = "신규 대출요청서를 작성하세요";
            ff.ShowDialog();
            // The dialog reports a created loan through lend_id; -1 means nothing was created and
            // this control is left unchanged.
            if (ff.lend_id > -1)
            {
                IsDBChanged = true;
                lend_id = ff.lend_id;
                LoadLendInfo();
                // Passes false to bind the grid directly. SetLendStaffs then finds the staff table
                // already present, so it skips a second load and only fills the editors.
                LoadLendStaffsInfo(false);
                SetLendStaffs(false);
                if (onLendCreated != null)
                    onLendCreated();
            }

            // A form shown with ShowDialog is hidden rather than disposed on close, so it is
            // released here.
            ff.Dispose();
        }

        /// <summary>
        /// Parameterless wrapper so the staff load fits the delegate that ShowLoading takes; it
        /// passes true so the grid is bound afterwards by ManageLendStaffs.
        /// </summary>
        private void LoadLendStaffsInfoInNewThread()
        {
            LoadLendStaffsInfo(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgLend = new DevExpress.XtraGrid.GridControl();
            this.viewLend = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BncLend = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BncRegno = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BncRole = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.pnMid = new System.Windows.Forms.Panel();
            this.txLendNum = new DevExpress.XtraEditors.TextEdit();
            this.txLendRegno = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.txLendMinDay = new DevExpress.XtraEditors.TextEdit();
            this.label20 = new DevExpress.XtraEditors.LabelControl();
            this.txLendDate = new DevExpress.XtraEditors.TextEdit();
            this.label21 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label19 = new DevExpress.XtraEditors.LabelControl();
            this.txDueDate = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.calcLendMaxDay = new DevExpress.XtraEditors.CalcEdit();
            this.calcLoanRateYear = new DevExpress.XtraEditors.CalcEdit();
            this.txMargin = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.calcDefer_fee_per_day = new DevExpress.XtraEditors.CalcEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.pnTop = new System.Windows.Forms.Panel();
            this.btCreateLend = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgLend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLend)).BeginInit();
            this.pnMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLendNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLendRegno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLendMinDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLendDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcLendMaxDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcLoanRateYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcDefer_fee_per_day.Properties)).BeginInit();
            this.pnTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgLend
            // 
            this.dgLend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLend.Location = new System.Drawing.Point(406, 0);
            this.dgLend.MainView = this.viewLend;
            this.dgLend.Name = "dgLend";
            this.dgLend.Size = new System.Drawing.Size(490, 286);
            this.dgLend.TabIndex = 243;
            this.dgLend.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLend});
            // 
            // viewLend
            // 
            this.viewLend.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2});
            this.viewLend.ColumnPanelRowHeight = 35;
            this.viewLend.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.BncLend,
            this.BncRegno,
            this.BncRole,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4});
            this.viewLend.GridControl = this.dgLend;
            this.viewLend.Name = "viewLend";
            this.viewLend.OptionsBehavior.Editable = false;
            this.viewLend.OptionsPrint.AutoWidth = false;
            this.viewLend.OptionsSelection.MultiSelect = true;
            this.viewLend.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.viewLend.OptionsView.ColumnAutoWidth = false;
            this.viewLend.OptionsView.RowAutoHeight = true;
            this.viewLend.OptionsView.ShowFooter = true;
            this.viewLend.OptionsView.ShowGroupPanel = false;
            this.viewLend.OptionsView.ShowIndicator = false;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("굴림체", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand1.AppearanceHeader.Options.UseFont = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "대출 & 담보";
            this.gridBand1.Columns.Add(this.BncLend);
            this.gridBand1.Columns.Add(this.BncRegno);
            this.gridBand1.Columns.Add(this.BncRole);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 310;
            // 
            // BncLend
            // 
            this.BncLend.AppearanceHeader.Options.UseTextOptions = true;
            this.BncLend.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BncLend.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BncLend.Caption = "Loan_Grand_Total";
            this.BncLend.DisplayFormat.FormatString = "n0";
            this.BncLend.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BncLend.FieldName = "Sum_bzprice_cash_claim";
            this.BncLend.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.BncLend.Name = "BncLend";
            this.BncLend.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Sum_bzprice_cash_claim", "{0:n0}")});
            this.BncLend.Visible = true;
            this.BncLend.Width = 110;
            // 
            // BncRegno
            // 
            this.BncRegno.AppearanceHeader.Options.UseTextOptions = true;
            this.BncRegno.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BncRegno.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BncRegno.Caption = "Lend_Rate";
            this.BncRegno.FieldName = "Max_contract_down";
            this.BncRegno.Name = "BncRegno";
            this.BncRegno.Visible = true;
            this.BncRegno.Width = 100;
            // 
            // BncRole
            // 
            this.BncRole.AppearanceHeader.Options.UseTextOptions = true;
            this.BncRole.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BncRole.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BncRole.Caption = "Max_Price";
            this.BncRole.FieldName = "Real_additional_price";
            this.BncRole.Name = "BncRole";
            this.BncRole.Visible = true;
            this.BncRole.Width = 100;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "잔고";
            this.gridBand2.Columns.Add(this.gridColumn1);
            this.gridBand2.Columns.Add(this.gridColumn3);
            this.gridBand2.Columns.Add(this.gridColumn4);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 300;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "단가";
            this.gridColumn1.FieldName = "clear_price";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "합계금(동)";
            this.gridColumn3.FieldName = "pretax_this_price";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "합계금(천동)";
            this.gridColumn4.FieldName = "contract_down_this_price";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.Width = 100;
            // 
            // pnMid
            // 
            this.pnMid.Controls.Add(this.txLendNum);
            this.pnMid.Controls.Add(this.txLendRegno);
            this.pnMid.Controls.Add(this.label1);
            this.pnMid.Controls.Add(this.label8);
            this.pnMid.Controls.Add(this.label11);
            this.pnMid.Controls.Add(this.label12);
            this.pnMid.Controls.Add(this.txLendMinDay);
            this.pnMid.Controls.Add(this.label20);
            this.pnMid.Controls.Add(this.txLendDate);
            this.pnMid.Controls.Add(this.label21);
            this.pnMid.Controls.Add(this.label10);
            this.pnMid.Controls.Add(this.label19);
            this.pnMid.Controls.Add(this.txDueDate);
            this.pnMid.Controls.Add(this.label9);
            this.pnMid.Controls.Add(this.calcLendMaxDay);
            this.pnMid.Controls.Add(this.calcLoanRateYear);
            this.pnMid.Controls.Add(this.txMargin);
            this.pnMid.Controls.Add(this.label2);
            this.pnMid.Controls.Add(this.calcDefer_fee_per_day);
            this.pnMid.Controls.Add(this.label3);
            this.pnMid.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnMid.Location = new System.Drawing.Point(0, 0);
            this.pnMid.Name = "pnMid";
            this.pnMid.Size = new System.Drawing.Size(406, 286);
            this.pnMid.TabIndex = 244;
            // 
            // txLendNum
            // 
            this.txLendNum.Location = new System.Drawing.Point(96, 16);
            this.txLendNum.Name = "txLendNum";
            this.txLendNum.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.txLendNum.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.txLendNum.Properties.Appearance.Options.UseBorderColor = true;
            this.txLendNum.Properties.Appearance.Options.UseFont = true;
            this.txLendNum.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txLendNum.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txLendNum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txLendNum.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txLendNum.Properties.ReadOnly = true;
            this.txLendNum.Size = new System.Drawing.Size(291, 22);
            this.txLendNum.TabIndex = 0;
            // 
            // txLendRegno
            // 
            this.txLendRegno.EditValue = "";
            this.txLendRegno.Location = new System.Drawing.Point(96, 119);
            this.txLendRegno.Name = "txLendRegno";
            this.txLendRegno.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.txLendRegno.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.txLendRegno.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(53)))), ((int)(((byte)(128)))));
            this.txLendRegno.Properties.Appearance.Options.UseBorderColor = true;
            this.txLendRegno.Properties.Appearance.Options.UseFont = true;
            this.txLendRegno.Properties.Appearance.Options.UseForeColor = true;
            this.txLendRegno.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txLendRegno.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txLendRegno.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txLendRegno.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txLendRegno.Properties.NullText = "사업자등록번호";
            this.txLendRegno.Properties.NullValuePrompt = "사업자등록번호";
            this.txLendRegno.Properties.NullValuePromptShowForEmptyValue = true;
            this.txLendRegno.Properties.ReadOnly = true;
            this.txLendRegno.Size = new System.Drawing.Size(138, 22);
            this.txLendRegno.TabIndex = 230;
            this.txLendRegno.ToolTip = "약정서에 표기된 사업자번호 그대로 입력해주세요 예)365-01-116**";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 213;
            this.label1.Text = "약정한도(천동)";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(17, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 229;
            this.label8.Text = "대출번호(영업부)";
            // 
            // label11
            // 
            this.label11.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label11.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.label11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label11.Location = new System.Drawing.Point(96, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(236, 13);
            this.label11.TabIndex = 234;
            this.label11.Text = "* 상환 MIN 기간(수확기) 1월 1일 ~ 5월 15일";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(243, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 239;
            this.label12.Text = "/년간";
            // 
            // txLendMinDay
            // 
            this.txLendMinDay.Location = new System.Drawing.Point(96, 44);
            this.txLendMinDay.Name = "txLendMinDay";
            this.txLendMinDay.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.txLendMinDay.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.txLendMinDay.Properties.Appearance.Options.UseBorderColor = true;
            this.txLendMinDay.Properties.Appearance.Options.UseFont = true;
            this.txLendMinDay.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txLendMinDay.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txLendMinDay.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txLendMinDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txLendMinDay.Properties.ReadOnly = true;
            this.txLendMinDay.Size = new System.Drawing.Size(291, 22);
            this.txLendMinDay.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(24, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 13);
            this.label20.TabIndex = 214;
            this.label20.Text = "상환기간(일)";
            // 
            // txLendDate
            // 
            this.txLendDate.EditValue = "";
            this.txLendDate.Location = new System.Drawing.Point(274, 119);
            this.txLendDate.Name = "txLendDate";
            this.txLendDate.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.txLendDate.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.txLendDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(53)))), ((int)(((byte)(128)))));
            this.txLendDate.Properties.Appearance.Options.UseBorderColor = true;
            this.txLendDate.Properties.Appearance.Options.UseFont = true;
            this.txLendDate.Properties.Appearance.Options.UseForeColor = true;
            this.txLendDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txLendDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txLendDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txLendDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txLendDate.Properties.NullText = "대출일";
            this.txLendDate.Properties.NullValuePrompt = "대출일";
            this.txLendDate.Properties.NullValuePromptShowForEmptyValue = true;
            this.txLendDate.Properties.ReadOnly = true;
            this.txLendDate.Size = new System.Drawing.Size(113, 22);
            this.txLendDate.TabIndex = 231;
            this.txLendDate.ToolTip = "신규 딜이 생성된날 자동으로 입력됩니다.";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(325, 77);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(26, 13);
            this.label21.TabIndex = 227;
            this.label21.Text = "만기일";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(210, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 216;
            this.label10.Text = "마진율(잔고당)";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(58, 152);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 13);
            this.label19.TabIndex = 238;
            this.label19.Text = "예약금";
            // 
            // txDueDate
            // 
            this.txDueDate.EditValue = "";
            this.txDueDate.Location = new System.Drawing.Point(96, 147);
            this.txDueDate.Name = "txDueDate";
            this.txDueDate.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.txDueDate.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.txDueDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(53)))), ((int)(((byte)(128)))));
            this.txDueDate.Properties.Appearance.Options.UseBorderColor = true;
            this.txDueDate.Properties.Appearance.Options.UseFont = true;
            this.txDueDate.Properties.Appearance.Options.UseForeColor = true;
            this.txDueDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txDueDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txDueDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txDueDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txDueDate.Properties.NullText = "만기일";
            this.txDueDate.Properties.NullValuePrompt = "만기일";
            this.txDueDate.Properties.NullValuePromptShowForEmptyValue = true;
            this.txDueDate.Properties.ReadOnly = true;
            this.txDueDate.Size = new System.Drawing.Size(138, 22);
            this.txDueDate.TabIndex = 232;
            this.txDueDate.ToolTip = "약정한도 최종 상환 기간입니다.";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(237, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 237;
            this.label9.Text = "대출일";
            // 
            // calcLendMaxDay
            // 
            this.calcLendMaxDay.Location = new System.Drawing.Point(357, 72);
            this.calcLendMaxDay.Name = "calcLendMaxDay";
            this.calcLendMaxDay.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.calcLendMaxDay.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.calcLendMaxDay.Properties.Appearance.Options.UseBorderColor = true;
            this.calcLendMaxDay.Properties.Appearance.Options.UseFont = true;
            this.calcLendMaxDay.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.calcLendMaxDay.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.calcLendMaxDay.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcLendMaxDay.Properties.DisplayFormat.FormatString = "n1";
            this.calcLendMaxDay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcLendMaxDay.Properties.EditFormat.FormatString = "n1";
            this.calcLendMaxDay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcLendMaxDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.calcLendMaxDay.Properties.Mask.EditMask = "n1";
            this.calcLendMaxDay.Properties.ReadOnly = true;
            this.calcLendMaxDay.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcLendMaxDay.Size = new System.Drawing.Size(30, 22);
            this.calcLendMaxDay.TabIndex = 4;
            // 
            // calcLoanRateYear
            // 
            this.calcLoanRateYear.Location = new System.Drawing.Point(96, 72);
            this.calcLoanRateYear.Name = "calcLoanRateYear";
            this.calcLoanRateYear.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.calcLoanRateYear.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.calcLoanRateYear.Properties.Appearance.Options.UseBorderColor = true;
            this.calcLoanRateYear.Properties.Appearance.Options.UseFont = true;
            this.calcLoanRateYear.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.calcLoanRateYear.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.calcLoanRateYear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcLoanRateYear.Properties.DisplayFormat.FormatString = "n1";
            this.calcLoanRateYear.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcLoanRateYear.Properties.EditFormat.FormatString = "n1";
            this.calcLoanRateYear.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcLoanRateYear.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.calcLoanRateYear.Properties.Mask.EditMask = "n1";
            this.calcLoanRateYear.Properties.ReadOnly = true;
            this.calcLoanRateYear.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcLoanRateYear.Size = new System.Drawing.Size(99, 22);
            this.calcLoanRateYear.TabIndex = 2;
            // 
            // txMargin
            // 
            this.txMargin.EditValue = "";
            this.txMargin.Location = new System.Drawing.Point(274, 147);
            this.txMargin.Name = "txMargin";
            this.txMargin.Properties.Appearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.txMargin.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.txMargin.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(53)))), ((int)(((byte)(128)))));
            this.txMargin.Properties.Appearance.Options.UseBorderColor = true;
            this.txMargin.Properties.Appearance.Options.UseFont = true;
            this.txMargin.Properties.Appearance.Options.UseForeColor = true;
            this.txMargin.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txMargin.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txMargin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txMargin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txMargin.Properties.NullText = "0";
            this.txMargin.Properties.NullValuePrompt = "0";
            this.txMargin.Properties.NullValuePromptShowForEmptyValue = true;
            this.txMargin.Properties.ReadOnly = true;
            this.txMargin.Size = new System.Drawing.Size(113, 22);
            this.txMargin.TabIndex = 233;
            this.txMargin.ToolTip = "약정한도 잔고에 대한 담보물의 가치입니다";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(43, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 236;
            this.label2.Text = "예약일자";
            // 
            // calcDefer_fee_per_day
            // 
            this.calcDefer_fee_per_day.Location = new System.Drawing.Point(289, 72);
            this.calcDefer_fee_per_day.Name = "calcDefer_fee_per_day";
            this.calcDefer_fee_per_day.Properties.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.calcDefer_fee_per_day.Properties.Appearance.Font = new System.Drawing.Font("굴림체", 10F);
            this.calcDefer_fee_per_day.Properties.Appearance.Options.UseBorderColor = true;
            this.calcDefer_fee_per_day.Properties.Appearance.Options.UseFont = true;
            this.calcDefer_fee_per_day.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.calcDefer_fee_per_day.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.calcDefer_fee_per_day.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.calcDefer_fee_per_day.Properties.DisplayFormat.FormatString = "n1";
            this.calcDefer_fee_per_day.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcDefer_fee_per_day.Properties.EditFormat.FormatString = "n1";
            this.calcDefer_fee_per_day.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.calcDefer_fee_per_day.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.calcDefer_fee_per_day.Properties.Mask.EditMask = "n1";
            this.calcDefer_fee_per_day.Properties.ReadOnly = true;
            this.calcDefer_fee_per_day.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.calcDefer_fee_per_day.Size = new System.Drawing.Size(30, 22);
            this.calcDefer_fee_per_day.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(198, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(6, 13);
            this.label3.TabIndex = 223;
            this.label3.Text = "%";
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.btCreateLend);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(896, 49);
            this.pnTop.TabIndex = 245;
            // 
            // btCreateLend
            // 
            this.btCreateLend.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btCreateLend.Appearance.BorderColor = System.Drawing.Color.SeaGreen;
            this.btCreateLend.Appearance.Options.UseBackColor = true;
            this.btCreateLend.Appearance.Options.UseBorderColor = true;
            this.btCreateLend.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btCreateLend.Location = new System.Drawing.Point(21, 13);
            this.btCreateLend.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btCreateLend.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btCreateLend.Name = "btCreateLend";
            this.btCreateLend.Size = new System.Drawing.Size(138, 23);
            this.btCreateLend.TabIndex = 240;
            this.btCreateLend.Text = "신규 대출요청서 생성";
            this.btCreateLend.Click += new System.EventHandler(this.btCreateLend_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgLend);
            this.panel1.Controls.Add(this.pnMid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(896, 286);
            this.panel1.TabIndex = 246;
            // 
            // UCManageLend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnTop);
            this.Name = "UCManageLend";
            this.Size = new System.Drawing.Size(896, 335);
            ((System.ComponentModel.ISupportInitialize)(this.dgLend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLend)).EndInit();
            this.pnMid.ResumeLayout(false);
            this.pnMid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLendNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLendRegno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLendMinDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLendDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcLendMaxDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcLoanRateYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcDefer_fee_per_day.Properties)).EndInit();
            this.pnTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl dgLend;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView viewLend;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BncLend;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BncRegno;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BncRole;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn4;
        private System.Windows.Forms.Panel pnMid;
        private DevExpress.XtraEditors.TextEdit txLendNum;
        private DevExpress.XtraEditors.TextEdit txLendRegno;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.TextEdit txLendMinDay;
        private DevExpress.XtraEditors.LabelControl label20;
        private DevExpress.XtraEditors.TextEdit txLendDate;
        private DevExpress.XtraEditors.LabelControl label21;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.LabelControl label19;
        private DevExpress.XtraEditors.TextEdit txDueDate;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.CalcEdit calcLendMaxDay;
        private DevExpress.XtraEditors.CalcEdit calcLoanRateYear;
        private DevExpress.XtraEditors.TextEdit txMargin;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.CalcEdit calcDefer_fee_per_day;
        private DevExpress.XtraEditors.LabelControl label3;
        private System.Windows.Forms.Panel pnTop;
        private DevExpress.XtraEditors.SimpleButton btCreateLend;
        private System.Windows.Forms.Panel panel1;
    }
}
