/*
 * Shows one product as a grid cell, with code, name, category, price and stock labels above a
 * photo area and a row of dots, one per file row. LoadThings shortens overlong labels, then loads
 * the file_distribution rows for group_num over Conn into ds1, draws the dots and marks the file
 * whose id is in file_dist_id. Clicking a dot or the outer part of the photo moves file_dist_id
 * and starts background_worker_, which downloads the image from the file archive URL; the
 * completion handler then shows it on the UI thread. group_num and Conn must be set before
 * LoadThings runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PluginForms
{
    public class _CellOfProductPhotoGrid : UserControl
    {
        /// <summary>
        /// These three events report mouse activity on the cell as a whole; the handlers below
        /// raise them with this control as sender, whichever child was under the mouse.
        /// </summary>
        public delegate void _MouseDoubleClick(object sender, MouseEventArgs e);
        public event _MouseDoubleClick _mouseDoubleClick;
        public delegate void _MouseHover(object sender, EventArgs e);
        public event _MouseHover _mouseHover;
        public delegate void _MouseLeave(object sender, EventArgs e);
        public event _MouseLeave _mouseLeave;
        /// <summary>
        /// Holds one table, named by ds1TN, with the file_distribution rows of the current
        /// group_num; get_file_distr replaces that table on each load.
        /// </summary>
        DataSet ds1 = new DataSet();
        public string group_num = string.Empty;
        string ds1TN = "ds1TN";
        /// <summary>
        /// Id of the file row being shown, or -1 when none is chosen; it is kept across reloads, so
        /// a reload keeps the same file when its id is still present.
        /// </summary>
        int file_dist_id = -1;
        public int warehouse_id = -1;
        /// <summary>
        /// Dot colors: the first for every dot, the second for the dot of file_dist_id.
        /// </summary>
        Color cel_pu_lb_color = Color.LightBlue;
        Color cel_pu_lb_selected_color = Color.Blue;
        public SqlConnection Conn;
        /// <summary>
        /// Forwards a double click from the cell or one of its children as the cell's own event.
        /// </summary>
        private void _CellOfProductPhotoGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _mouseDoubleClick(this, e);
        }
        private void _CellOfProductPhotoGrid_MouseHover(object sender, EventArgs e)
        {
            _mouseHover(this, e);
        }
        private void _CellOfProductPhotoGrid_MouseLeave(object sender, EventArgs e)
        {
            _mouseLeave(this, e);
        }
        public _CellOfProductPhotoGrid()
        {
            InitializeComponent();
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            // panel_scroll is parented to pePhoto so it draws over the picture, 1 px from the
            // top-right corner: with widths 200 and 16, Left = 200 - 16 - 1 = 183.
            panel_scroll.BackgroundImage = (Image)PluginInterface._static.rm.GetObject("Photo_Scrol");
            panel_scroll.Parent = pePhoto;
            panel_scroll.Top = 1;
            panel_scroll.Left = pePhoto.Width - panel_scroll.Width - 1;
            //~EventHandler
            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.Controls[i].MouseDoubleClick += new MouseEventHandler(_CellOfProductPhotoGrid_MouseDoubleClick);
                this.Controls[i].MouseHover += new EventHandler(_CellOfProductPhotoGrid_MouseHover);
                this.Controls[i].MouseLeave += new EventHandler(_CellOfProductPhotoGrid_MouseLeave);
            }
        }
        private void _CellOfProductPhotoGrid_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The photo is not fetched here: timer_ (1 s interval) starts the worker on its tick, and
        /// only when rows exist, an archive folder is configured and no image is shown yet.
        /// </summary>
        public void LoadThings()
        {
            text_test(lbGroupNum);
            text_test(lbName);
            text_test(lbCateg);
            get_file_distr();
            //~Зураг зөөврөөр татах
            if (ds1.Tables[ds1TN].Rows.Count > 0 && PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder != string.Empty)
            {
                pePhoto.Properties.NullText = "Photo";
                if (pePhoto.Image == null)
                {
                    timer_.Start();
                }
            }
            else
            {
                pePhoto.Properties.NullText = "No Photo";
            }
        }
        /// <summary>
        /// Reads the group's file rows, draws the dots and colors the one for file_dist_id, picking
        /// the first row's id when nothing was chosen yet.
        /// </summary>
        private void get_file_distr()
        {
            //~Сонгогдсон барааны файл хуваарилалтийг татна
            SqlDataAdapter sda = new SqlDataAdapter("select * from file_distribution where group_num=@group_num", Conn);
            sda.SelectCommand.Parameters.Add("@group_num", SqlDbType.NVarChar, 50).Value = group_num;
            // Dropping the old table first keeps Fill from merging the new rows into the previous
            // result.
            if (ds1.Tables.IndexOf(ds1TN) >= 0)
            {
                ds1.Tables.Remove(ds1TN);
            }
            try
            {
                sda.Fill(ds1, ds1TN);
            }
            catch
            {
                // An empty table keeps the row-count checks working after a failed load.
                if (ds1.Tables.IndexOf(ds1TN) < 0)
                {
                    ds1.Tables.Add(ds1TN);
                }
            }
            sda.Dispose();
            //~Хуваарьлагдсан файлуудыг харуулна
            if (ds1.Tables[ds1TN].Rows.Count > 0)
            {
                if (file_dist_id == -1)
                {
                    file_dist_id = Convert.ToInt32(ds1.Tables[ds1TN].Rows[0]["id"]);
                }
                draw_dots();
                // Dot names are 1-based, so row index i maps to "pic_" + (i + 1); the loop stops
                // once the selected dot is colored.
                for (int i = 0; i < ds1.Tables[ds1TN].Rows.Count; i++)
                {
                    if (Convert.ToInt32(ds1.Tables[ds1TN].Rows[i]["id"]) == file_dist_id)
                    {
                        ((LabelControl)this.Controls["pic_" + Convert.ToString(i + 1)]).ForeColor = cel_pu_lb_selected_color;
                        return;
                    }
                }
            }
            else
            {
                // With no rows there is nothing to select, so the next load starts from the first
                // row again.
                file_dist_id = -1;
            }
        }
        /// <summary>
        /// Adds one small label per row under the photo, centred in the cell. Example: 3 rows of
        /// width 5 with gap 2 take 3*5 + 2*2 = 19 px, so in a 208 px cell l = (208 - 19) / 2 = 94
        /// and the dots sit at 94, 101 and 108; t = 71 + 130 + 1 = 202.
        /// </summary>
        private void draw_dots()
        {
            LabelControl pic;
            int i, w, h, s;
            int t = pePhoto.Top + pePhoto.Height + 1;
            w = 5;
            h = 8;
            s = 2;
            int l = (this.Width - ((ds1.Tables[ds1TN].Rows.Count * w) + ((ds1.Tables[ds1TN].Rows.Count - 1) * s))) / 2;
            for (i = 0; i < ds1.Tables[ds1TN].Rows.Count; i++)
            {
                pic = new LabelControl();
                pic.Width = w;
                pic.Height = h;
                // The 1-based position is kept in Tag; lb_Click uses Tag - 1 as the row index.
                pic.Tag = i + 1;
                pic.Name = "pic_" + pic.Tag.ToString();
                pic.ForeColor = cel_pu_lb_color;
                pic.Text = "█";
                pic.Cursor = Cursors.Hand;
                pic.Click += new EventHandler(lb_Click);
                pic.Parent = this;
                pic.Top = t;
                pic.Left = l + (i * (w + s));
            }
        }
        /// <summary>
        /// When the text measures wider than the label, it grows a prefix from the first 9
        /// characters one character at a time while the prefix still fits. At the first prefix that
        /// does not fit, the last 3 characters are swapped for "...", and the full text moves to
        /// the tooltip. Example: if 20 characters fit, the label shows 17 characters plus "...".
        /// </summary>
        private void text_test(LabelControl pic)
        {
            SizeF s = pic.CreateGraphics().MeasureString(pic.Text, pic.Font);
            if (s.Width > pic.Width)
            {
                string str = pic.Text;

                int b = 10;
                string d = str.Substring(0, b - 1);
                for (; b <= str.Length; b++)
                {
                    if (pic.CreateGraphics().MeasureString(str.Substring(0, b), pic.Font).Width < pic.Width)
                    {
                        d = d + str.Substring(b - 1, 1);
                    }
                    else
                    {
                        d = d.Substring(0, d.Length - 3) + "...";
                        break;
                    }
                }
                pic.ToolTip = str;
                pic.Text = d;
            }
        }
        /// <summary>
        /// Steps to the previous file row. loc &lt;= 0 covers both the first row and an id not
        /// found.
        /// </summary>
        private void panel_left_Click(object sender, EventArgs e)
        {
            if (ds1.Tables[ds1TN].Rows.Count == 0)
            {
                return;
            }
            int loc = -1;
            for (int i = 0; i < ds1.Tables[ds1TN].Rows.Count; i++)
            {
                if (Convert.ToInt32(ds1.Tables[ds1TN].Rows[i]["id"]) == file_dist_id)
                {
                    loc = i;
                    break;
                }
            }
            if (loc <= 0)
            {
                return;
            }
            ((LabelControl)this.Controls["pic_" + Convert.ToString(loc + 1)]).ForeColor = cel_pu_lb_color;
            loc--;
            file_dist_id = Convert.ToInt32(ds1.Tables[ds1TN].Rows[loc]["id"]);
            ((LabelControl)this.Controls["pic_" + Convert.ToString(loc + 1)]).ForeColor = cel_pu_lb_selected_color;
            // While a load is running no new one starts; the dot moves anyway, but the picture is
            // not reloaded for it.
            if (!background_worker_.IsBusy)
            {
                pePhoto.Image = null;
                pePhoto.Properties.NullText = "Photo";
                background_worker_.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Steps to the next file row, with the same dot and worker handling as panel_left_Click.
        /// </summary>
        private void panel_right_Click(object sender, EventArgs e)
        {
            if (ds1.Tables[ds1TN].Rows.Count == 0)
            {
                return;
            }
            int loc = -1;
            for (int i = 0; i < ds1.Tables[ds1TN].Rows.Count; i++)
            {
                if (Convert.ToInt32(ds1.Tables[ds1TN].Rows[i]["id"]) == file_dist_id)
                {
                    loc = i;
                    break;
                }
            }
            // Already at the last dot, or the id is not found, so there is nothing to the right.
            if (loc < 0 || loc >= ds1.Tables[ds1TN].Rows.Count - 1)
            {
                return;
            }
            ((LabelControl)this.Controls["pic_" + Convert.ToString(loc + 1)]).ForeColor = cel_pu_lb_color;
            loc++;
            file_dist_id = Convert.ToInt32(ds1.Tables[ds1TN].Rows[loc]["id"]);
            ((LabelControl)this.Controls["pic_" + Convert.ToString(loc + 1)]).ForeColor = cel_pu_lb_selected_color;
            if (!background_worker_.IsBusy)
            {
                pePhoto.Image = null;
                pePhoto.Properties.NullText = "Photo";
                background_worker_.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Selects the clicked dot's row. Unlike the arrow steps, it clears the picture even when
        /// the worker is busy.
        /// </summary>
        private void lb_Click(object sender, EventArgs e)
        {
            LabelControl pic = (LabelControl)sender;
            int loc = -1;
            //~Одоогийн image-н индекс
            for (int i = 0; i < ds1.Tables[ds1TN].Rows.Count; i++)
            {
                if (Convert.ToInt32(ds1.Tables[ds1TN].Rows[i]["id"]) == file_dist_id)
                {
                    loc = i;
                    break;
                }
            }
            // loc stays -1 when file_dist_id matches no row, and then there is no old dot to
            // reset.
            if (loc >= 0)
            {
                ((LabelControl)this.Controls["pic_" + Convert.ToString(loc + 1)]).ForeColor = cel_pu_lb_color;
            }

            file_dist_id = Convert.ToInt32(ds1.Tables[ds1TN].Rows[Convert.ToInt32(pic.Tag) - 1]["id"]);
            pic.ForeColor = cel_pu_lb_selected_color;
            pePhoto.Image = null;
            pePhoto.Properties.NullText = "Photo";
            if (!background_worker_.IsBusy)
            {
                background_worker_.RunWorkerAsync();
            }
        }
        // Result of the last load, prepared by the worker and shown when the load completes.
        Image loaded_image = null;
        string loaded_text = "Photo";
        /// <summary>
        /// Results: "No Photo" when there are no rows, "Photo" with no image when the id matches no
        /// row (Select returns nothing and the index fails), "Multi file" for other extensions, and
        /// the WebException message when the download fails.
        /// </summary>
        private void background_worker__DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker only prepares the image and text; they are shown on the UI thread in
            // background_worker__RunWorkerCompleted.
            loaded_image = null;
            loaded_text = "Photo";
            if (ds1.Tables[ds1TN].Rows.Count == 0)
            {
                loaded_text = "No Photo";
                return;
            }
            string file_name = string.Empty;
            try
            {
                file_name = ds1.Tables[ds1TN].Select("id=" + file_dist_id.ToString())[0]["file_name"].ToString();
            }
            catch
            {
                return;
            }
            // Lowercasing makes the check case-insensitive, so "IMG.JPG" counts as a photo.
            string ext = System.IO.Path.GetExtension(file_name).ToLower();
            if (ext != ".jpg" && ext != ".png" && ext != ".bmp")
            {
                loaded_text = "Multi file";
                return;
            }
            loaded_text = "Photo";
            // URL = download base + archive folder + "/" + file name, joined as plain strings.
            WebRequest myWebRequest = WebRequest.Create(PluginInterface.FormPlugin.DefaultSettings.FileArchive_DownloadURL + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder + "/" + file_name);
            try
            {
                using (WebResponse myWebResponse = myWebRequest.GetResponse())
                {
                    using (Stream myStream = myWebResponse.GetResponseStream())
                    {
                        using (Image img = Image.FromStream(myStream))
                        {
                            // Image.FromStream needs its stream for the image's lifetime; copying
                            // into a new Bitmap keeps the picture valid after the using blocks
                            // close the response.
                            loaded_image = new Bitmap(img);
                        }
                    }
                }
            }
            catch (System.Net.WebException ee)
            {
                loaded_text = "Photo: " + ee.Message;
            }
        }
        private void background_worker__RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Disposes the image being replaced before showing the new one.
            if (pePhoto.Image != null)
            {
                pePhoto.Image.Dispose();
            }
            pePhoto.Image = loaded_image;
            pePhoto.Properties.NullText = loaded_text;
        }
        /// <summary>
        /// Counts timer ticks; it is incremented before the check, so the first tick can start the
        /// worker, and later ticks retry each second while the worker is busy.
        /// </summary>
        int tm_loop = 0;
        private void timer_Tick(object sender, EventArgs e)
        {
            tm_loop += 1;
            if (tm_loop >= 1 && !background_worker_.IsBusy)
            {
                timer_.Stop();
                background_worker_.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The photo has a 60 px dead zone around its centre: at width 200, X &lt; 70 steps left
        /// and X &gt; 130 steps right. The cast relies on Click carrying mouse arguments.
        /// </summary>
        private void pePhoto_Click(object sender, EventArgs e)
        {
            MouseEventArgs m = (MouseEventArgs)e;
            if (m.Location.X < pePhoto.Width / 2 - 30)
            {
                panel_left_Click(null, null);
            }
            if (m.Location.X > pePhoto.Width / 2 + 30)
            {
                panel_right_Click(null, null);
            }
        }
        private void pePhoto_MouseLeave(object sender, EventArgs e)
        {
            pePhoto.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Shows the hand cursor over the same two zones that pePhoto_Click treats as steps.
        /// </summary>
        private void pePhoto_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.X < pePhoto.Width / 2 - 30 || e.X > pePhoto.Width / 2 + 30)
            {
                pePhoto.Cursor = Cursors.Hand;
            }
            else
            {
                pePhoto.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the viewer as a modal dialog for the selected file, handing over Conn, group_num
        /// and the file name, and disposes it after it closes.
        /// </summary>
        private void panel_scroll_Click(object sender, EventArgs e)
        {
            if (ds1.Tables[ds1TN].Rows.Count == 0)
            {
                return;
            }
            DataRow[] sel_rows = ds1.Tables[ds1TN].Select("id=" + file_dist_id.ToString());
            if (sel_rows.Length == 0)
            {
                return;
            }
            FPhotoViewer fpv = new FPhotoViewer();
            fpv.Conn = Conn;
            fpv.group_num = group_num;
            fpv.file_name = sel_rows[0]["file_name"].ToString();
            fpv.ShowDialog();
            fpv.Dispose();
        }

        /// <summary>
        /// Releases the designer container, which owns timer_.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private LabelControl lbPriceTitle;
        private LabelControl lbCategTitle;
        private LabelControl lbNameTitle;
        private LabelControl lbGroupNumTitle;
        public PictureEdit pePhoto;
        private Timer timer_;
        private BackgroundWorker background_worker_;
        public LabelControl lbName;
        private Panel panel_scroll;
        private LabelControl lbUldegdelTitle;
        public LabelControl lbUldegdel;
        public LabelControl lbPrice;
        public LabelControl lbCateg;
        public LabelControl lbGroupNum;

        /// <summary>
        /// Designer layout: the cell is 208 x 220 with the photo at (4, 71) and 200 x 130. It also
        /// sets the timer interval and wires the worker and the mouse events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbPrice = new LabelControl();
            this.lbCateg = new LabelControl();
            this.lbName = new LabelControl();
            this.lbGroupNum = new LabelControl();
            this.lbPriceTitle = new LabelControl();
            this.lbCategTitle = new LabelControl();
            this.lbNameTitle = new LabelControl();
            this.lbGroupNumTitle = new LabelControl();
            this.pePhoto = new PictureEdit();
            this.timer_ = new Timer(this.components);
            this.background_worker_ = new BackgroundWorker();
            this.panel_scroll = new Panel();
            this.lbUldegdelTitle = new LabelControl();
            this.lbUldegdel = new LabelControl();
            ((ISupportInitialize)(this.pePhoto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbPrice.Location = new Point(61, 51);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new Size(72, 13);
            this.lbPrice.TabIndex = 16;
            this.lbPrice.Text = "lbPrice";
            // 
            // lbCateg
            // 
            this.lbCateg.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbCateg.Location = new Point(55, 35);
            this.lbCateg.Name = "lbCateg";
            this.lbCateg.Size = new Size(148, 13);
            this.lbCateg.TabIndex = 15;
            this.lbCateg.Text = "lbCateg";
            // 
            // lbName
            // 
            this.lbName.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbName.Location = new Point(30, 19);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(173, 13);
            this.lbName.TabIndex = 14;
            this.lbName.Text = "lbName";
            // 
            // lbGroupNum
            // 
            this.lbGroupNum.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbGroupNum.Location = new Point(73, 3);
            this.lbGroupNum.Name = "lbGroupNum";
            this.lbGroupNum.Size = new Size(130, 13);
            this.lbGroupNum.TabIndex = 13;
            this.lbGroupNum.Text = "lbGroupNum";
            // 
            // lbPriceTitle
            // 
            this.lbPriceTitle.Appearance.ForeColor = Color.ForestGreen;
            this.lbPriceTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbPriceTitle.Location = new Point(3, 51);
            this.lbPriceTitle.Name = "lbPriceTitle";
            this.lbPriceTitle.Size = new Size(56, 13);
            this.lbPriceTitle.TabIndex = 12;
            this.lbPriceTitle.Text = "Price:";
            // 
            // lbCategTitle
            // 
            this.lbCategTitle.Appearance.ForeColor = Color.ForestGreen;
            this.lbCategTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbCategTitle.Location = new Point(3, 35);
            this.lbCategTitle.Name = "lbCategTitle";
            this.lbCategTitle.Size = new Size(49, 13);
            this.lbCategTitle.TabIndex = 11;
            this.lbCategTitle.Text = "Category:";
            // 
            // lbNameTitle
            // 
            this.lbNameTitle.Appearance.ForeColor = Color.ForestGreen;
            this.lbNameTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbNameTitle.Location = new Point(3, 19);
            this.lbNameTitle.Name = "lbNameTitle";
            this.lbNameTitle.Size = new Size(25, 13);
            this.lbNameTitle.TabIndex = 10;
            this.lbNameTitle.Text = "Name:";
            // 
            // lbGroupNumTitle
            // 
            this.lbGroupNumTitle.Appearance.ForeColor = Color.ForestGreen;
            this.lbGroupNumTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbGroupNumTitle.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbGroupNumTitle.Location = new Point(3, 3);
            this.lbGroupNumTitle.Name = "lbGroupNumTitle";
            this.lbGroupNumTitle.Size = new Size(68, 13);
            this.lbGroupNumTitle.TabIndex = 9;
            this.lbGroupNumTitle.Text = "Code:";
            // 
            // pePhoto
            // 
            this.pePhoto.Location = new Point(4, 71);
            this.pePhoto.Name = "pePhoto";
            this.pePhoto.Properties.NullText = "Photo";
            this.pePhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pePhoto.Size = new Size(200, 130);
            this.pePhoto.TabIndex = 78;
            this.pePhoto.Click += new EventHandler(this.pePhoto_Click);
            this.pePhoto.MouseLeave += new EventHandler(this.pePhoto_MouseLeave);
            this.pePhoto.MouseMove += new MouseEventHandler(this.pePhoto_MouseMove);
            // 
            // timer_
            // 
            this.timer_.Interval = 1000;
            this.timer_.Tick += new EventHandler(this.timer_Tick);
            // 
            // background_worker_
            // 
            this.background_worker_.WorkerSupportsCancellation = true;
            this.background_worker_.DoWork += new DoWorkEventHandler(this.background_worker__DoWork);
            this.background_worker_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.background_worker__RunWorkerCompleted);
            // 
            // panel_scroll
            // 
            this.panel_scroll.BackColor = Color.Transparent;
            this.panel_scroll.Cursor = Cursors.Hand;
            this.panel_scroll.Location = new Point(187, 72);
            this.panel_scroll.Name = "panel_scroll";
            this.panel_scroll.Size = new Size(16, 16);
            this.panel_scroll.TabIndex = 79;
            this.panel_scroll.Click += new EventHandler(this.panel_scroll_Click);
            // 
            // lbUldegdelTitle
            // 
            this.lbUldegdelTitle.Appearance.ForeColor = Color.ForestGreen;
            this.lbUldegdelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbUldegdelTitle.Location = new Point(137, 51);
            this.lbUldegdelTitle.Name = "lbUldegdelTitle";
            this.lbUldegdelTitle.Size = new Size(26, 13);
            this.lbUldegdelTitle.TabIndex = 80;
            this.lbUldegdelTitle.Text = "Stock:";
            // 
            // lbUldegdel
            // 
            this.lbUldegdel.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbUldegdel.Location = new Point(165, 51);
            this.lbUldegdel.Name = "lbUldegdel";
            this.lbUldegdel.Size = new Size(38, 13);
            this.lbUldegdel.TabIndex = 81;
            this.lbUldegdel.Text = "lbUldegdel";
            // 
            // _CellOfProductPhotoGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbUldegdel);
            this.Controls.Add(this.lbUldegdelTitle);
            this.Controls.Add(this.panel_scroll);
            this.Controls.Add(this.pePhoto);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbCateg);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbGroupNum);
            this.Controls.Add(this.lbPriceTitle);
            this.Controls.Add(this.lbCategTitle);
            this.Controls.Add(this.lbNameTitle);
            this.Controls.Add(this.lbGroupNumTitle);
            this.Name = "_CellOfProductPhotoGrid";
            this.Size = new Size(208, 220);
            this.Load += new EventHandler(this._CellOfProductPhotoGrid_Load);
            this.MouseDoubleClick += new MouseEventHandler(this._CellOfProductPhotoGrid_MouseDoubleClick);
            this.MouseLeave += new EventHandler(this._CellOfProductPhotoGrid_MouseLeave);
            this.MouseHover += new EventHandler(this._CellOfProductPhotoGrid_MouseHover);
            ((ISupportInitialize)(this.pePhoto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
