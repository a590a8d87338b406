/*
 * Dialog for adding or editing a loan product. When shown, it loads one work_fplendproduct row if
 * product_id is not -1. The confirm button checks every field, looks up the linked archive folder
 * and saves through the set_fplend_product_add procedure. Two small file buttons open
 * FOnlineFileStaffs.FUploadFileProcess with an UploadFile or RemoveFile action, then write
 * file_archive_id straight into the product row. The DataSet tds and the field archive_id carry
 * state between these handlers, so a file must be loaded or uploaded before confirming, because
 * saving finds its folder by archive_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace com_settings
{
    public class FLend_ManageProduct : PluginInterface.FormPlugin
    {
        System.ComponentModel.IContainer components = null;		// 설계기를 지원하는데 필요합니다.
        private DevExpress.XtraEditors.TextEdit teFullName;
        private DevExpress.XtraEditors.LabelControl lbFullName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_Confirm;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
        private DevExpress.XtraEditors.LabelControl lbFile_archive_Memo;
        private DevExpress.XtraEditors.MemoEdit meFile_archive_Memo;
        private DevExpress.XtraEditors.SimpleButton btnUploadFile;
        private DevExpress.XtraEditors.SimpleButton btnOpenFile;
        private DevExpress.XtraEditors.LabelControl lbFileLink;
        private DevExpress.XtraEditors.TextEdit teFileLink;
        private DevExpress.XtraEditors.LabelControl lbProduct_name;
        private DevExpress.XtraEditors.TextEdit teProduct_name;
        private DevExpress.XtraEditors.CalcEdit ceLoan_interest_rate;
        private DevExpress.XtraEditors.LabelControl lbLoan_interest_rate;
        private DevExpress.XtraEditors.LabelControl lbPercent;
        private DevExpress.XtraEditors.LabelControl lbWon;
        private DevExpress.XtraEditors.LabelControl lbCost_of_paper;
        private DevExpress.XtraEditors.CalcEdit ceCost_of_paper;
        private DevExpress.XtraEditors.LabelControl lbWon2;
        private DevExpress.XtraEditors.LabelControl lbDelegation_wage;
        private DevExpress.XtraEditors.CalcEdit ceDelegation_wage;
        private DevExpress.XtraEditors.LabelControl lbWon3;
        private DevExpress.XtraEditors.LabelControl lbPay_tax;
        private DevExpress.XtraEditors.CalcEdit cePay_tax;
        /// <summary>
        /// Shared by every handler: tables are addressed by the names "work_fplendproduct" and
        /// "FOnlinefilemanageDB.dbo.folder", and each Fill reuses the same DataSet.
        /// </summary>
        System.Data.DataSet tds = new System.Data.DataSet();

        // not null상태이면 수정모드가 됩니다.
        public int product_id = -1;
        /// <summary>
        /// Set by the caller. Only the upload handler reads it, and only to refuse an empty value.
        /// </summary>
        public string archive_folder = string.Empty;

        /// <summary>
        /// Folder id of the attached file, or -1 when none is known. It is set from the archive
        /// lookup when shown, replaced by the upload form's result, reset by removal, and read by
        /// both confirm and remove.
        /// </summary>
        int archive_id = -1;

        public FLend_ManageProduct()
        {
            InitializeComponent();

            // btnUploadFile gets the delete image because its Click is wired to
            // btnRemoveFile_Click in InitializeComponent.
            btn_Confirm.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("r_Ok");
            btnOpenFile.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("r_Ok");
            btnUploadFile.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("r_Delete");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void FLend_ManageProduct_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Data is loaded here, after the form appears, so setting DialogResult to Cancel below
        /// closes a modally shown dialog straight away.
        /// </summary>
        private void FLend_ManageProduct_Shown(object sender, System.EventArgs e)
        {
            // -1 means a new product: the title changes and every editor keeps its designer
            // default.
            if( product_id == -1 )
            {
                Text = "대출상품 등록";
            }
            else
            {
                Text = "대출상품 수정";

                // DB에서 데이터를 읽어옵니다.
                Common_Output output = webapi_dbres_fill_full(tds, "select * from work_fplendproduct where product_id = " + product_id.ToString(), false, "user_id", "work_fplendproduct", "PLUGIN_NO_ERROR_MESSAGE");
                // A failed read closes the dialog, and a message is shown only when the call
                // returned one.
                if (!output.is_succeeded)
                {
                    if( output.msg != string.Empty )
                        SetOrShowErrMsg(output.msg);
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                // A product_id that matches no row also closes the dialog as cancelled.
                if( tds.Tables["work_fplendproduct"].Rows.Count == 0 )
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                DataRow r = tds.Tables["work_fplendproduct"].Rows[0];
                // teFullName holds limit_year, the loan period, and confirm writes it back as
                // @limit_year.
                teFullName.EditValue = r["limit_year"];
                teProduct_name.EditValue = r["product_name"];
                // A decimal editor is assigned only when its column passes the NULL.Contains
                // check. Otherwise it keeps its designer value of 0, which confirm then rejects.
                if( !NULL.Contains(r["loan_interest_rate"]) )
                    ceLoan_interest_rate.Value = System.Convert.ToDecimal(r["loan_interest_rate"]);
                if( !NULL.Contains(r["cost_of_paper"]) )
                    ceCost_of_paper.Value = System.Convert.ToDecimal(r["cost_of_paper"]);
                if (!NULL.Contains(r["delegation_wage"]))
                    ceDelegation_wage.Value = System.Convert.ToDecimal(r["delegation_wage"]);
                if (!NULL.Contains(r["pay_tax"]))
                    cePay_tax.Value = System.Convert.ToDecimal(r["pay_tax"]);
                if( r["file_link"] != null )
                    teFileLink.EditValue = r["file_link"];
                if(r["file_archive_memo"] != null)
                    meFile_archive_Memo.EditValue = r["file_archive_memo"];

                // The stored file_link is matched against work_fFileArchive.file_name. The first
                // column of the first row becomes archive_id, and with no match archive_id stays
                // -1.
                string addres = r["file_link"].ToString();


                SqlParameter sqlparam = DBRes.AddParam(new SqlParameter("@file_name", SqlDbType.NVarChar, 100));
                sqlparam.Value = addres;
                DBRes.Fill(tds, "select * from work_fFileArchive where file_name = @file_name", "work_fplendproduct");
                if (tds.Tables["work_fplendproduct"].Rows.Count > 0)
                {
                    archive_id = System.Convert.ToInt32(tds.Tables["work_fplendproduct"].Rows[0][0]);
                }
            }
        }

        private void btn_Confirm_Click(object sender, System.EventArgs e)
        {
            // 데이터 체크
            string err = string.Empty;
            // Every problem is appended with a newline, so the user sees all missing or
            // non-positive fields in one message before anything is written.
            if( teFullName.Text.Trim() == string.Empty )
            {
                err += "대출기간을 적어주세요\n";
            }

            if( teProduct_name.Text.Trim() == string.Empty )
            {
                err += "상품명을 입력해주세요\n";
            }

            if( ceLoan_interest_rate.Value <= 0 )
            {
                err += "대출이율을 0보다 크게 입력해주세요\n";
            }

            if( ceCost_of_paper.Value <= 0 )
            {
                err += "종이계약서 비용을 0보다 크게 입력해주세요\n";
            }

            if( ceDelegation_wage.Value <= 0 )
            {
                err += "위임비를 0보다 크게 입력해주세요\n";
            }

            if( cePay_tax.Value <= 0 )
            {
                err += "납세관리비를 0보다 크게 입력해주세요\n";
            }

            if( teFileLink.Text.Trim() == string.Empty )
            {
                err += "파일링크를 선택해주세요\n";
            }

            if( meFile_archive_Memo.Text.Trim() == string.Empty )
            {
                err += "파일 메모를 입력해주세요\n";
            }

            if (err != string.Empty)
            {
                SetOrShowErrMsg(err);
                return;
            }

            string filepath = string.Empty;

            // The folder must have this archive_id and a folder_path containing "/" + com_regno +
            // "/". With archive_id at -1 no row is found, so saving is refused until a file is
            // attached.
            DBRes.Fill(tds, "select root_folder from FOnlinefilemanageDB.dbo.folder where CHARINDEX('/'+com_regno+'/', folder_path) > 0 AND folder_id = " + archive_id.ToString(), "FOnlinefilemanageDB.dbo.folder");
            if (tds.Tables["FOnlinefilemanageDB.dbo.folder"].Rows.Count > 0)
            {
                filepath = tds.Tables["FOnlinefilemanageDB.dbo.folder"].Rows[0]["root_folder"].ToString();
            }
            else
            {
                MessageBox.Show(archive_id.ToString() + "파일을 선택해주세요");
                return;
            }



            // A new product sends @product_id as DBNull, and an edit sends the existing id.
            if (product_id > -1)
            {
                webapi_add_sql_param("@product_id", "Int", 0).value = product_id;
            }
            else
            {
                webapi_add_sql_param("@product_id", "Int", 0).value = System.DBNull.Value;
            }

            // All parameters are added before the single call to webapi_dbres_fill_full below.
            webapi_add_sql_param("@com_regno", "NVarChar", 50).value = com_regno;
            webapi_add_sql_param("@limit_year", "NVarChar", 50).value = teFullName.Text;
            webapi_add_sql_param("@product_name", "NVarChar", 200).value = teProduct_name.Text;
            webapi_add_sql_param("@loan_interest_rate", "Float", 0).value = ceLoan_interest_rate.Value;
            webapi_add_sql_param("@cost_of_paper", "Float", 0).value = ceCost_of_paper.Value;
            webapi_add_sql_param("@delegation_wage", "Float", 0).value = ceDelegation_wage.Value;
            webapi_add_sql_param("@pay_tax", "Float", 0).value = cePay_tax.Value;
            // file_link is the download URL, archive folder, a fixed literal and root_folder
            // concatenated, while file_name carries root_folder alone.
            webapi_add_sql_param("@file_link", "NVarChar", 500, (((DefaultSettings.FileArchive_DownloadURL + DefaultSettings.FileArchive_Folder) + @"{230F694E-A8A9-4B85-85A1-B07218E3B9E4}") + filepath));
            webapi_add_sql_param("@file_name", "NVarChar", 100, filepath);
            webapi_add_sql_param("@file_archive_memo", "NVarChar", 500).value = meFile_archive_Memo.Text.Trim();
            webapi_add_sql_param("@PLUGIN_NO_ERROR_MESSAGE", "Bit", 0).value = true;
            // On failure the dialog stays open with the user's input intact.
            Common_Output output = webapi_dbres_fill_full("set_fplend_product_add", "user_id", "work_fplendproduct");
            if (!output.is_succeeded)
            {
                if (output.msg != string.Empty)
                    SetOrShowErrMsg(output.msg);
                return;
            }

            // DialogResult OK closes the modal dialog only after the save succeeded.
            IsDBChanged = true;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs from btnOpenFile. It picks a local file, uploads it, and stores the resulting
        /// archive id on the product row.
        /// </summary>
        private void btnUploadFile_Click(object sender, System.EventArgs e)
        {
            // 필수데이터를 검사한다.
            string err = string.Empty;
            // The check reads teFullName (loan period) even though its message mentions the
            // product name.
            if (archive_folder == string.Empty)
            {
                err += "저장소경로가 잘못되었습니다.\n";
            }

            if (teFullName.Text.Trim() == string.Empty)
            {
                err += "상품명을 입력하여주세요\n";
            }

            if (err != string.Empty)
            {
                SetOrShowErrMsg(err);
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PDF파일|*.pdf|모든파일|*.*";

            // If the picker is cancelled, teFileLink keeps its previous text, and the upload form
            // is still opened with that text.
            if( ofd.ShowDialog() == DialogResult.OK )
                teFileLink.Text = ofd.FileName;

            ofd.Dispose();

            // 폼 호출
            FOnlineFileStaffs.FUploadFileProcess f = new FOnlineFileStaffs.FUploadFileProcess();
            // The upload form shares this form's connection and receives the local path plus the
            // "UploadFile" action.
            f.Conn = this.Conn;
            f.file_name = teFileLink.Text;//처리할 파일경로명
            f.Action = "UploadFile";


            // Only a successful upload changes archive_id, so a cancelled upload leaves the
            // earlier link state in place.
            if (f.ShowDialog() == DialogResult.OK)
            {
                archive_id = f.archive_id;

                // The product row is updated directly, keyed by product_id. In add mode product_id
                // is still -1 here.
                SqlCommand sqlcmd = new SqlCommand("update work_fplendproduct set file_archive_id = " + archive_id.ToString() + " where product_id = " + product_id.ToString(), Conn);
                try
                {
                    sqlcmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The command is disposed on the failure path too before returning, so
                    // IsDBChanged is not set.
                    sqlcmd.Parameters.Clear();
                    sqlcmd.Dispose();
                    SetOrShowErrMsg("파일저장소ID 업데이트 실패: " + ex.Message);
                    return;
                }

                sqlcmd.Parameters.Clear();
                sqlcmd.Dispose();

                IsDBChanged = true;

                MessageBox.Show("저장소에 파일을 업로드하였습니다.");
            }

            f.Dispose();
        }

        /// <summary>
        /// Runs from btnUploadFile. It deletes the archived file and then clears the link on the
        /// product.
        /// </summary>
        private void btnRemoveFile_Click(object sender, System.EventArgs e)
        {
            // Nothing is done without a link, and the user must confirm with Yes before anything
            // happens.
            if (teFileLink.Text.Trim() == string.Empty)
            {
                return;
            }

            if (MessageBox.Show("파일을 삭제하시겠습니까?" , "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question)!= DialogResult.Yes)
            {
                return;
            }

            // 파일 링크가 있는지 확인합니다.
            string file_name = string.Empty;

            // root_folder of the current archive_id is the path handed to the remove form. If
            // there is no row, the removal stops with a message.
            DBRes.Fill(tds, "select root_folder from FOnlinefilemanageDB.dbo.folder where folder_id = " + archive_id.ToString(), "FOnlinefilemanageDB.dbo.folder");
            if (tds.Tables["FOnlinefilemanageDB.dbo.folder"].Rows.Count > 0)
            {
                file_name = tds.Tables["FOnlinefilemanageDB.dbo.folder"].Rows[0]["root_folder"].ToString();
            }
            else
            {
                MessageBox.Show("파일이 등록되어 있지 않습니다.");
                return;
            }


            // 폼 호출
            FOnlineFileStaffs.FUploadFileProcess f = new FOnlineFileStaffs.FUploadFileProcess();
            f.Conn = this.Conn;
            f.Action = "RemoveFile";
            f.file_name = file_name;//처리할 파일경로명
            // If server deletion fails, the user may still choose to drop the link. Answering No
            // leaves both the file and the link untouched.
            if (f.ShowDialog() != DialogResult.OK)
            {
                f.Dispose();
                if (MessageBox.Show("서버에 파일을 삭제하지 못했습니다\n\n" +
                                   "이 경우에는 서버에 파일이 남아 있으며,\n" +
                                   "사용자가 삭제명령을 실행하여 서버에 남아 있는 파일을 삭제하더라도\n" +
                                   "확인은 적용되고, 실제파일은 서버에 남아 있어 관리 소홀 상황이 만들어집니다." +
                                   "이 경우에도 파일링크정보를 제거하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            f.Dispose();

            // The link is cleared through set_fplend_product_file_remove, keyed by com_regno and
            // the trimmed product name rather than product_id.
            webapi_add_sql_param("@com_regno", "NVarChar", 50, com_regno.ToString());
            webapi_add_sql_param("@product_name", "NVarChar", 50, teProduct_name.Text.Trim());
            Common_Output output = webapi_dbres_fill_full("set_fplend_product_file_remove", "user_id", "work_fplendproduct");
            if (!output.is_succeeded)
            {
                if (output.msg != string.Empty)
                    SetOrShowErrMsg(output.msg);
                return;
            }

            IsDBChanged = true;

            // file_archive_id is then nulled separately for this product_id. If that fails, the
            // procedure's change has already been made and IsDBChanged is already true.
            SqlCommand sqlcmd = new SqlCommand("update work_fplendproduct set file_archive_id = NULL where product_id = " + product_id.ToString(), Conn);
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                sqlcmd.Parameters.Clear();
                sqlcmd.Dispose();
                MessageBox.Show("파일저장소ID 업데이트 실패: " + ex.Message);
                return;
            }

            sqlcmd.Parameters.Clear();
            sqlcmd.Dispose();

            // The local state is reset to match, so a later confirm finds no folder and asks for a
            // file.
            archive_id = -1;

            teFileLink.Text = string.Empty;

            IsDBChanged = true;

            MessageBox.Show("파일이 서버에서 삭제되었습니다.");
        }

        /// <summary>
        /// Designer layout. Enter triggers btn_Confirm and Esc triggers btn_Close, which returns
        /// Cancel. The rate editor uses the format "###", which shows no decimals, while the three
        /// amount editors use "#,##0.####", with thousands separators and up to four decimals.
        /// teFileLink is read-only, so it changes only through the file handlers. The two small
        /// buttons are cross-wired: btnOpenFile runs the upload handler and btnUploadFile runs the
        /// remove handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLend_ManageProduct));
            this.teFullName = new DevExpress.XtraEditors.TextEdit();
            this.lbFullName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Confirm = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.lbFile_archive_Memo = new DevExpress.XtraEditors.LabelControl();
            this.meFile_archive_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.btnUploadFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.lbFileLink = new DevExpress.XtraEditors.LabelControl();
            this.teFileLink = new DevExpress.XtraEditors.TextEdit();
            this.lbProduct_name = new DevExpress.XtraEditors.LabelControl();
            this.teProduct_name = new DevExpress.XtraEditors.TextEdit();
            this.ceLoan_interest_rate = new DevExpress.XtraEditors.CalcEdit();
            this.lbLoan_interest_rate = new DevExpress.XtraEditors.LabelControl();
            this.lbPercent = new DevExpress.XtraEditors.LabelControl();
            this.lbWon = new DevExpress.XtraEditors.LabelControl();
            this.lbCost_of_paper = new DevExpress.XtraEditors.LabelControl();
            this.ceCost_of_paper = new DevExpress.XtraEditors.CalcEdit();
            this.lbWon2 = new DevExpress.XtraEditors.LabelControl();
            this.lbDelegation_wage = new DevExpress.XtraEditors.LabelControl();
            this.ceDelegation_wage = new DevExpress.XtraEditors.CalcEdit();
            this.lbWon3 = new DevExpress.XtraEditors.LabelControl();
            this.lbPay_tax = new DevExpress.XtraEditors.LabelControl();
            this.cePay_tax = new DevExpress.XtraEditors.CalcEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meFile_archive_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFileLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProduct_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoan_interest_rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCost_of_paper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelegation_wage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePay_tax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teFullName
            // 
            this.teFullName.Location = new System.Drawing.Point(126, 24);
            this.teFullName.Name = "teFullName";
            this.teFullName.Size = new System.Drawing.Size(137, 20);
            this.teFullName.TabIndex = 0;
            // 
            // lbFullName
            // 
            this.lbFullName.Location = new System.Drawing.Point(87, 27);
            this.lbFullName.Name = "lbFullName";
            this.lbFullName.Size = new System.Drawing.Size(33, 13);
            this.lbFullName.TabIndex = 170;
            this.lbFullName.Text = "대출기간";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btn_Confirm);
            this.panelControl1.Controls.Add(this.btn_Close);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 372);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(452, 41);
            this.panelControl1.TabIndex = 9;
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Confirm.Location = new System.Drawing.Point(253, 10);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(106, 23);
            this.btn_Confirm.TabIndex = 0;
            this.btn_Confirm.Text = "등      록";
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(365, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "닫      기";
            // 
            // lbFile_archive_Memo
            // 
            this.lbFile_archive_Memo.Location = new System.Drawing.Point(49, 233);
            this.lbFile_archive_Memo.Name = "lbFile_archive_Memo";
            this.lbFile_archive_Memo.Size = new System.Drawing.Size(264, 13);
            this.lbFile_archive_Memo.TabIndex = 177;
            this.lbFile_archive_Memo.Text = "대출기간         상품명           대출이율  종이계약서 비용 등 ";
            // 
            // meFile_archive_Memo
            // 
            this.meFile_archive_Memo.EditValue = resources.GetString("meFile_archive_Memo.EditValue");
            this.meFile_archive_Memo.Location = new System.Drawing.Point(126, 252);
            this.meFile_archive_Memo.Name = "meFile_archive_Memo";
            this.meFile_archive_Memo.Size = new System.Drawing.Size(290, 103);
            this.meFile_archive_Memo.TabIndex = 8;
            // 
            // btnUploadFile
            // 
            this.btnUploadFile.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUploadFile.Appearance.Options.UseBackColor = true;
            this.btnUploadFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnUploadFile.Location = new System.Drawing.Point(293, 206);
            this.btnUploadFile.Name = "btnUploadFile";
            this.btnUploadFile.Size = new System.Drawing.Size(24, 21);
            this.btnUploadFile.TabIndex = 7;
            this.btnUploadFile.ToolTip = "파일을 서버저장소에 업로드하기";
            this.btnUploadFile.Click += new System.EventHandler(this.btnRemoveFile_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOpenFile.Appearance.Options.UseBackColor = true;
            this.btnOpenFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnOpenFile.Location = new System.Drawing.Point(266, 206);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(24, 21);
            this.btnOpenFile.TabIndex = 6;
            this.btnOpenFile.ToolTip = "파일 선택";
            this.btnOpenFile.Click += new System.EventHandler(this.btnUploadFile_Click);
            // 
            // lbFileLink
            // 
            this.lbFileLink.Location = new System.Drawing.Point(49, 188);
            this.lbFileLink.Name = "lbFileLink";
            this.lbFileLink.Size = new System.Drawing.Size(237, 13);
            this.lbFileLink.TabIndex = 172;
            this.lbFileLink.Text = "파일링크(서버에 업로드한 경우에만 링크가 유지됩니다)";
            // 
            // teFileLink
            // 
            this.teFileLink.Location = new System.Drawing.Point(126, 207);
            this.teFileLink.Name = "teFileLink";
            this.teFileLink.Properties.ReadOnly = true;
            this.teFileLink.Size = new System.Drawing.Size(137, 20);
            this.teFileLink.TabIndex = 171;
            // 
            // lbProduct_name
            // 
            this.lbProduct_name.Location = new System.Drawing.Point(89, 53);
            this.lbProduct_name.Name = "lbProduct_name";
            this.lbProduct_name.Size = new System.Drawing.Size(31, 13);
            this.lbProduct_name.TabIndex = 179;
            this.lbProduct_name.Text = "상품명";
            // 
            // teProduct_name
            // 
            this.teProduct_name.Location = new System.Drawing.Point(126, 50);
            this.teProduct_name.Name = "teProduct_name";
            this.teProduct_name.Size = new System.Drawing.Size(137, 20);
            this.teProduct_name.TabIndex = 1;
            // 
            // ceLoan_interest_rate
            // 
            this.ceLoan_interest_rate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ceLoan_interest_rate.Location = new System.Drawing.Point(126, 76);
            this.ceLoan_interest_rate.Name = "ceLoan_interest_rate";
            this.ceLoan_interest_rate.Properties.DisplayFormat.FormatString = "###";
            this.ceLoan_interest_rate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ceLoan_interest_rate.Properties.EditFormat.FormatString = "###";
            this.ceLoan_interest_rate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ceLoan_interest_rate.Properties.Mask.EditMask = "###";
            this.ceLoan_interest_rate.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.ceLoan_interest_rate.Size = new System.Drawing.Size(37, 20);
            this.ceLoan_interest_rate.TabIndex = 2;
            // 
            // lbLoan_interest_rate
            // 
            this.lbLoan_interest_rate.Location = new System.Drawing.Point(49, 79);
            this.lbLoan_interest_rate.Name = "lbLoan_interest_rate";
            this.lbLoan_interest_rate.Size = new System.Drawing.Size(71, 13);
            this.lbLoan_interest_rate.TabIndex = 181;
            this.lbLoan_interest_rate.Text = "대출이율(연)";
            // 
            // lbPercent
            // 
            this.lbPercent.Location = new System.Drawing.Point(169, 79);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(11, 13);
            this.lbPercent.TabIndex = 182;
            this.lbPercent.Text = "%";
            // 
            // lbWon
            // 
            this.lbWon.Location = new System.Drawing.Point(169, 105);
            this.lbWon.Name = "lbWon";
            this.lbWon.Size = new System.Drawing.Size(17, 13);
            this.lbWon.TabIndex = 185;
            this.lbWon.Text = "원 ";
            // 
            // lbCost_of_paper
            // 
            this.lbCost_of_paper.Location = new System.Drawing.Point(20, 105);
            this.lbCost_of_paper.Name = "lbCost_of_paper";
            this.lbCost_of_paper.Size = new System.Drawing.Size(100, 13);
            this.lbCost_of_paper.TabIndex = 184;
            this.lbCost_of_paper.Text = "종이계약서 비용(부)";
            // 
            // ceCost_of_paper
            // 
            this.ceCost_of_paper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ceCost_of_paper.Location = new System.Drawing.Point(126, 102);
            this.ceCost_of_paper.Name = "ceCost_of_paper";
            this.ceCost_of_paper.Properties.DisplayFormat.FormatString = "#,##0.####";
            this.ceCost_of_paper.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ceCost_of_paper.Properties.EditFormat.FormatString = "#,##0.####";
            this.ceCost_of_paper.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ceCost_of_paper.Properties.Mask.EditMask = "#,##0.####";
            this.ceCost_of_paper.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.ceCost_of_paper.Size = new System.Drawing.Size(37, 20);
            this.ceCost_of_paper.TabIndex = 3;
            // 
            // lbWon2
            // 
            this.lbWon2.Location = new System.Drawing.Point(219, 131);
            this.lbWon2.Name = "lbWon2";
            this.lbWon2.Size = new System.Drawing.Size(6, 13);
            this.lbWon2.TabIndex = 188;
            this.lbWon2.Text = "원 ";
            // 
            // lbDelegation_wage
            // 
            this.lbDelegation_wage.Location = new System.Drawing.Point(59, 131);
            this.lbDelegation_wage.Name = "lbDelegation_wage";
            this.lbDelegation_wage.Size = new System.Drawing.Size(61, 13);
            this.lbDelegation_wage.TabIndex = 187;
            this.lbDelegation_wage.Text = "위임비(월)";
            // 
            // ceDelegation_wage
            // 
            this.ceDelegation_wage.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ceDelegation_wage.Location = new System.Drawing.Point(126, 128);
            this.ceDelegation_wage.Name = "ceDelegation_wage";
            this.ceDelegation_wage.Properties.DisplayFormat.FormatString = "#,##0.####";
            this.ceDelegation_wage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ceDelegation_wage.Properties.EditFormat.FormatString = "#,##0.####";
            this.ceDelegation_wage.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ceDelegation_wage.Properties.Mask.EditMask = "#,##0.####";
            this.ceDelegation_wage.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.ceDelegation_wage.Size = new System.Drawing.Size(87, 20);
            this.ceDelegation_wage.TabIndex = 4;
            // 
            // lbWon3
            // 
            this.lbWon3.Location = new System.Drawing.Point(219, 157);
            this.lbWon3.Name = "lbWon3";
            this.lbWon3.Size = new System.Drawing.Size(6, 13);
            this.lbWon3.TabIndex = 191;
            this.lbWon3.Text = "원 ";
            // 
            // lbPay_tax
            // 
            this.lbPay_tax.Location = new System.Drawing.Point(61, 157);
            this.lbPay_tax.Name = "lbPay_tax";
            this.lbPay_tax.Size = new System.Drawing.Size(59, 13);
            this.lbPay_tax.TabIndex = 190;
            this.lbPay_tax.Text = "납세 관리비";
            // 
            // cePay_tax
            // 
            this.cePay_tax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cePay_tax.Location = new System.Drawing.Point(126, 154);
            this.cePay_tax.Name = "cePay_tax";
            this.cePay_tax.Properties.DisplayFormat.FormatString = "#,##0.####";
            this.cePay_tax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cePay_tax.Properties.EditFormat.FormatString = "#,##0.####";
            this.cePay_tax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cePay_tax.Properties.Mask.EditMask = "#,##0.####";
            this.cePay_tax.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.cePay_tax.Size = new System.Drawing.Size(87, 20);
            this.cePay_tax.TabIndex = 5;
            // 
            // FLend_ManageProduct
            // 
            this.AcceptButton = this.btn_Confirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(452, 413);
            this.Controls.Add(this.lbWon3);
            this.Controls.Add(this.lbPay_tax);
            this.Controls.Add(this.cePay_tax);
            this.Controls.Add(this.lbWon2);
            this.Controls.Add(this.lbDelegation_wage);
            this.Controls.Add(this.ceDelegation_wage);
            this.Controls.Add(this.lbWon);
            this.Controls.Add(this.lbCost_of_paper);
            this.Controls.Add(this.ceCost_of_paper);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.lbLoan_interest_rate);
            this.Controls.Add(this.ceLoan_interest_rate);
            this.Controls.Add(this.lbProduct_name);
            this.Controls.Add(this.teProduct_name);
            this.Controls.Add(this.lbFile_archive_Memo);
            this.Controls.Add(this.meFile_archive_Memo);
            this.Controls.Add(this.btnUploadFile);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.lbFileLink);
            this.Controls.Add(this.teFileLink);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lbFullName);
            this.Controls.Add(this.teFullName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FLend_ManageProduct";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "대출상품설정";
            this.Load += new System.EventHandler(this.FLend_ManageProduct_Load);
            this.Shown += new System.EventHandler(this.FLend_ManageProduct_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.teFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meFile_archive_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFileLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProduct_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoan_interest_rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCost_of_paper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelegation_wage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePay_tax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
