/*
 * Read-only grid dialog listing the upload history of one archive record. Load selects the archive
 * name, the upload time converted to text with style 120, and the user name found by joining
 * TB_SC_USER on UPDATE_USER, or on UPLOAD_USER when UPDATE_USER is null, then binds the result to
 * the grid. Callers set iArchiveID before showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using PluginInterface;

namespace PluginForms
{
    public class FShowFileHistory : FormPlugin
    {
        /// <summary>
        /// 必需的設計器變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataSet ds = new DataSet();
        /// <summary>
        /// The query filters EB_ARCHIVE_ID by this value, so callers must set it before Load runs.
        /// </summary>
        public int iArchiveID = -1;
        private PanelControl pnButton;
        private SimpleButton btnCancel;
        private GridControl dgMain;
        private GridView dgvMain;
        private GridColumn colNAME;
        private GridColumn colDATE;
        private GridColumn colACTOR;

        public FShowFileHistory()
        {
            InitializeComponent();
        }

        #region Control Event

        #region FManageArchive

        private void FManageArchive_Load(object sender, EventArgs e)
        {
            // INNER JOIN means a record whose user id has no row in TB_SC_USER yields no history
            // row.
            DBRes.Fill(ds, "SELECT ARCHIVE_NAME, CONVERT(varchar, UPLOAD_TIME, 120) AS UPLOAD_TIME, USER_NAME FROM TB_EB_ARCHIVE" +
                           " INNER JOIN TB_SC_USER ON isnull(UPDATE_USER, UPLOAD_USER) = USER_ID WHERE EB_ARCHIVE_ID = " + iArchiveID.ToString(),
                           "TB_EB_ARCHIVE");

            // Grid columns pick their values by FieldName from this table: ARCHIVE_NAME,
            // UPLOAD_TIME and USER_NAME.
            dgMain.DataSource = ds.Tables["TB_EB_ARCHIVE"];
        }

        #endregion

        #endregion

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnButton = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dgMain = new DevExpress.XtraGrid.GridControl();
            this.dgvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colACTOR = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnButton)).BeginInit();
            this.pnButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnButton
            // 
            this.pnButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.pnButton.Controls.Add(this.btnCancel);
            this.pnButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButton.Location = new System.Drawing.Point(0, 199);
            this.pnButton.Name = "pnButton";
            this.pnButton.Size = new System.Drawing.Size(344, 35);
            this.pnButton.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(264, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(ESC)";
            // 
            // dgMain
            // 
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EmbeddedNavigator.Name = "";
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.MainView = this.dgvMain;
            this.dgMain.Name = "dgMain";
            this.dgMain.Size = new System.Drawing.Size(344, 199);
            this.dgMain.TabIndex = 5;
            this.dgMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvMain});
            // 
            // dgvMain
            // 
            this.dgvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNAME,
            this.colDATE,
            this.colACTOR});
            this.dgvMain.GridControl = this.dgMain;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.OptionsBehavior.Editable = false;
            this.dgvMain.OptionsSelection.MultiSelect = true;
            this.dgvMain.OptionsView.ColumnAutoWidth = false;
            this.dgvMain.OptionsView.ShowGroupPanel = false;
            // 
            // colNAME
            // 
            this.colNAME.AppearanceHeader.Options.UseTextOptions = true;
            this.colNAME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNAME.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colNAME.Caption = "檔名";
            this.colNAME.FieldName = "ARCHIVE_NAME";
            this.colNAME.Name = "colNAME";
            this.colNAME.Visible = true;
            this.colNAME.VisibleIndex = 0;
            this.colNAME.Width = 100;
            // 
            // colDATE
            // 
            this.colDATE.AppearanceHeader.Options.UseTextOptions = true;
            this.colDATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDATE.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDATE.Caption = "上傳時間";
            this.colDATE.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            this.colDATE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDATE.FieldName = "UPLOAD_TIME";
            this.colDATE.Name = "colDATE";
            this.colDATE.Visible = true;
            this.colDATE.VisibleIndex = 1;
            this.colDATE.Width = 100;
            // 
            // colACTOR
            // 
            this.colACTOR.AppearanceHeader.Options.UseTextOptions = true;
            this.colACTOR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colACTOR.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colACTOR.Caption = "上傳經手人";
            this.colACTOR.FieldName = "USER_NAME";
            this.colACTOR.Name = "colACTOR";
            this.colACTOR.Visible = true;
            this.colACTOR.VisibleIndex = 2;
            this.colACTOR.Width = 100;
            // 
            // FShowFileHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 234);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.pnButton);
            this.Name = "FShowFileHistory";
            this.ShowIcon = false;
            this.Text = "檔案歷程";
            this.Load += new System.EventHandler(this.FManageArchive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnButton)).EndInit();
            this.pnButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
