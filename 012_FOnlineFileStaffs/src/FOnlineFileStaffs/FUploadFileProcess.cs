/*
 * Runs one file transfer per dialog: Form_Shown picks the upload, download or delete
 * BackgroundWorker from Action, and each worker's DoWork stores a webdata result object in a field
 * that the matching RunWorkerCompleted reads on the UI thread. An upload first shrinks a copy of
 * any JPG or PNG image larger than 1500 pixels, sends the file under a name built from UserID and
 * the next TB_ARCHIVE_INFO ID, then inserts a row and keeps its new ID in archive_id. The cancel
 * button stays disabled while a worker runs. Completion enables it and sets DialogResult to OK on
 * success, while a failure leaves the dialog open with the reason in label_msg.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using PluginInterface;
using PluginInterface.Share;
using static PluginInterface.Share.FormFileHelper;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Data.Common;
using System.ComponentModel;

namespace FOnlineFileStaffs 
{
    public class FUploadFileProcess : FormPlugin
    {
	    /// <summary>
	    /// Each result field is written by its worker's DoWork and read only by that worker's
	    /// RunWorkerCompleted, which runs after DoWork returns.
	    /// </summary>
	    webdata.UploadFile_OutPut uploadFile_Output;
		PluginInterface.FormPlugin.Common_Output common_Output;
		webdata.DeleteFile_OutPut deleteFile_Output;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar_download;
        private System.ComponentModel.BackgroundWorker backgroundWorker_upload;
        private DevExpress.XtraEditors.SimpleButton simpleButton_cancel;
        private System.ComponentModel.BackgroundWorker backgroundWorker_download;
        private System.ComponentModel.BackgroundWorker backgroundWorker_delete;
        private System.Windows.Forms.Label label_msg;

        /// <summary>
        /// Reused by each upload to read the current highest archive ID.
        /// </summary>
        DataSet dataSet = new DataSet();

		/// <summary>
		/// "Upload", "Download" or "Delete", or another name callers use for one of them (listed
		/// at each case of Form_Shown). Any other value starts no worker and leaves the cancel
		/// button disabled.
		/// </summary>
		public string Action = "Upload";

		/// <summary>
		/// For an upload, the local file to send; it is replaced by the path of the resized copy
		/// when an image is shrunk, and that replaced path is what gets stored in ARCHIVE_PATH. For
		/// a delete, it is passed as given to DeleteFileHttp.
		/// </summary>
		public string file_name = string.Empty;
		public string download_file_on_server = string.Empty;//下载文件的网络相对路径与名称
		public string download_file_on_local = string.Empty;//下载文件到本地的路径与名称
        /// <summary>
        /// Stays -1 until the upload's INSERT returns the new row's identity.
        /// </summary>
        public int archive_id = -1;

        public FUploadFileProcess()
        {
            InitializeComponent();
			DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
        }

		private void Form_Load(object sender, EventArgs e)
        {

        }

        private void Form_Shown(object sender, EventArgs e)
        {
			// Stays disabled until a RunWorkerCompleted handler enables it, which Form_FormClosed
			// uses as the sign that no worker is running.
			simpleButton_cancel.Enabled = false;
			switch (Action)
			{
				case "Upload": case "UploadFile": case "add": case "INSERT":
					label_msg.Text = "准备上传" + Path.GetFileName(file_name) + "";
                    backgroundWorker_upload.RunWorkerAsync();
					break;
				case "Download": case "download": case "Open":
					backgroundWorker_download.RunWorkerAsync();
					break;
				case "Delete": case "RemoveFile": case "browse":
					backgroundWorker_delete.RunWorkerAsync();
					break;
				default:
					break;
			}
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing while a worker is still running clears any dialog result, so the caller does
            // not read the close as a success or a cancel.
            if(!simpleButton_cancel.Enabled)
			{
				this.DialogResult = DialogResult.None;
			}
        }

        private void backgroundWorker_upload_DoWork(object sender, DoWorkEventArgs e)
        {
			// A fresh result object is created first, so the completed handler always has one to
			// read, even after an early return.
			uploadFile_Output = new webdata.UploadFile_OutPut();
			uploadFile_Output.is_succeeded = false;

            string extension = Path.GetExtension(file_name);
            // Only these four exact spellings are resized; for example ".Jpg" or ".jpeg" is
            // uploaded unchanged.
            if(extension == ".jpg" || extension == ".JPG" || extension == ".png" || extension == ".PNG")
            {
                Image imageOriginal = Image.FromFile(file_name);
                if (imageOriginal.Width > 1500 || imageOriginal.Height > 1500)
                {
                    // Returns null if drawing fails, and the upload then stops with is_succeeded
                    // still false.
                    Image imageNew = ResizeImage(imageOriginal, 1500, 1500);
                    if (imageNew == null)
                        return;
                    // For example, "C:\a\photo.jpg" becomes "C:\a\photo_resized.jpg", and the rest
                    // of the upload sends that copy.
                    file_name = Path.Combine(Path.GetDirectoryName(file_name), Path.GetFileNameWithoutExtension(file_name) + "_resized" + extension);
                    try
                    {
                        switch (extension)
                        {
                            case ".jpg":
                                imageNew.Save(file_name, ImageFormat.Jpeg);
                                break;
                            case ".JPG":
                                imageNew.Save(file_name, ImageFormat.Jpeg);
                                break;
                            case ".png":
                                imageNew.Save(file_name, ImageFormat.Png);
                                break;
                            case ".PNG":
                                imageNew.Save(file_name, ImageFormat.Png);
                                break;
                            default:
                                break;
                        }
                    }
                    catch (IOException ex)
                    {
                        uploadFile_Output.msg = "更改图片大小失败了。错误信息：" + ex.Message;
                        return;
                    }
                }
            }

            FileInfo f = new FileInfo(file_name);
            // f.Length is a long, so this is integer division: the size is whole kilobytes,
            // rounded down, so 2047 bytes gives 1.
            float length = f.Length / 1024;

            DBRes.Fill(dataSet, @"SELECT MAX(ID) FROM TB_ARCHIVE_INFO", "TB_ARCHIVE_INFO");
            // The server file name uses MAX(ID) + 1. For example, a maximum of 41 and UserID 7
            // give "7_42.jpg"; an empty table counts as 0.
            int archive_info_ID = Convert.ToInt32(NULL.Contains(dataSet.Tables["TB_ARCHIVE_INFO"].Rows[0][0]) ? 0 : dataSet.Tables["TB_ARCHIVE_INFO"].Rows[0][0]) + 1;
            string destination_file_name = string.Empty;
            destination_file_name = UserID.ToString() + "_" + archive_info_ID.ToString() + Path.GetExtension(file_name);

            // The control references are passed so the upload call can report its own progress;
            // its result replaces the object created above.
            uploadFile_Output = webdata.UploadFileHttp(file_name, destination_file_name, progressBar_download, label_msg);
			if (!uploadFile_Output.is_succeeded)
			{
				//共享文档上传失败
				return;
			}

            // The batch inserts the row and then returns the identity it generated, which
            // ExecuteScalar reads as archive_id.
            SqlCommand destination_file_insert_command = new SqlCommand(@"INSERT INTO TB_ARCHIVE_INFO(USER_ID,ARCHIVE_NAME,ARCHIVE_URL,ARCHIVE_PATH,ARCHIVE_ORIGIN_NAME,ARCHIVE_SIZE,EDIT_LOCK,MODIFY_TIME) values(@USER_ID,@ARCHIVE_NAME,@ARCHIVE_URL,@ARCHIVE_PATH,@ARCHIVE_ORIGIN_NAME,@ARCHIVE_SIZE,0,getutcdate());SELECT @@IDENTITY", this.Conn);
            destination_file_insert_command.Parameters.Add("@ARCHIVE_NAME", SqlDbType.NVarChar, 1000).Value = destination_file_name;
            destination_file_insert_command.Parameters.Add("@ARCHIVE_URL", SqlDbType.NVarChar, 1000).Value = DefaultSettings.FileArchive_DownloadURL + DefaultSettings.FileArchive_Folder + FormPluginParameters.ORGANIZATION_FOLDER_NAME_ON_SERVER + "/" + destination_file_name;
			destination_file_insert_command.Parameters.Add("@USER_ID", SqlDbType.Int).Value = UserID;
			destination_file_insert_command.Parameters.Add("@ARCHIVE_SIZE", SqlDbType.Float).Value = length;
            destination_file_insert_command.Parameters.Add("@ARCHIVE_PATH", SqlDbType.NVarChar, 500).Value = file_name;
            destination_file_insert_command.Parameters.Add("@ARCHIVE_ORIGIN_NAME", SqlDbType.NVarChar, 500).Value = Path.GetFileName(file_name);
			// At most two attempts. If a failure leaves the connection closed and it reopens, the
			// insert is tried again. If the connection cannot be reopened, or the failure happened
			// on an open connection, the error text is stored and the worker returns.
			for (int RetryTime = 0; RetryTime < 2; RetryTime++)
			{
				try
				{
                    archive_id = Convert.ToInt32(destination_file_insert_command.ExecuteScalar());
				}
				catch (Exception ex)
				{
					string msg = "数据库操作失败，错误代码：" + ex.Message;
					if (this.Conn.State != ConnectionState.Open)
					{
						try
						{
							this.Conn.Open();
						}
						catch
						{
						}
						if (this.Conn.State != ConnectionState.Open)
						{
							msg = "无法与数据库服务器及网络服务器建立连接，建议您：\r\n检查网络连接、确认系统ODBC配置、确认您是否已登录示例单位局域网。";
						}
						else
						{
							continue;
						}
					}
					destination_file_insert_command.Parameters.Clear();
			        destination_file_insert_command.Dispose();
					uploadFile_Output.msg = msg;
					uploadFile_Output.is_succeeded = false;
					return;
				}
				break;
			}
			destination_file_insert_command.Parameters.Clear();
			destination_file_insert_command.Dispose();
        }

        private void backgroundWorker_upload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
			// Enabling the button first lets Form_FormClosed keep whatever DialogResult is set
			// next.
			simpleButton_cancel.Enabled = true;
			progressBar_download.Visible = false;
			if (uploadFile_Output.is_succeeded)
			{
				label_msg.Text = "上传成功。";
				this.DialogResult = DialogResult.OK;
			}
			else
				label_msg.Text = "上传文件失败，原因是：" + uploadFile_Output.msg;
        }

        private void bytesDownloadedEventHandler(ByteArgs e)
        {
            // Raised on the download worker's thread; the controls are updated on the UI thread.
            if (InvokeRequired) { Invoke(new Action(() => bytesDownloadedEventHandler(e))); return; }
            // update the progress bar
            progressBar_download.Maximum = e.total;
            // The step is added only while the sum stays within Maximum. For example, with Maximum
            // 100, Value 90 and downloaded 20, the sum of 110 is over the limit, so the bar is
            // left as it is and the finished text is shown.
            if (progressBar_download.Value + e.downloaded <= progressBar_download.Maximum)
			{
				progressBar_download.Value += e.downloaded;
				label_msg.Text = "正在下载" + Path.GetFileName(download_file_on_local) + "...";
            }
			else
			{
				label_msg.Text = "正在下载" + Path.GetFileName(download_file_on_local) + "...完成。";
			}
            progressBar_download.Refresh();
            Invalidate();//刷新以防对话框刷新不及时，这样用户就可以知道你这个软件在干什么了，也可以取消操作
        }

        private void backgroundWorker_download_DoWork(object sender, DoWorkEventArgs e)
        {
			// DoWork runs off the UI thread, so the bar is reset through Invoke before any
			// progress event arrives.
			Invoke(new Action(() => { progressBar_download.Maximum = 0; progressBar_download.Value = 0; }));
            // The handler is attached only for the length of this call. Removing it with a new
            // delegate still works, because delegates compare equal by their target and method.
            webdata.bytesDownloaded += new BytesDownloadedEventHandler(bytesDownloadedEventHandler);
			common_Output = webdata.downloadFromWeb(DefaultSettings.FileArchive_DownloadURL + DefaultSettings.FileArchive_Folder + FormPluginParameters.ORGANIZATION_FOLDER_NAME_ON_SERVER + "/", download_file_on_server, download_file_on_local);
			webdata.bytesDownloaded -= new BytesDownloadedEventHandler(bytesDownloadedEventHandler);
			if (common_Output.is_succeeded)
			{
				// On success, completion is held back by one second, so the finished progress
				// stays on screen before RunWorkerCompleted sets DialogResult.
				System.Threading.Thread.Sleep(1000);
			}
        }

        private void backgroundWorker_download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
			simpleButton_cancel.Enabled = true;
			// Failure sets DialogResult to None and shows the message, which keeps the dialog open
			// until the user presses cancel.
			if (common_Output.is_succeeded)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				label_msg.Text = common_Output.msg;
				this.DialogResult = DialogResult.None;
			}
        }

        private void backgroundWorker_delete_DoWork(object sender, DoWorkEventArgs e)
        {
            deleteFile_Output = webdata.DeleteFileHttp(this.file_name);
        }

        private void backgroundWorker_delete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            simpleButton_cancel.Enabled = true;
            // Works the same way as the download completion: OK on success, otherwise the message
            // is shown and the dialog stays open.
            if (deleteFile_Output.is_succeeded)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                label_msg.Text = deleteFile_Output.msg;
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// 置换图片大小
        /// </summary>
        public Image ResizeImage(Image image, int max_width, int max_height)
        {
            Graphics graphic;
            int newWidth = 0;
            int newHeight = 0;
            // Both sides must be strictly under the limits to keep the original size. For example,
            // 1500×900 goes to the scaling branch and still comes out as 1500×900.
            if(image.Width < max_width && image.Height < max_height)
            {
                newWidth = image.Width;
                newHeight = image.Height;
            }
            else
            {
                double ratio = (double)image.Width / (double)image.Height;
                // Holds exactly when ratio is at least 1, that is, for wide or square images. For
                // example, 3000×2000 has ratio 1.5 and becomes 1500×1000, while 2000×3000 has
                // ratio about 0.667, gives 2250 > 1500, and takes the other branch to become
                // 1000×1500.
                if(max_width / ratio <= max_width)
                {
                    newWidth = max_width;
                    newHeight = Convert.ToInt32((double)max_width / ratio);
                }
                else
                {
                    newWidth = Convert.ToInt32((double)max_height * ratio);
                    newHeight = max_height;
                }
            }
            Rectangle rectangle = new Rectangle(0, 0, newWidth, newHeight);
            Bitmap bitmap = new Bitmap(newWidth, newHeight);
            try
            {
                // The copy keeps the source DPI, so its printed size scales with its pixel size. A
                // JPEG without density units reads as 0 DPI under Mono; its copy keeps the default.
                if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution); //设置图像水平和垂直分辨率     

                graphic = Graphics.FromImage(bitmap);
                try
                {
                    // SourceCopy writes the source pixels over the empty bitmap instead of
                    // blending with it, which keeps PNG transparency.
                    graphic.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    ImageAttributes imageAttributes = new ImageAttributes();
                    try
                    {
                        // Mirrored tiling gives the bicubic filter real pixels at the borders, so
                        // the edges of the scaled picture do not blend toward transparent.
                        imageAttributes.SetWrapMode(WrapMode.TileFlipXY);//固定裁剪图片边缘     

                        graphic.DrawImage(image, rectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
                    }
                    finally
                    {
                        imageAttributes.Dispose();
                    }
                }
                finally
                {
                    if (graphic != null)
                        graphic.Dispose();
                }

                // The caller owns the returned bitmap; the Graphics and ImageAttributes used to
                // draw it are already disposed.
                return bitmap;
            }
            catch (Exception ex)
            {
                // Any drawing failure is reported in the label and turned into null, which
                // backgroundWorker_upload_DoWork treats as a reason to stop.
                label_msg.Text = "更改图片大小失败了。原因是：" + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless dialog. The cancel button returns DialogResult.Cancel and is also
        /// the form's CancelButton, so Esc presses it. Each worker is wired to its DoWork and
        /// RunWorkerCompleted handlers, and Shown starts the work.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar_download = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker_upload = new System.ComponentModel.BackgroundWorker();
            this.simpleButton_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorker_download = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_delete = new System.ComponentModel.BackgroundWorker();
            this.label_msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar_download
            // 
            this.progressBar_download.Location = new System.Drawing.Point(12, 78);
            this.progressBar_download.Name = "progressBar_download";
            this.progressBar_download.Size = new System.Drawing.Size(268, 10);
            this.progressBar_download.Step = 1;
            this.progressBar_download.TabIndex = 1;
            // 
            // backgroundWorker_upload
            // 
            this.backgroundWorker_upload.WorkerSupportsCancellation = true;
            this.backgroundWorker_upload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_upload_DoWork);
            this.backgroundWorker_upload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_upload_RunWorkerCompleted);
            // 
            // simpleButton_cancel
            // 
            this.simpleButton_cancel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.simpleButton_cancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.simpleButton_cancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.simpleButton_cancel.Appearance.Options.UseBackColor = true;
            this.simpleButton_cancel.Appearance.Options.UseBorderColor = true;
            this.simpleButton_cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.simpleButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_cancel.Location = new System.Drawing.Point(110, 96);
            this.simpleButton_cancel.Name = "simpleButton_cancel";
            this.simpleButton_cancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_cancel.TabIndex = 2;
            this.simpleButton_cancel.Text = "取消";
            // 
            // backgroundWorker_download
            // 
            this.backgroundWorker_download.WorkerSupportsCancellation = true;
            this.backgroundWorker_download.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_download_DoWork);
            this.backgroundWorker_download.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_download_RunWorkerCompleted);
            // 
            // backgroundWorker_delete
            // 
            this.backgroundWorker_delete.WorkerSupportsCancellation = true;
            this.backgroundWorker_delete.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_delete_DoWork);
            this.backgroundWorker_delete.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_delete_RunWorkerCompleted);
            // 
            // label_msg
            // 
            this.label_msg.Location = new System.Drawing.Point(12, 12);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(268, 61);
            this.label_msg.TabIndex = 3;
            this.label_msg.Text = "请稍候...";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FUploadFileProcess
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_cancel;
            this.ClientSize = new System.Drawing.Size(292, 130);
            this.Controls.Add(this.label_msg);
            this.Controls.Add(this.simpleButton_cancel);
            this.Controls.Add(this.progressBar_download);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FUploadFileProcess";
            this.ShowIcon = false;
            this.Text = "文件传输";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.ResumeLayout(false);
        }
    }
}
