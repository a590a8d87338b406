using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// Shows one photo of a product group full size. The photo tile sets Conn, group_num and the
    /// file name on the file server, the same file the tile previews.
    /// </summary>
    public class FPhotoViewer : FormPlugin
    {
        public string group_num = string.Empty;
        public string file_name = string.Empty;

        public FPhotoViewer()
        {
            InitializeComponent();
        }

        private void FPhotoViewer_Load(object sender, EventArgs e)
        {
            // Load runs after the tile has set group_num and file_name, so the title and URL use
            // those values.
            this.Text = group_num + " - " + file_name;
            // Same address as the tile's preview: download URL, folder, "/" and the file name.
            WebRequest myWebRequest = WebRequest.Create(FormPlugin.DefaultSettings.FileArchive_DownloadURL + FormPlugin.DefaultSettings.FileArchive_Folder + "/" + file_name);
            try
            {
                using (WebResponse myWebResponse = myWebRequest.GetResponse())
                {
                    using (Stream myStream = myWebResponse.GetResponseStream())
                    {
                        // The viewer sets the image only when the download and decode succeed.
                        // Otherwise the editor stays empty and shows NullText.
                        pePhoto.Image = Image.FromStream(myStream);
                    }
                }
            }
            catch (WebException ee)
            {
                // Only network errors are caught here. The message replaces "No Photo" so the
                // failure shows where the image would be.
                pePhoto.Properties.NullText = "Photo: " + ee.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        public PictureEdit pePhoto;
        private SimpleButton btnClose;

        private void InitializeComponent()
        {
            this.pePhoto = new DevExpress.XtraEditors.PictureEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // pePhoto
            // 
            this.pePhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePhoto.Name = "pePhoto";
            this.pePhoto.Properties.NullText = "No Photo";
            this.pePhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(600, 30);
            this.btnClose.Text = "Хаах";
            // 
            // FPhotoViewer
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(600, 630);
            this.Controls.Add(this.pePhoto);
            this.Controls.Add(this.btnClose);
            this.Name = "FPhotoViewer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FPhotoViewer";
            this.Load += new System.EventHandler(this.FPhotoViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
