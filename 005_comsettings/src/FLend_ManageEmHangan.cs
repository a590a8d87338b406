/*
 * A WinForms dialog that creates, edits and deletes one "man_hangan" record, which pairs a name
 * with an uploaded PDF archive file. When the form is shown with i_ID above -1, it loads the name
 * and file through the web API, then resolves archive_id through DBRes. The small add button
 * uploads a chosen PDF through FUploadFileProcess, writes the new archive_id onto the row and then
 * saves through btnOk_Click. The small browse button downloads the file, deletes the record
 * through the web API and clears the row's archive_id. Every handler shares ds, archive_id and
 * i_ID, so archive_id must be resolved before the save or delete paths can find the file row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PluginInterface;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System.Net.Http;

namespace com_settings
{
    /// <summary>
    /// Summary description for FLend_ManageEmHangan.
    /// </summary>
    public class FLend_ManageEmHangan : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Shared by all handlers: "Table" holds the loaded record and the archive lookup, and
        /// "CusTable" holds the FileArchive customer_url lookups.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Only simpleButton1_Click reads this, and nothing in this form assigns it, so the caller
        /// must set it to a non-empty value before the add button will proceed.
        /// </summary>
        public string archive_folder = string.Empty;
        private DevExpress.XtraEditors.SimpleButton btnBrose;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl lbl_Priture;
        private DevExpress.XtraEditors.TextEdit txtFile;
        private DevExpress.XtraEditors.TextEdit txtManHangan;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// FileArchive ID of the attached file; -1 means none is known yet. It is set on Shown or
        /// after an upload, and reset to -1 after a delete.
        /// </summary>
        private int archive_id = -1;
        /// <summary>
        /// Id of the record being edited; -1 means a new record, which changes the title and sends
        /// DBNull as the id on save.
        /// </summary>
        public int i_ID = -1;



        public FLend_ManageEmHangan()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();

            // Images come from the shared plugin resource manager; the "as Image" cast leaves the
            // button without an image if the resource is missing or is not an Image.
            btnOk.Image = PluginInterface._static.rm.GetObject("accept_20x20") as Image;
            btnAdd.Image = PluginInterface._static.rm.GetObject("accept_20x20") as Image;

            btnBrose.Image = PluginInterface._static.rm.GetObject("browse") as Image;

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.btnBrose = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_Priture = new DevExpress.XtraEditors.LabelControl();
            this.txtFile = new DevExpress.XtraEditors.TextEdit();
            this.txtManHangan = new DevExpress.XtraEditors.TextEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManHangan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrose
            // 
            this.btnBrose.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBrose.Appearance.Options.UseBackColor = true;
            this.btnBrose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnBrose.Location = new System.Drawing.Point(268, 87);
            this.btnBrose.Name = "btnBrose";
            this.btnBrose.Size = new System.Drawing.Size(24, 21);
            this.btnBrose.TabIndex = 168;
            this.btnBrose.ToolTip = "Загвар татах";
            this.btnBrose.Click += new System.EventHandler(this.delete_file_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAdd.Appearance.Options.UseBackColor = true;
            this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAdd.Location = new System.Drawing.Point(241, 87);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 21);
            this.btnAdd.TabIndex = 167;
            this.btnAdd.ToolTip = "Загвар хадгалах";
            this.btnAdd.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lbl_Priture
            // 
            this.lbl_Priture.Location = new System.Drawing.Point(52, 69);
            this.lbl_Priture.Name = "lbl_Priture";
            this.lbl_Priture.Size = new System.Drawing.Size(237, 13);
            this.lbl_Priture.TabIndex = 165;
            this.lbl_Priture.Text = "PDF өргөтгөлтэй файл оруулна уу.";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(101, 88);
            this.txtFile.Name = "txtFile";
            this.txtFile.Properties.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(137, 20);
            this.txtFile.TabIndex = 1;
            // 
            // txtManHangan
            // 
            this.txtManHangan.Location = new System.Drawing.Point(101, 43);
            this.txtManHangan.Name = "txtManHangan";
            this.txtManHangan.Size = new System.Drawing.Size(137, 20);
            this.txtManHangan.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(52, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 13);
            this.lblTitle.TabIndex = 170;
            this.lblTitle.Text = "Хөрөнгийн эмхэтгэл мэдээлэл нэмэх өөрчлөх";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 133);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(342, 41);
            this.panelControl1.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(143, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(106, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Хадгалах";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Хаах";
            // 
            // FLend_ManageEmHangan
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 174);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtManHangan);
            this.Controls.Add(this.btnBrose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbl_Priture);
            this.Controls.Add(this.txtFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FLend_ManageEmHangan";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FLend_ManageEmHangan";
            this.Load += new System.EventHandler(this.FLend_Operation_Load);
            this.Shown += new System.EventHandler(this.FLend_Operation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManHangan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Load
        /// <summary>
        /// Empty; all loading is done in FLend_Operation_Shown, after the caller has had the chance
        /// to set i_ID.
        /// </summary>
        private void FLend_Operation_Load(object sender, System.EventArgs e)
        {

        }


        private void FLend_Operation_Shown(object sender, System.EventArgs e)
        {

            // Only an existing record is loaded; a new one just gets the "add" title.
            if (i_ID > -1)
            {
                this.Text = "Үнэ өөрчлөх";

                webapi_add_sql_param("com_regno", "nvarchar", 50).value = com_regno;
                webapi_add_sql_param("id", "int", 0).value = i_ID;
                // Fills ds table "Table" from the web API; a failure shows its message only when
                // one is returned and leaves the fields empty.
                Common_Output res_ot = webapi_dbres_fill_full(ds, "select_lend_man_hangan_by_id_api", false, "staff/getlocdatamhbyid", "Table", "Error");
                if (!res_ot.is_succeeded)
                {
                    if (res_ot.msg != string.Empty)
                    {
                        PluginInterface.FormPlugin.SetOrShowErrMsg(res_ot.msg);
                    }
                    return;
                }
                // With no rows the fields stay blank and archive_id stays -1, so a later save
                // stops at the FileArchive lookup.
                if (ds.Tables["Table"].Rows.Count == 0)
                {
                    return;
                }
                
                DataRow dr = ds.Tables["Table"].Rows[0];
                txtManHangan.Text = dr["man_hangan"].ToString();
                txtFile.Text = ds.Tables["Table"].Rows[0]["file_name"].ToString();
                // The record's archive_id column is passed as the @file_name parameter to
                // select_lend_archive; the first column of its first result row becomes
                // archive_id.
                string str_file_name = ds.Tables["Table"].Rows[0]["archive_id"].ToString();

                DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@file_name", SqlDbType.NVarChar, 100)).Value = str_file_name;
                DBRes.Fill(ds, "select_lend_archive", "Table");
                if (ds.Tables["Table"].Rows.Count > 0)
                {
                    archive_id = Convert.ToInt32(ds.Tables["Table"].Rows[0][0]);
                }
            }
            else
                this.Text = "Үнэ нэмэх";
        }
        #endregion

        #region Action

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            string msg = string.Empty;

            // Both checks append to one message so the user sees every missing input at once.
            if (archive_folder == string.Empty)
                msg += "Татаж авах замаа сонгоно уу? \n";
            if (txtManHangan.Text.Trim() == string.Empty)
                msg += "Эмхэтгэлийн нэрээ оруулна уу? \n";


            if (msg != string.Empty)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg(msg);
                return;
            }

            OpenFileDialog opnfil = new OpenFileDialog();
            opnfil.Filter = "pdf files(*.pdf)|*.pdf";

            // If the dialog is cancelled, txtFile keeps its previous text and the upload form
            // still runs with that value.
            if (opnfil.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = opnfil.FileName;
            }
            opnfil.Dispose();
            FOnlineFileStaffs.FUploadFileProcess frm = new FOnlineFileStaffs.FUploadFileProcess();
            frm.Conn = this.Conn;
            frm.file_name = txtFile.Text;
            frm.Action = "add";

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The upload form reports the FileArchive ID it created, which is then written
                // onto the record row with id i_ID.
                archive_id = frm.archive_id;

                SqlCommand cmd = new SqlCommand("update [lend_man_hangan] set [archive_id] =" + archive_id.ToString() + " where [id] = " + i_ID.ToString(), Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    PluginInterface.FormPlugin.SetOrShowErrMsg("Бичлэг хадгалах үед алдаа гарлаа." + ex.Message);
                    return;
                }
                cmd.Parameters.Clear();
                cmd.Dispose();
                // Calls the save handler directly so the record is stored with the new file; when
                // that save succeeds it sets DialogResult to OK, and the form closes after this
                // handler returns.
                btnOk_Click(null, null);


                MessageBox.Show("Амжилттай хадгаллаа.");
            }
            // The upload form is disposed whether or not the upload succeeded.
            frm.Dispose();

        }

        private void delete_file_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when no file is attached.
            if (txtFile.Text.Trim() == string.Empty)
                return;

            if (MessageBox.Show("Файл татахдаа итгэлтэй байна уу?", "системийн мэдэгдэл", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string archive_file_id = string.Empty;

                // Looks up the stored customer_url of the current archive_id; without a matching
                // FileArchive row the delete stops before anything changes.
                DBRes.Fill(ds, "select [customer_url] from [FileArchive] where ID = " + archive_id.ToString(), "CusTable");
                if (ds.Tables["CusTable"].Rows.Count > 0)
                {
                    archive_file_id = ds.Tables["CusTable"].Rows[0]["customer_url"].ToString();
                }
                else
                {
                    MessageBox.Show("Файл татахадаа алдаа гарлаа.");
                    return;
                }
                FOnlineFileStaffs.FUploadFileProcess frm = new FOnlineFileStaffs.FUploadFileProcess();
                frm.Conn = this.Conn;
                frm.Action = "browse";
                frm.file_name = archive_file_id;

                // If the download is not completed, the user can still choose to continue with the
                // deletion.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    frm.Dispose();
                    if (MessageBox.Show("Файл таталтьь дуусгаагүй байна үргэлжлүүлэх үү?", "системийн мэдэгдэл", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
                frm.Dispose();

                webapi_add_sql_param("com_regno", "nvarchar", 50, PluginInterface.FormPlugin.com_regno.ToString());
                webapi_add_sql_param("man_hangan", "nvarchar", 50, txtManHangan.Text.Trim());
                // Deletes the record by company registration number and by name, not by i_ID.
                Common_Output res_ot = webapi_dbres_fill_full("delete_lend_man_hangan_api", "staff/getlocdatamhbyid", "Error");
                if (!res_ot.is_succeeded)
                {
                    if (res_ot.msg != string.Empty)
                    {
                        PluginInterface.FormPlugin.SetOrShowErrMsg(res_ot.msg);
                    }
                    return;
                }

                this.IsDBChanged = true;

                // The row's archive_id column is set to 0, while the field below goes to -1; both
                // mean that no file is attached.
                SqlCommand cmd = new SqlCommand("update [lend_man_hangan] set [archive_id] = 0 where [id] = " + i_ID.ToString(), Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    MessageBox.Show("Файл татахад алдаа гарлаа." + ex.Message);
                    return;
                }
                cmd.Parameters.Clear();
                cmd.Dispose();
                archive_id = -1;
                txtFile.Text = string.Empty;
                IsDBChanged = true;
                MessageBox.Show("Оршин тогтнож буй файлыг устгалаа.");
            }
        }

        /// <summary>
        /// Saves the record; it is also called by the add button after an upload.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string msg = string.Empty;
            if (txtManHangan.Text.Trim() == string.Empty)
                msg += "Эмхэтгэлийн нэрээ оруулна уу? \n";
            if (txtFile.Text.Trim() == string.Empty)
                msg += "Файлаа оруулна уу? \n";

            if (msg != string.Empty)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg(msg);
                return;
            }
            string archive_file_id = string.Empty;

            // The save needs the FileArchive customer_url of archive_id; with archive_id still -1
            // the query looks for ID -1, and if no row comes back the save stops with a message
            // that shows that id.
            DBRes.Fill(ds, "select [customer_url] from [FileArchive] where ID = " + archive_id.ToString(), "CusTable");
            if (ds.Tables["CusTable"].Rows.Count > 0)
            {
                archive_file_id = ds.Tables["CusTable"].Rows[0]["customer_url"].ToString();
            }
            else
            {
                MessageBox.Show(archive_id.ToString() + " id -тэй файл байхгүй алдаа гарлаа.");
                return;
            }
            // A new record sends DBNull as the id, while an existing one sends i_ID.
            if (i_ID > -1)
            {
                webapi_add_sql_param("id", "int", 0).value = i_ID;
            }
            else
            {
                webapi_add_sql_param("id", "int", 0).value = DBNull.Value;
            }
            webapi_add_sql_param("com_regno", "nvarchar", 50).value = PluginInterface.FormPlugin.com_regno;
            webapi_add_sql_param("man_hangan", "nvarchar", 50).value = txtManHangan.Text;
            webapi_add_sql_param("@file_name", "nvarchar", 100, archive_file_id);
            // The view URL is DownloadURL + Folder + "#" + customer_url; for example "D/", "F/"
            // and "abc" give "D/F/#abc".
            webapi_add_sql_param("@v_url", "nvarchar", 500, PluginInterface.FormPlugin.DefaultSettings.FileArchive_DownloadURL + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder + @"#" + archive_file_id);

            Common_Output res_ot = webapi_dbres_fill_full("[insert_or_update_lend_man_hangan]", "staff/getlocdatamhbyid", "Error");
            if (!res_ot.is_succeeded)
            {
                if (res_ot.msg != string.Empty)
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg(res_ot.msg);
                }
                return;
            }

            // Flags the change for the caller, and setting DialogResult closes the modal form.
            this.IsDBChanged = true;
            this.DialogResult = DialogResult.OK;
        }
    }
}
#endregion
