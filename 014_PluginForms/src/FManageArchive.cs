/*
 * Dialog that either adds archive files or changes the file type of one existing TB_EB_ARCHIVE
 * record. Load fills the type lookup from TB_EB_FILE rows with FILE_USAGE 'ADM' and, when
 * iArchiveID is set, loads that record, shows its name, selects its type and disables browsing.
 * Browse adds the chosen paths and guesses a type from each extension. OK validates, then either
 * runs an FUploadFileProcess dialog per listed file and inserts a row with the archive id it
 * returns, or updates FILE_ID inside a transaction. Callers set iArchiveID and zagvar_id before
 * showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using PluginInterface;
using FOnlineFileStaffs;

namespace PluginForms
{
    public class FManageArchive : FormPlugin
    {
        /// <summary>
        /// 必需的設計器變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the TB_EB_FILE and TB_EB_ARCHIVE tables filled in Load; browsing searches
        /// TB_EB_FILE.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// -1 writes DBNull to ZAGVAR_ID on insert; any larger value is written as given.
        /// </summary>
        public int zagvar_id = -1;
        /// <summary>
        /// -1 selects add mode; any other value edits the archive record with that EB_ARCHIVE_ID.
        /// </summary>
        public int iArchiveID = -1;
        public string FromWhere = "ACCOUNT";
        private LabelControl lblFile;
        private SimpleButton btnBrowse;
        private PanelControl pnButton;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LabelControl labelControl2;
        public LookUpEdit lueFileType;
        public ListBoxControl lbFileNames;

        public FManageArchive()
        {
            InitializeComponent();
        }

        #region Control Event

        #region FManageArchive

        private void FManageArchive_Load(object sender, EventArgs e)
        {
            //
            //Load 檔案類型
            //
            DBRes.Fill(ds, "SELECT * FROM TB_EB_FILE WHERE FILE_USAGE = 'ADM'", "TB_EB_FILE");
            lueFileType.Properties.DataSource = ds.Tables["TB_EB_FILE"];
            // Defaults to the first type; with no rows EditValue stays empty and OK refuses to
            // proceed.
            if (ds.Tables["TB_EB_FILE"].Rows.Count > 0)
                lueFileType.EditValue = ds.Tables["TB_EB_FILE"].Rows[0]["EB_FILE_ID"];

            if (iArchiveID == -1) this.Text = "新增檔案";

            else
            {
                this.Text = "修改檔案資料";

                // Edit mode reads the first returned row, so an ID with no matching record leaves
                // the table empty and the indexing below throws.
                DBRes.Fill(ds, "SELECT * FROM TB_EB_ARCHIVE WHERE EB_ARCHIVE_ID = " + iArchiveID.ToString(), "TB_EB_ARCHIVE");
                DataRow r = ds.Tables["TB_EB_ARCHIVE"].Rows[0];
                // Putting the stored name in the list also lets the file-count check in OK pass in
                // edit mode.
                lbFileNames.Items.Add(r["ARCHIVE_NAME"].ToString());
                // 設定檔案類型
                lueFileType.EditValue = r["FILE_ID"];
                // 停用瀏覽按鈕
                btnBrowse.Enabled = false;
            }

            // isEditable comes from FormPlugin; when it is false OK is disabled, so the dialog can
            // only be cancelled.
            if (!isEditable)
            {
                btnOK.Enabled = false;
            }
        }

        #endregion

        #region btnBrowse

        /// <summary>
        /// 瀏覽檔案
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog oFD = new OpenFileDialog();
            oFD.Multiselect = true;

            if (oFD.ShowDialog() == DialogResult.OK)
            {
                foreach (string FN in oFD.FileNames)
                {
                    // Every chosen file is listed, whether or not a type match is found for it.
                    lbFileNames.Items.Add(FN);

                    // The test is a case-sensitive Contains on the extension, so ".docx" or
                    // ".xlsx" also skip the guess while ".DOC" does not.
                    if (!Path.GetExtension(FN).Contains(".doc") &&
                        !Path.GetExtension(FN).Contains(".xls") &&
                        !Path.GetExtension(FN).Contains(".ppt"))
                    {
                        // For "a.pdf" the filter becomes FILE_STUFF LIKE '%.pdf%'; the first
                        // matching type wins, and with several files the last file that matches
                        // sets the final value.
                        DataRow[] rs = ds.Tables["TB_EB_FILE"].Select("FILE_STUFF LIKE '%" + Path.GetExtension(FN) + "%'");
                        if (rs.Length > 0) lueFileType.EditValue = rs[0]["EB_FILE_ID"];
                    }
                }
            }
        }

        #endregion

        #region btnOK

        /// <summary>
        /// 確認
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // All validation messages are collected so the user sees them together.
            string sMsg = string.Empty;

            if (lbFileNames.Items.Count == 0) sMsg += "請指定上傳檔案。\n";
            // EditValue counts as missing when it is one of the values held in FormPlugin.NULL.
            if (PluginInterface.FormPlugin.NULL.Contains(lueFileType.EditValue)) sMsg += "請指定檔案類型。\n";
            if (sMsg != string.Empty)
            {
                MessageBox.Show(sMsg);
                return;
            }

            SqlCommand cmd;
            SqlTransaction tran;

            // 新增
            if (iArchiveID == -1)
            {
                // The insert path uses no transaction, so each row is committed as soon as it
                // runs.
                cmd = new SqlCommand(string.Empty, this.Conn);
                cmd.CommandText = "insert into TB_EB_ARCHIVE (ARCHIVE_STATUS, ARCHIVE_ID, FILE_ID, ZAGVAR_ID, UPLOAD_USER, UPLOAD_TIME)" +
                                  "Values('A', @ARCHIVE_ID, @FILE_ID, @ZAGVAR_ID, @UPLOAD_USER, GetDate())";

                // One upload dialog per listed file; the row needs the archive id that dialog
                // produces.
                for (int i = 0; i < lbFileNames.ItemCount; i++)
                {
                    FUploadFileProcess fufp = new FUploadFileProcess();
                    fufp.Conn = Conn;
                    fufp.Action = "INSERT";
                    fufp.file_name = lbFileNames.Items[i].ToString();

                    // archive_id is read before Dispose so the value survives the form being
                    // released.
                    DialogResult dr = fufp.ShowDialog();
                    int iArcID = fufp.archive_id;
                    fufp.Dispose();

                    // Files whose upload dialog is not confirmed get no row.
                    if (dr == DialogResult.OK)
                    {
                        // Parameters are rebuilt per file so the command can be reused across
                        // iterations.
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@ARCHIVE_ID", System.Data.SqlDbType.Int).Value = iArcID;
                        cmd.Parameters.Add("@FILE_ID", System.Data.SqlDbType.Int).Value = lueFileType.EditValue;
                        // 如果是資金單的檔案則會有 zagvar_id
                        if (zagvar_id > -1) cmd.Parameters.Add("@ZAGVAR_ID", System.Data.SqlDbType.Int).Value = zagvar_id;
                        else cmd.Parameters.Add("@ZAGVAR_ID", System.Data.SqlDbType.Int).Value = DBNull.Value;
                        cmd.Parameters.Add("@UPLOAD_USER", System.Data.SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException sqlErr)
                        {
                            // Reconnecting is tried only when the connection has dropped; an error
                            // on an open connection is reported and stops the loop.
                            if (Conn.State != ConnectionState.Open)
                            {
                                // Up to three Open attempts, ignoring their exceptions and
                                // stopping at the first that leaves the connection open.
                                for (int j = 0; j < 3; j++)
                                {
                                    try
                                    {
                                        Conn.Open();
                                    }
                                    catch { }

                                    if (Conn.State == ConnectionState.Open) break;
                                }

                                //再重連資料庫
                                if (Conn.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("無法連線至郵件系統，請聯絡系統管理員。");
                                    // Returning here keeps rows already inserted for earlier files
                                    // and does not set DialogResult.
                                    return;
                                }
                                else
                                {
                                    try
                                    {
                                        // The failed insert is run once more on the reopened
                                        // connection.
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (SqlException qqq)
                                    {
                                        FormPlugin.SetOrShowErrMsg("郵件儲存失敗，請檢查網路是否正常!!" + qqq.Message);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                FormPlugin.SetOrShowErrMsg("郵件儲存失敗，請檢查網路是否正常!!" + sqlErr.Message);
                                return;
                            }
                        }
                    }
                }

                cmd.Parameters.Clear();
                cmd.Dispose();

                // Closes the dialog with OK even if every upload dialog was cancelled.
                this.DialogResult = DialogResult.OK;
            }

            // 修改
            else
            {
                cmd = new SqlCommand(string.Empty, this.Conn);
                // BeginTransaction needs Conn to be open already.
                tran = Conn.BeginTransaction();
                cmd.Transaction = tran;

                cmd.CommandText = "UPDATE TB_EB_ARCHIVE SET "
                                  + " FILE_ID = @FILE_ID "
                                  + " WHERE EB_ARCHIVE_ID = @ARCHIVE_ID ";
                cmd.Parameters.Add("@ARCHIVE_ID", System.Data.SqlDbType.Int).Value = iArchiveID;
                cmd.Parameters.Add("@FILE_ID", System.Data.SqlDbType.Int).Value = lueFileType.EditValue;
                cmd.Parameters.Add("@UPLOAD_USER", System.Data.SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqlErr)
                {
                    if (Conn.State != ConnectionState.Open)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            try
                            {
                                Conn.Open();
                            }
                            catch { }

                            if (Conn.State == ConnectionState.Open) break;
                        }

                        //再重連資料庫
                        if (Conn.State != ConnectionState.Open)
                        {
                            try
                            {
                                // Rollback errors are ignored because the connection is already
                                // unusable.
                                tran.Rollback();
                            }
                            catch { }

                            MessageBox.Show("無法連線至郵件系統，請聯絡系統管理員。");
                            return;
                        }
                        else
                        {
                            // A new transaction is started because the old one belonged to the
                            // connection that dropped.
                            tran = Conn.BeginTransaction();
                            cmd.Transaction = tran;
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (SqlException qqq)
                            {
                                try
                                {
                                    tran.Rollback();
                                }
                                catch { }

                                FormPlugin.SetOrShowErrMsg("郵件儲存失敗，請檢查網路是否正常!!" + qqq.Message);
                                return;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            tran.Rollback();
                        }
                        catch { }

                        FormPlugin.SetOrShowErrMsg("郵件儲存失敗，請檢查網路是否正常!!" + sqlErr.Message);
                        return;
                    }
                }
                finally
                {
                    // Runs on every path, including the early returns; the commit below is reached
                    // only when no return happened.
                    cmd.Dispose();
                }

                tran.Commit();
                this.DialogResult = DialogResult.OK;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageArchive));
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.pnButton = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lueFileType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbFileNames = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnButton)).BeginInit();
            this.pnButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFileNames)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(27, 25);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(85, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "請指定上傳檔案";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(344, 25);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(95, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "檔案(複選)";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // pnButton
            // 
            this.pnButton.Controls.Add(this.btnOK);
            this.pnButton.Controls.Add(this.btnCancel);
            this.pnButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButton.Location = new System.Drawing.Point(0, 142);
            this.pnButton.Name = "pnButton";
            this.pnButton.Size = new System.Drawing.Size(451, 35);
            this.pnButton.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(259, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(106, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "確認(Ctrl+Enter)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(371, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(ESC)";
            // 
            // lueFileType
            // 
            this.lueFileType.Location = new System.Drawing.Point(120, 105);
            this.lueFileType.Name = "lueFileType";
            this.lueFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueFileType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FILE_NAME", "檔案類型")});
            this.lueFileType.Properties.DisplayMember = "FILE_NAME";
            this.lueFileType.Properties.NullText = "";
            this.lueFileType.Properties.ValueMember = "EB_FILE_ID";
            this.lueFileType.Size = new System.Drawing.Size(218, 20);
            this.lueFileType.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(27, 108);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "檔案類型(必選)";
            // 
            // lbFileNames
            // 
            this.lbFileNames.Location = new System.Drawing.Point(120, 25);
            this.lbFileNames.Name = "lbFileNames";
            this.lbFileNames.Size = new System.Drawing.Size(218, 78);
            this.lbFileNames.TabIndex = 8;
            // 
            // FManageArchive
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(451, 177);
            this.Controls.Add(this.lbFileNames);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lueFileType);
            this.Controls.Add(this.pnButton);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFile);
            this.Name = "FManageArchive";
            this.ShowIcon = false;
            this.Text = "管理檔案";
            this.Load += new System.EventHandler(FManageArchive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnButton)).EndInit();
            this.pnButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFileNames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
