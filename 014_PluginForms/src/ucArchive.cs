/*
 * Shows the archive files for one record in a DevExpress grid and lets the user add, edit, remove,
 * download, open and view the download history of the focused file, with a picture preview on the
 * right. UCLoad is the entry point: it fills the grid through the prg_sel_Archive procedure and
 * only then clears isLoading, so focus changes start updating buttons and the preview. Queries go
 * through a shared sqlParameters list: AddParameter queues parameters, and FillDataSet attaches
 * them to its next query and then empties the list. Image previews are fetched over HTTP by
 * bwImageLoader, and its results are marshalled back to the picture control with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// User control built on DevExpress XtraUserControl. The host sets Conn, UserID, zagvar_id and
    /// FromWhere, then calls UCLoad. Every grid action reads its data from the focused row of
    /// gvArchive, using the columns iArchiveID, FolderID, iLocation, LocalLocation, filelocation
    /// and originalfilename.
    /// </summary>
    public class ucArchive : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Холболт
        /// </summary>
        public SqlConnection Conn;

        public bool IsDbChanged;

        /// <summary>
        /// A value of -1 is sent to prg_sel_Archive as DBNull. Any other value is passed as the
        /// filter. The same value is handed to FManageArchive when a new record is added.
        /// </summary>
        public int zagvar_id = -1;

        /// <summary>
        /// Гадна талаас тухайн хэсгийн мэдээллүүдийг авч ашиглана.
        /// </summary>
        public DataSet ds = new DataSet();
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcArchive;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArchive;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveID;
        private DevExpress.XtraGrid.Columns.GridColumn colFileLength;
        private DevExpress.XtraGrid.Columns.GridColumn colDownloadCount;
        private DevExpress.XtraGrid.Columns.GridColumn colLastDownloadDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnHistory;
        private DevExpress.XtraEditors.SimpleButton btnDownloadOpen;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private ContextMenuStrip cmsArchive;
        private ToolStripMenuItem tsmEdit;
        private ToolStripMenuItem tsmRemove;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmDownload;
        private ToolStripMenuItem tsmDownloadOpen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmHistory;
        /// <summary>
        /// Backing field for isEditable. It starts as true, so the control allows changes until the
        /// host switches it off.
        /// </summary>
        private bool editable = true;
        private DevExpress.XtraEditors.PictureEdit peImage;
        private DevExpress.XtraEditors.LabelControl lblImage;
        private Splitter splitterImage;
        /// <summary>
        /// Loads the preview image off the UI thread. WorkerSupportsCancellation is set in
        /// InitializeComponent, so CancelAsync only raises a request flag.
        /// </summary>
        private BackgroundWorker bwImageLoader;
        /// <summary>
        /// Public, so the host can hide or resize the preview area on the right.
        /// </summary>
        public Panel pPictureBox;

        /// <summary>
        /// Уг хэсэг дээр хийж болох үйлдлийг зөвшөөрөх эсвэл зөвшөөрөхгүй байлтыг зөвшөөрнө.
        /// </summary>
        public bool isEditable
        {
            // Returns the last value assigned, or true by default.
            get
            {
                return editable;
            }
            set
            {
                // The value is stored before the focused-row handler runs, because SetButtonStates
                // reads isEditable while it recomputes the buttons.
                editable = value;
                // When no row is focused, this is the only place btnAdd changes. With a focused
                // row, the call below recomputes btnAdd from FolderID together with this flag.
                btnAdd.Enabled = editable;
                // Re-runs the focus logic with null arguments, so the buttons and menu items match
                // the new setting. It does nothing while isLoading is still true.
                gvArchive_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// Manage Program Current User ID
        /// </summary>
        public int UserID = -1;

        /// <summary>
        /// The name of the DataSet table that holds the query result. The grid binds to it, and
        /// SetFocusNewRow_OnGrid searches it.
        /// </summary>
        private string archiveTableName = "tblPhotoArchive";
        private List<object> nullValues = new List<object>();

        /// <summary>
        /// Forwarded unchanged to every FManageArchive dialog. This control never reads it itself.
        /// </summary>
        public string FromWhere = "*";

        /// <summary>
        /// Creates the child controls first, because every later step uses them.
        /// </summary>
        public ucArchive()
        {
            InitializeComponent();
            // This is a static DevExpress setting, so it affects every data controller in the
            // process, not only this grid.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            nullValues.Add(null);
            nullValues.Add(DBNull.Value);
        }

        /// <summary>
        /// Starts as true, so focus changes raised while the grid is first bound do nothing. UCLoad
        /// sets it to false after the first load.
        /// </summary>
        bool isLoading = true;

        /// <summary>
        /// Archive хэсгийг дуудах болон зурагтай харьцох үед дуудагдана
        /// </summary>
        public void UCLoad()
        {
            // Setting the flag here stops gvArchive_FocusedRowChanged from running for each row
            // while the grid is rebound.
            isLoading = true;
            LoadArchiveFile();
            isLoading = false;
            // The buttons are set once explicitly, and the handler then shows the preview for the
            // row that ended up focused.
            SetButtonStates();
            gvArchive_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// Өгөгдлүүдийн файлуудын жагсаалтыг зааварын ID өгсөний дагуу дуудаж үзүүлэнэ.
        /// </summary>
        public void LoadArchiveFile()
        {
            // Saves the focused row handle so the same position can be focused again after the
            // table is replaced.
            int e = gvArchive.FocusedRowHandle;
            // The order of these AddParameter calls does not matter, because the parameters are
            // matched by name in the exec text. Both must be queued before FillDataSet runs,
            // because it consumes and clears the list.
            if (zagvar_id == -1)
                AddParameter(new SqlParameter("@iZaavar_ID", SqlDbType.Int)).Value = DBNull.Value;
            else
                AddParameter(new SqlParameter("@iZaavar_ID", SqlDbType.Int)).Value = zagvar_id;

            AddParameter(new SqlParameter("@CurrUSERID", SqlDbType.Int)).Value = UserID;

            // FillDataSet drops any earlier copy of the table and fills a new one. Any failure is
            // already shown to the user inside it, so the returned bool is not checked here.
            FillDataSet(ds, "exec prg_sel_Archive @iZaavar_ID, @CurrUSERID", archiveTableName);

            // The grid is rebound to the new DataTable object, since the old one was removed from
            // the DataSet.
            gcArchive.DataSource = ds.Tables[archiveTableName];

            // Example: if row 5 was focused and the reload returns 3 rows, focus moves to row 2,
            // the last one. If it returns 10 rows, row 5 stays focused. If no row was focused
            // (-1), the grid's default focus is kept.
            if (e > -1) // Хэрвээ датаг refresh хийсэн хуучин байрлал дээрээ багтана.
            {
                if (gvArchive.RowCount > e)
                {
                    gvArchive.FocusedRowHandle = e;
                }
                else
                {
                    gvArchive.FocusedRowHandle = gvArchive.RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Тухайн мөр дээр ямар үйлдэл хийж болох эсэхийг тогтоох ажлыг хийнэ.
        /// </summary>
        private void SetButtonStates()
        {
            // With no focused row, the method returns early, so the buttons keep whatever state
            // they already had.
            if (gvArchive.FocusedRowHandle < 0) return;
            // Each flag column below must hold a value that Convert.ToBoolean accepts, such as
            // bit, a number (non-zero means true) or "True"/"False". A DBNull makes it throw.
            DataRow dr = gvArchive.GetFocusedDataRow();

            // Adding and removing need both a truthy FolderID on the row and an editable control.
            // btnEdit and tsmEdit are never changed here.
            btnAdd.Enabled = Convert.ToBoolean(dr["FolderID"]) & isEditable;
            btnRemove.Enabled = Convert.ToBoolean(dr["FolderID"]) & isEditable;
            tsmRemove.Enabled = Convert.ToBoolean(dr["FolderID"]) & isEditable;

            // iLocation controls "download and open", while LocalLocation controls plain download
            // to a chosen path.
            btnDownloadOpen.Enabled = Convert.ToBoolean(dr["iLocation"]);
            tsmDownloadOpen.Enabled = Convert.ToBoolean(dr["iLocation"]);

            btnDownload.Enabled = Convert.ToBoolean(dr["LocalLocation"]);
            tsmDownload.Enabled = Convert.ToBoolean(dr["LocalLocation"]);
        }

        /// <summary>
        /// Does nothing. Data is loaded only when the host calls UCLoad.
        /// </summary>
        private void ucArchive_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Бичлэг хийх үйлдлүүдийг дуудах функц
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // On return, the dialog exposes the new record's id through iArchiveID, and this
            // handler then focuses that row.
            FManageArchive dialogForm = new FManageArchive();
            dialogForm.Conn = Conn;
            dialogForm.zagvar_id = zagvar_id;
            dialogForm.isEditable = this.isEditable;
            dialogForm.FromWhere = this.FromWhere;
            // The grid is reloaded only when the dialog returns OK. A cancel leaves the grid
            // unchanged.
            if (dialogForm.ShowDialog() == DialogResult.OK)
            {
                LoadArchiveFile();
                // шинээр нэмсэн мөр рүү фокусыг шилжүүлнэ
                SetFocusNewRow_OnGrid(gvArchive, ds.Tables[archiveTableName], dialogForm.iArchiveID, "iArchiveID");
            }

            // The dialog is disposed on both the OK and cancel paths.
            dialogForm.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // If no row is focused or the id can't be converted, the exception is swallowed and
            // the click does nothing. The handlers below follow the same pattern.
            int iArchiveID = -1;
            try
            {
                iArchiveID = Convert.ToInt32(gvArchive.GetFocusedDataRow()["iArchiveID"]);
            }
            catch { return; }

            FManageArchive dialogForm = new FManageArchive();
            dialogForm.Conn = Conn;
            dialogForm.iArchiveID = iArchiveID;
            dialogForm.FromWhere = this.FromWhere;
            // The dialog opens read-only unless the row's FolderID is truthy and the control is
            // editable. This is the same rule that enables removing.
            dialogForm.isEditable = Convert.ToBoolean(gvArchive.GetFocusedDataRow()["FolderID"]) & isEditable;
            if (dialogForm.ShowDialog() == DialogResult.OK)
            {
                LoadArchiveFile();
            }

            dialogForm.Dispose();
        }

        /// <summary>
        /// Deletes the focused record through prg_del_Archive after the user confirms. The current
        /// user id is sent along with it.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int iArchiveID = -1;
            try
            {
                iArchiveID = Convert.ToInt32(gvArchive.GetFocusedDataRow()["iArchiveID"]);
            }
            catch (Exception)
            {
                return;
            }

            // Any answer other than Yes stops the deletion before any database call is made.
            if (MessageBox.Show("Энэ файлыг устгахдаа итгэлтэй байна уу? Энэ файл системээс устах болно!", "Анхаар", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            SqlCommand sqlcommand = new SqlCommand(string.Empty, Conn);
            sqlcommand.CommandText = "exec prg_del_Archive @iArchiveID, @CurrUSERID";
            sqlcommand.Parameters.Add("@iArchiveID", SqlDbType.Int).Value = iArchiveID;
            sqlcommand.Parameters.Add("@CurrUSERID", SqlDbType.Int).Value = UserID;
            try
            {
                // Runs on the shared Conn, so the host must have opened it first.
                sqlcommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // A database error is shown with the server's message, and the grid is not
                // reloaded.
                MessageBox.Show(this, "Файл устгах үед алдаа гарсан: " + ex.Message);
                return;
            }
            sqlcommand.Dispose();
            // After the reload, the focus index is clamped, so removing the last row moves focus
            // up one row.
            LoadArchiveFile();
        }

        /// <summary>
        /// Тухайн Archive дээрх сонгогдсон файлыг татан авч Local диск дээр хадгалах үйлдэл хийнэ
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // filelocation is the path on the server, and originalfilename is the name suggested
            // to the user. The record id is used for the history entry.
            string fileName = string.Empty;
            try
            {
                fileName = gvArchive.GetFocusedDataRow()["filelocation"].ToString();
            }
            catch { return; }

            string orgFileName = string.Empty;
            try
            {
                orgFileName = gvArchive.GetFocusedDataRow()["originalfilename"].ToString();
            }
            catch { return; }

            int iArchiveID = -1;
            try
            {
                iArchiveID = Convert.ToInt32(gvArchive.GetFocusedDataRow()["iArchiveID"]);
            }
            catch { return; }

            // The save dialog is pre-filled with the original name, so the user usually keeps the
            // file's real name and extension.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = orgFileName;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The transfer is run by the FUploadFileProcess dialog in "download" mode. It
                // copies download_file_on_server to download_file_on_local.
                FOnlineFileStaffs.FUploadFileProcess ftp1 = new FOnlineFileStaffs.FUploadFileProcess();
                ftp1.Conn = this.Conn;
                ftp1.Action = "download";
                ftp1.download_file_on_server = fileName;
                ftp1.download_file_on_local = dialog.FileName;
                // The download is logged with prg_Archive_FileHistAdd only when the transfer
                // dialog returns OK, so cancelled or failed transfers are not counted.
                if (ftp1.ShowDialog() == DialogResult.OK)
                {
                    SqlCommand command = new SqlCommand("exec prg_Archive_FileHistAdd @iArchiveID, @CurrUSERID", Conn);
                    command.Parameters.Add("@iArchiveID", SqlDbType.Int).Value = iArchiveID;
                    command.Parameters.Add("@CurrUSERID", SqlDbType.Int).Value = UserID;
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // If logging fails, the message is shown and the method returns before
                        // offering to open the file. The transfer and SaveFileDialog are then not
                        // disposed on this path.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    command.Dispose();

                    // The file can be opened straight away, from the path the user chose.
                    if (MessageBox.Show("Тухайн файлыг татаж авсан. Файлыг шууд нээх үү? Энэ файлын хувилбараа хумиж авах үл бөлөмжтэй анхаарна уу!\r\nТа дараа дахин нээх бол тухайн жагсаалтаас нээнэ үү.", "Анхаар", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // UseShellExecute opens the file in whatever program Windows has
                        // associated with its extension.
                        // Mono has no shell that opens a document: there the desktop's opener (xdg-open) opens it.
                        if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + ftp1.download_file_on_local.Replace('\\', '/') + "\""); else
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(ftp1.download_file_on_local) { UseShellExecute = true });
                    }
                }
                // The transfer dialog is disposed only after its download_file_on_local value has
                // been used.
                ftp1.Dispose();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Файлыг түр хавтас руу татаж аваад шууд нээнэ.
        /// </summary>
        private void btnDownloadOpen_Click(object sender, EventArgs e)
        {
            // Downloads the focused file into a folder next to the executable and opens it with
            // the system's associated program.
            string fileName = string.Empty;
            try
            {
                fileName = gvArchive.GetFocusedDataRow()["filelocation"].ToString();
            }
            catch { return; }

            int iArchiveID = -1;
            try
            {
                iArchiveID = Convert.ToInt32(gvArchive.GetFocusedDataRow()["iArchiveID"]);
            }
            catch { return; }

            // Only the listed extensions are allowed. The comparison is lower-case, so ".PDF"
            // passes. ".docx", ".xlsx" and ".gif" are refused with a message, because only exact
            // matches count.
            string Extension = Path.GetExtension(fileName).ToLower();
            if (Extension != ".doc" && Extension != ".xls" && Extension != ".jpg" && Extension != ".png" && Extension != ".tif"
                && Extension != ".xlsm" && Extension != ".pdf" && Extension != ".ppt" && Extension != ".pptm" && Extension != ".dwg")
            {
                MessageBox.Show("Уг файлын төрөл локал дээр нээхэд тохирохгүй байна. Уг файлын төрлүүдийг зөвхөн татаж авах боломжтой байна.");
                return;
            }

            // Creates CompFileTmp under the application's startup folder on first use, so the
            // transfer has a target directory.
            DirectoryInfo dir_tmp = new DirectoryInfo(Application.StartupPath + "\\CompFileTmp\\");
            if (!dir_tmp.Exists) { dir_tmp.Create(); }

            // Only the last part of the server path is kept. Example: "docs/plan.pdf" becomes
            // <startup>\CompFileTmp\plan.pdf, so files with the same name share one local path.
            string ServerFile = Application.StartupPath + "\\CompFileTmp\\" + Path.GetFileName(fileName);

            FOnlineFileStaffs.FUploadFileProcess ftp1 = new FOnlineFileStaffs.FUploadFileProcess();
            ftp1.Conn = this.Conn;
            ftp1.Action = "download";
            ftp1.download_file_on_server = fileName;
            ftp1.download_file_on_local = ServerFile;
            // As with a plain download, history is recorded and the file is opened only when the
            // transfer dialog reports OK.
            if (ftp1.ShowDialog() == DialogResult.OK)
            {
                SqlCommand command = new SqlCommand("exec prg_Archive_FileHistAdd @iArchiveID, @CurrUSERID", Conn);
                command.Parameters.Add("@iArchiveID", SqlDbType.Int).Value = iArchiveID;
                command.Parameters.Add("@CurrUSERID", SqlDbType.Int).Value = UserID;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                command.Dispose();
                // The same platform switch as in btnDownload_Click. Backslashes are turned into
                // forward slashes for xdg-open.
                if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + ServerFile.Replace('\\', '/') + "\""); else
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(ServerFile) { UseShellExecute = true });
            }
            ftp1.Dispose();
        }

        /// <summary>
        /// Файлын татсан түүхийг харуулна.
        /// </summary>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            // Opens FShowFileHistory for the focused record and waits until the user closes it.
            int iArchiveID = -1;
            try
            {
                iArchiveID = Convert.ToInt32(gvArchive.GetFocusedDataRow()["iArchiveID"]);
            }
            catch { return; }

            FShowFileHistory dialogForm = new FShowFileHistory();
            dialogForm.Conn = Conn;
            dialogForm.iArchiveID = iArchiveID;

            dialogForm.ShowDialog();
            dialogForm.Dispose();
        }

        /// <summary>
        /// Мөр дээр давхар дарахад засварлах эсвэл файлыг татаж нээх үйлдлийг хийнэ.
        /// </summary>
        private void gcArchive_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The hit test keeps double-clicks on headers, the footer or empty space from acting
            // on the focused row.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitinfo = gvArchive.CalcHitInfo(e.Location);
            if (!hitinfo.InRowCell) return;
            // A negative handle means a group or special row, which has no DataRow.
            if (hitinfo.RowHandle < 0) return;
            DataRow dr = gvArchive.GetFocusedDataRow();
            // Editing takes precedence: a row with a truthy FolderID on an editable control opens
            // the edit dialog. Only otherwise does a truthy iLocation download and open the file.
            if (Convert.ToBoolean(dr["FolderID"]) && isEditable)
            {
                btnEdit_Click(null, null);
                return;
            }

            if (Convert.ToBoolean(dr["iLocation"]))
            {
                btnDownloadOpen_Click(null, null);
            }
        }

        /// <summary>
        /// Grid дээр мөр солигдоход товчнуудын төлөвийг тохируулж, зурган файл бол зургийг татаж харуулна.
        /// </summary>
        public void gvArchive_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Ignored while UCLoad is loading, so rebinding does not start image downloads or read
            // half-bound rows.
            if (isLoading) return;

            // If the worker is idle, the old picture is disposed to free its bitmap. If the worker
            // is busy, only cancellation is requested, and the running download may still replace
            // the picture when it finishes.
            if (!bwImageLoader.IsBusy)
            {//Хуучин зургуудыг чөлөөлөх ажиллагаа хийнэ
                if (peImage.Image != null)
                {
                    peImage.Image.Dispose();
                    peImage.Image = null;
                }
            }
            else
            {
                bwImageLoader.CancelAsync();
            }
            peImage.Properties.NullText = "[Зураг үзүүлэхгүй]";
            // No focused row: the handler stops after clearing, leaving the buttons unchanged.
            if (gvArchive.FocusedRowHandle < 0)
                return;

            // A handle at or past RowCount has no data row yet, so nothing is read from it.
            if (gvArchive.FocusedRowHandle >= gvArchive.RowCount)
                return;// мөр нэмж байгаа бол

            SetButtonStates();

            peImage.Image = null;
            peImage.Properties.NullText = "[Зураг үзүүлэхгүй]";

            // Stored in currentFileLocation. The worker reads the focused row again instead of
            // using this field.
            currentFileLocation = gvArchive.GetFocusedDataRow()["filelocation"].ToString();
            // Only a .jpg, .png, .gif or .tif location triggers a preview. Every other file type
            // leaves the "no picture" text shown.
            if (Path.GetExtension(currentFileLocation).ToLower() == ".jpg" || Path.GetExtension(currentFileLocation).ToLower() == ".png" || Path.GetExtension(currentFileLocation).ToLower() == ".gif" || Path.GetExtension(currentFileLocation).ToLower() == ".tif") // Хэрвээ зурагтай холбоотой бичлэг бол доорх зурагны хэсэг рүү татаж зургыг харуулна.
            {
                // A new load starts only when the worker is idle. If it is still busy, this row's
                // preview is not requested.
                if (!bwImageLoader.IsBusy) bwImageLoader.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The context menu items reuse the button handlers, so each menu action follows the same
        /// checks as its button.
        /// </summary>
        private void tsmEdit_Click(object sender, EventArgs e)
        {
            btnEdit_Click(null, null);
        }

        private void tsmRemove_Click(object sender, EventArgs e)
        {
            btnRemove_Click(null, null);
        }

        private void tsmDownload_Click(object sender, EventArgs e)
        {
            btnDownload_Click(null, null);
        }

        private void tsmDownloadOpen_Click(object sender, EventArgs e)
        {
            btnDownloadOpen_Click(null, null);
        }

        private void tsmHistory_Click(object sender, EventArgs e)
        {
            btnHistory_Click(null, null);
        }

        /// <summary>
        /// The filelocation of the row most recently focused, as set by
        /// gvArchive_FocusedRowChanged.
        /// </summary>
        string currentFileLocation = string.Empty;
        #region SQLFill

        /// <summary>
        /// Parameters queued for the next FillDataSet call. FillDataSet attaches them to its
        /// command and then empties the list on every path.
        /// </summary>
        private List<SqlParameter> sqlParameters = new List<SqlParameter>();

        /// <summary>
        /// Өгөгдлийн сангаас өгөгдөл дуудаж DataSet-д хүснэгт болгон нэмнэ.
        /// </summary>
        /// <param name="ds">Өгөгдөл дүүргэх DataSet</param>
        /// <param name="strSQL">SQL текст</param>
        /// <param name="tablename">Хүснэгтийн нэр</param>
        /// <param name="cmdType">Командын төрөл</param>
        /// <param name="checkds">false бол өмнө байсан хүснэгтийг устгана</param>
        /// <param name="conn">Холболт</param>
        /// <param name="td">Transaction</param>
        /// <returns>true=амжилттай/false=алдаа гарсан</returns>
        private bool FillDataSet(DataSet ds, string strSQL, string tablename, CommandType cmdType, bool checkds, SqlConnection conn, SqlTransaction td)
        {
            // Өмнө байсан бол устгана
            if (!checkds)
            {
                // When checkds is false, the existing table is removed, so Fill builds a new table
                // with the current schema instead of merging rows into the old one.
                if (ds.Tables.IndexOf(tablename) >= 0)
                {
                    ds.Tables.Remove(tablename);
                }
            }
            try
            {
                // Text commands go through the connection given as conn. The caller must have
                // opened it or left it closed for the adapter to manage.
                SqlDataAdapter da = new SqlDataAdapter(strSQL, conn);

                // Each queued SqlParameter object is attached itself, not a copy.
                foreach (SqlParameter param in sqlParameters)
                {
                    da.SelectCommand.Parameters.Add(param);
                }

                da.SelectCommand.CommandType = cmdType;
                // When a transaction is given, it must belong to conn. Otherwise the command is
                // rejected and the catch block runs.
                if (td != null)
                {
                    da.SelectCommand.Transaction = td;
                }
                da.Fill(ds, tablename);
                // Detaching the parameters matters because an SqlParameter can belong to only one
                // SqlParameterCollection. This lets the same objects be reused elsewhere.
                da.SelectCommand.Parameters.Clear();
                da.Dispose();
            }
            catch (Exception e)
            {
                // On failure, a live transaction is rolled back, the queue is emptied, the error
                // is shown in a message box and false is returned.
                if (td != null)
                {
                    if (td.Connection != null)
                        td.Rollback();
                }

                sqlParameters.Clear();
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                // Clears the queue on every path, so parameters never carry over into the next
                // query.
                sqlParameters.Clear();
            }
            return true;
        }

        /// <summary>
        /// Өгөгдлийн сангаас өгөгдөл унших функц
        /// </summary>
        /// <param name="ds">dataset ашиглана</param>
        /// <param name="strSQL">SQL текст</param>
        /// <param name="tablename">хүснэгт нэр</param>
        /// <param name="cmdType">Командын төрөл</param>
        /// <returns>true=амжилттай/false=алдаа гарсан</returns>
        private bool FillDataSet(DataSet ds, string strSQL, string tablename, CommandType cmdType)
        {
            // Uses the shared Conn, no transaction, and replaces any existing table.
            return FillDataSet(ds, strSQL, tablename, cmdType, false, Conn, null);
        }

        /// <summary>
        /// Дата сангаас өгөгдөл дуудах функц
        /// </summary>
        /// <param name="ds">dataset ашиглана</param>
        /// <param name="strSQL">sp_name exec</param>
        /// <param name="tablename">хүснэгт нэр</param>
        /// <returns>true=амжилттай/false=алдаа гарсан</returns>
        private bool FillDataSet(DataSet ds, string strSQL, string tablename)
        {
            // The plain text form used by LoadArchiveFile. The exec statement names its
            // parameters, which come from the queue.
            return FillDataSet(ds, strSQL, tablename, CommandType.Text, false, Conn, null);
        }

        /// <summary>
        /// Дараагийн уншилтад ашиглах параметрийг нэмнэ.
        /// </summary>
        /// <param name="prm">Параметрийг оруулна</param>
        /// <returns>Параметрийг буцаана</returns>
        private SqlParameter AddParameter(SqlParameter prm)
        {
            // Returns the same object, so callers can set Value in the same statement, as
            // LoadArchiveFile does.
            sqlParameters.Add(prm);
            return prm;
        }
        #endregion

        /// <summary>
        /// Ascii кодоос Unicode код буцаах Кирил үсгээр бичсэн текстийг Латин үсгээр бичигдсэн фонт дээр хэвлэхэд энэ функц хэрэглэнэ үү!
        /// </summary>
        /// <param name="StringForConvert">хөрвүүлэх текст</param>
        /// <returns>Unicode кирил текст</returns>
        public string ConvertAsciiToUnicode(string StringForConvert)
        {
            // Builds the result one character at a time through AsciiToUnicodeChar. An empty
            // string returns empty, and null throws when Length is read.
            string ConvertString = string.Empty;
            for (int i = 0; i < StringForConvert.Length; i++)
                ConvertString = ConvertString + this.AsciiToUnicodeChar(StringForConvert[i]).ToString();
            return ConvertString;
        }

        /// <summary>
        /// Unicode кодоос ASCII код буцаах
        /// </summary>
        /// <param name="StringForConvert">Unicode кирил текст</param>
        /// <returns>Mongolian ASCII ANSI 1251 текст</returns>
        public string ConvertUnicodeToAscii(string StringForConvert)
        {
            // Mirrors ConvertAsciiToUnicode, using UnicodeToAsciiChar for each character.
            string ConvertString = string.Empty;
            for (int i = 0; i < StringForConvert.Length; i++)
                ConvertString = ConvertString + this.UnicodeToAsciiChar(StringForConvert[i]).ToString();
            return ConvertString;
        }

        /// <summary>
        /// Ascii кодоос Unicode код буцаах
        /// </summary>
        /// <param name="chr">хувиргах үсгээ оруулна</param>
        /// <returns>Mongolian Unicode string</returns>
        public char AsciiToUnicodeChar(char chr)
        {
            // Starts from the input, so any character not listed below is returned unchanged.
            // Example: 'à' becomes Cyrillic 'а', while '7' stays '7'.
            char retValue = chr;
            switch (chr)
            {
                case 'à':
                    retValue = 'а';
                    break;
                case 'á':
                    retValue = 'б';
                    break;
                case 'â':
                    retValue = 'в';
                    break;
                case 'ã':
                    retValue = 'г';
                    break;
                case 'ä':
                    retValue = 'д';
                    break;
                case 'å':
                    retValue = 'е';
                    break;
                case '¸':
                    retValue = 'ё';
                    break;
                case 'æ':
                    retValue = 'ж';
                    break;
                case 'ç':
                    retValue = 'з';
                    break;
                case 'è':
                    retValue = 'и';
                    break;
                case 'é':
                    retValue = 'й';
                    break;
                case 'ê':
                    retValue = 'к';
                    break;
                case 'ë':
                    retValue = 'л';
                    break;
                case 'ì':
                    retValue = 'м';
                    break;
                case 'í':
                    retValue = 'н';
                    break;
                case 'î':
                    retValue = 'о';
                    break;
                case 'º':
                    retValue = 'ө';
                    break;
                case 'ï':
                    retValue = 'п';
                    break;
                case 'ð':
                    retValue = 'р';
                    break;
                case 'ñ':
                    retValue = 'с';
                    break;
                case 'ò':
                    retValue = 'т';
                    break;
                case 'ó':
                    retValue = 'у';
                    break;
                case '¿':
                    retValue = 'ү';
                    break;
                case 'ô':
                    retValue = 'ф';
                    break;
                case 'õ':
                    retValue = 'х';
                    break;
                case 'ö':
                    retValue = 'ц';
                    break;
                case '÷':
                    retValue = 'ч';
                    break;
                case 'ø':
                    retValue = 'ш';
                    break;
                case 'ù':
                    retValue = 'щ';
                    break;
                case 'ú':
                    retValue = 'ъ';
                    break;
                case 'û':
                    retValue = 'ы';
                    break;
                case 'ü':
                    retValue = 'ь';
                    break;
                case 'ý':
                    retValue = 'э';
                    break;
                case 'þ':
                    retValue = 'ю';
                    break;
                case 'ÿ':
                    retValue = 'я';
                    break;
                case 'À':
                    retValue = 'А';
                    break;
                case 'Á':
                    retValue = 'Б';
                    break;
                case 'Â':
                    retValue = 'В';
                    break;
                case 'Ã':
                    retValue = 'Г';
                    break;
                case 'Ä':
                    retValue = 'Д';
                    break;
                case 'Å':
                    retValue = 'Е';
                    break;
                case '¨':
                    retValue = 'Ё';
                    break;
                case 'Æ':
                    retValue = 'Ж';
                    break;
                case 'Ç':
                    retValue = 'З';
                    break;
                case 'È':
                    retValue = 'И';
                    break;
                case 'É':
                    retValue = 'Й';
                    break;
                case 'Ê':
                    retValue = 'К';
                    break;
                case 'Ë':
                    retValue = 'Л';
                    break;
                case 'Ì':
                    retValue = 'М';
                    break;
                case 'Í':
                    retValue = 'Н';
                    break;
                case 'Î':
                    retValue = 'О';
                    break;
                case 'ª':
                    retValue = 'Ө';
                    break;
                case 'Ï':
                    retValue = 'П';
                    break;
                case 'Ð':
                    retValue = 'Р';
                    break;
                case 'Ñ':
                    retValue = 'С';
                    break;
                case 'Ò':
                    retValue = 'Т';
                    break;
                case 'Ó':
                    retValue = 'У';
                    break;
                case '¯':
                    retValue = 'Ү';
                    break;
                case 'Ô':
                    retValue = 'Ф';
                    break;
                case 'Õ':
                    retValue = 'Х';
                    break;
                case 'Ö':
                    retValue = 'Ц';
                    break;
                case '×':
                    retValue = 'Ч';
                    break;
                case 'Ø':
                    retValue = 'Ш';
                    break;
                case 'Ù':
                    retValue = 'Щ';
                    break;
                case 'Ú':
                    retValue = 'Ъ';
                    break;
                case 'Û':
                    retValue = 'Ы';
                    break;
                case 'Ü':
                    retValue = 'Ь';
                    break;
                case 'Ý':
                    retValue = 'Э';
                    break;
                case 'Þ':
                    retValue = 'Ю';
                    break;
                case 'ß':
                    retValue = 'Я';
                    break;
                // The punctuation cases map to themselves, giving the same result as the default.
                case '=':
                    retValue = '=';
                    break;
                case '¹':
                    retValue = '№';
                    break;
                case '-':
                    retValue = '-';
                    break;
                case '"':
                    retValue = '"';
                    break;
                case '¥':
                    retValue = '₮';
                    break;
                case ':':
                    retValue = ':';
                    break;
                case '.':
                    retValue = '.';
                    break;
                case '_':
                    retValue = '_';
                    break;
                case ',':
                    retValue = ',';
                    break;
                case '%':
                    retValue = '%';
                    break;
                case '?':
                    retValue = '?';
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Unicode кодоос ASCII код буцаах
        /// </summary>
        /// <param name="chr">хувиргах үсгээ оруулна</param>
        /// <returns>Mongolian string</returns>
        public char UnicodeToAsciiChar(char chr)
        {
            // The inverse of AsciiToUnicodeChar. Example: Cyrillic 'а' becomes 'à', and passing
            // that back through AsciiToUnicodeChar gives 'а' again.
            char retValue = chr;
            switch (chr)
            {
                case 'а':
                    retValue = 'à';
                    break;
                case 'б':
                    retValue = 'á';
                    break;
                case 'в':
                    retValue = 'â';
                    break;
                case 'г':
                    retValue = 'ã';
                    break;
                case 'д':
                    retValue = 'ä';
                    break;
                case 'е':
                    retValue = 'å';
                    break;
                case 'ё':
                    retValue = '¸';
                    break;
                case 'ж':
                    retValue = 'æ';
                    break;
                case 'з':
                    retValue = 'ç';
                    break;
                case 'и':
                    retValue = 'è';
                    break;
                case 'й':
                    retValue = 'é';
                    break;
                case 'к':
                    retValue = 'ê';
                    break;
                case 'л':
                    retValue = 'ë';
                    break;
                case 'м':
                    retValue = 'ì';
                    break;
                case 'н':
                    retValue = 'í';
                    break;
                case 'о':
                    retValue = 'î';
                    break;
                case 'ө':
                    retValue = 'º';
                    break;
                case 'п':
                    retValue = 'ï';
                    break;
                case 'р':
                    retValue = 'ð';
                    break;
                case 'с':
                    retValue = 'ñ';
                    break;
                case 'т':
                    retValue = 'ò';
                    break;
                case 'у':
                    retValue = 'ó';
                    break;
                case 'ү':
                    retValue = '¿';
                    break;
                case 'ф':
                    retValue = 'ô';
                    break;
                case 'х':
                    retValue = 'õ';
                    break;
                case 'ц':
                    retValue = 'ö';
                    break;
                case 'ч':
                    retValue = '÷';
                    break;
                case 'ш':
                    retValue = 'ø';
                    break;
                case 'щ':
                    retValue = 'ù';
                    break;
                case 'ъ':
                    retValue = 'ú';
                    break;
                case 'ы':
                    retValue = 'û';
                    break;
                case 'ь':
                    retValue = 'ü';
                    break;
                case 'э':
                    retValue = 'ý';
                    break;
                case 'ю':
                    retValue = 'þ';
                    break;
                case 'я':
                    retValue = 'ÿ';
                    break;
                case 'А':
                    retValue = 'À';
                    break;
                case 'Б':
                    retValue = 'Á';
                    break;
                case 'В':
                    retValue = 'Â';
                    break;
                case 'Г':
                    retValue = 'Ã';
                    break;
                case 'Д':
                    retValue = 'Ä';
                    break;
                case 'Е':
                    retValue = 'Å';
                    break;
                case 'Ё':
                    retValue = '¨';
                    break;
                case 'Ж':
                    retValue = 'Æ';
                    break;
                case 'З':
                    retValue = 'Ç';
                    break;
                case 'И':
                    retValue = 'È';
                    break;
                case 'Й':
                    retValue = 'É';
                    break;
                case 'К':
                    retValue = 'Ê';
                    break;
                case 'Л':
                    retValue = 'Ë';
                    break;
                case 'М':
                    retValue = 'Ì';
                    break;
                case 'Н':
                    retValue = 'Í';
                    break;
                case 'О':
                    retValue = 'Î';
                    break;
                case 'Ө':
                    retValue = 'ª';
                    break;
                case 'П':
                    retValue = 'Ï';
                    break;
                case 'Р':
                    retValue = 'Ð';
                    break;
                case 'С':
                    retValue = 'Ñ';
                    break;
                case 'Т':
                    retValue = 'Ò';
                    break;
                case 'У':
                    retValue = 'Ó';
                    break;
                case 'Ү':
                    retValue = '¯';
                    break;
                case 'Ф':
                    retValue = 'Ô';
                    break;
                case 'Х':
                    retValue = 'Õ';
                    break;
                case 'Ц':
                    retValue = 'Ö';
                    break;
                case 'Ч':
                    retValue = '×';
                    break;
                case 'Ш':
                    retValue = 'Ø';
                    break;
                case 'Щ':
                    retValue = 'Ù';
                    break;
                case 'Ъ':
                    retValue = 'Ú';
                    break;
                case 'Ы':
                    retValue = 'Û';
                    break;
                case 'Ь':
                    retValue = 'Ü';
                    break;
                case 'Э':
                    retValue = 'Ý';
                    break;
                case 'Ю':
                    retValue = 'Þ';
                    break;
                case 'Я':
                    retValue = 'ß';
                    break;
                // Self-mapping punctuation again, which matches the pass-through default.
                case '=':
                    retValue = '=';
                    break;
                case '№':
                    retValue = '¹';
                    break;
                case '-':
                    retValue = '-';
                    break;
                case '"':
                    retValue = '"';
                    break;
                case '₮':
                    retValue = '¥';
                    break;
                case ':':
                    retValue = ':';
                    break;
                case '.':
                    retValue = '.';
                    break;
                case '_':
                    retValue = '_';
                    break;
                case ',':
                    retValue = ',';
                    break;
                case '%':
                    retValue = '%';
                    break;
                case '?':
                    retValue = '?';
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Grid дээр өгөгдсөн ID-тай мөрийг хайж олоод фокусыг тэр мөр рүү шилжүүлнэ.
        /// </summary>
        /// <param name="view">Grid view-p дамжуулна</param>
        /// <param name="dt">Data table-р дамжуулна</param>
        /// <param name="new_id">ID тохируулна</param>
        /// <param name="key_column_name">Key column name-р дамжуулна</param>
        public void SetFocusNewRow_OnGrid(DevExpress.XtraGrid.Views.Grid.GridView view, DataTable dt, object new_id, string key_column_name)
        {
            // Treats the key as numeric, so the id is placed into the filter without quotes.
            SetFocusNewRow_OnGrid(view, dt, new_id, key_column_name, false);
        }

        /// <summary>
        /// Grid дээр өгөгдсөн ID-тай мөрийг хайж олоод фокусыг тэр мөр рүү шилжүүлнэ.
        /// </summary>
        /// <param name="view">Grid view-p дамжуулна</param>
        /// <param name="dt">Data table-р дамжуулна</param>
        /// <param name="new_id">ID тохируулна</param>
        /// <param name="key_column_name">Key column name-р дамжуулна</param>
        /// <param name="value_is_str">Утга нь текст эсэх</param>
        public void SetFocusNewRow_OnGrid(DevExpress.XtraGrid.Views.Grid.GridView view, DataTable dt, object new_id, string key_column_name, bool value_is_str)
        {
            // Searches the DataTable rather than the grid, then converts the found row's position
            // into a grid handle.
            DataRow[] row;

            // Builds the DataTable.Select filter. Numeric example: key iArchiveID with id 42 gives
            // "iArchiveID=42". Text example: ab'c gives "key='ab''c'", because single quotes are
            // doubled.
            if (!value_is_str)
                row = dt.Select(key_column_name + "=" + new_id.ToString());
            else
                row = dt.Select(key_column_name + "='" + new_id.ToString().Replace("'", "''") + "'");

            // GetRowHandle maps the row's index in the data source to its current handle, so
            // sorting in the grid does not matter. When nothing matches, focus stays where it was.
            if (row.Length != 0)
                view.FocusedRowHandle = view.GetRowHandle(dt.Rows.IndexOf(row[0]));
        }

        /// <summary>
        /// Сонгогдсон файлыг серверээс татаж зургийн хэсэгт харуулна.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void bwImageLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Changes to the picture control are passed through Invoke.
            string fileName = string.Empty;
            try
            {
                fileName = gvArchive.GetFocusedDataRow()["filelocation"].ToString();
            }
            catch { return; }

            // Uses the same extension list as btnDownloadOpen_Click. Other types clear the picture
            // on the UI thread and end the work.
            string Extension = Path.GetExtension(fileName).ToLower();
            if (Extension != ".doc" && Extension != ".xls" && Extension != ".jpg" && Extension != ".png" && Extension != ".tif"
                && Extension != ".xlsm" && Extension != ".pdf" && Extension != ".ppt" && Extension != ".pptm" && Extension != ".dwg"
                )
            {
                peImage.Invoke((MethodInvoker)delegate
                {
                    peImage.Image = null;
                    peImage.Properties.NullText = "[Зураг үзүүлэхгүй]";
                });
                return;
            }

            // Shows a waiting message that includes the original file name while the download is
            // running.
            peImage.Properties.NullText = "[Зураг татаж байгаа дундаа түр хүлээнэ үү..." + gvArchive.GetFocusedDataRow()["originalfilename"].ToString() + "]";

            // The URL is three parts joined as they are. With download URL A and folder B, the
            // file c.jpg is requested from "AB/c.jpg", so A must end with its own separator if one
            // is needed.
            string PictureWebAddress = PluginInterface.FormPlugin.DefaultSettings.FileArchive_DownloadURL
                    + PluginInterface.FormPlugin.DefaultSettings.FileArchive_Folder + "/" + fileName;

            try
            {
                // The response and its stream are disposed when the using blocks end.
                using (WebResponse wr = WebRequest.Create(PictureWebAddress).GetResponse())
                {
                    using (Stream ss = wr.GetResponseStream())
                    {
                        // A copy is made so the image no longer depends on the stream closed here.
                        Image img;
                        using (Image tmp = Image.FromStream(ss)) { img = new Bitmap(tmp); }
                        // The old picture is disposed before the new one is assigned, on the UI
                        // thread.
                        peImage.Invoke((MethodInvoker)delegate
                        {
                            if (peImage.Image != null) { peImage.Image.Dispose(); }
                            peImage.Image = img;
                        });
                    }
                }
            }
            catch (WebException ex)
            {
                // Only WebException is handled here, by adding the error to the placeholder text.
                // Any other exception, such as unreadable image data, ends up in the worker's
                // completion Error, which is not inspected.
                peImage.Properties.NullText = "[Зураг татаж байгаа дундаа түр хүлээнэ үү..." + gvArchive.GetFocusedDataRow()["originalfilename"].ToString() + "]\r\nЗураг татах үед алдаа гарсан: " + ex.Message;
            }
        }

        /// <summary>
        /// Ажиллагаа хийж дуусмагц юу хийх
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void bwImageLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #region Events
        /// <summary>
        /// Сонгогдсон мөрийг өнгөөр ялгаж харуулна
        /// </summary>
        /// <param name="sender">Grid view</param>
        /// <param name="e">Row style</param>
        private void gvArchive_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Paints selected data rows white on blue. HighPriority makes this style win over
            // other appearance settings.
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative handles are group or special rows, so they keep their default style.
            if (e.RowHandle < 0) return;
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
                e.HighPriority = true;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base class
        /// release the control.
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
        /// Creates the grid and binds its columns to originalfilename, iArchiveID,
        /// filelength_formatted, ImageCount and fileHist_cdate. It wires every handler, turns on
        /// worker cancellation and docks the controls. The grid is added first, so it fills
        /// whatever space the splitter, the picture panel on the right and the button panel at the
        /// bottom leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucArchive));
            this.gcArchive = new DevExpress.XtraGrid.GridControl();
            this.cmsArchive = new System.Windows.Forms.ContextMenuStrip();
            this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDownloadOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.gvArchive = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDownloadCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastDownloadDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnHistory = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownloadOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.peImage = new DevExpress.XtraEditors.PictureEdit();
            this.pPictureBox = new System.Windows.Forms.Panel();
            this.lblImage = new DevExpress.XtraEditors.LabelControl();
            this.splitterImage = new System.Windows.Forms.Splitter();
            this.bwImageLoader = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gcArchive)).BeginInit();
            this.cmsArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).BeginInit();
            this.pPictureBox.SuspendLayout();
            this.SuspendLayout();
            this.gcArchive.ContextMenuStrip = this.cmsArchive;
            this.gcArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcArchive.Location = new System.Drawing.Point(0, 0);
            this.gcArchive.MainView = this.gvArchive;
            this.gcArchive.Name = "gridControl1";
            this.gcArchive.Size = new System.Drawing.Size(627, 258);
            this.gcArchive.TabIndex = 67;
            this.gcArchive.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArchive});
            this.gcArchive.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gcArchive_MouseDoubleClick);
            this.cmsArchive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEdit,
            this.tsmRemove,
            this.toolStripSeparator1,
            this.tsmDownload,
            this.tsmDownloadOpen,
            this.toolStripSeparator2,
            this.tsmHistory});
            this.cmsArchive.Name = "contextMenuStrip1";
            this.cmsArchive.Size = new System.Drawing.Size(209, 126);
            this.tsmEdit.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.Glyph")));
            this.tsmEdit.Name = "tsmNew";
            this.tsmEdit.Size = new System.Drawing.Size(208, 22);
            this.tsmEdit.Text = "Засварлах";
            this.tsmEdit.Click += new System.EventHandler(this.tsmEdit_Click);
            this.tsmRemove.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem5.Glyph")));
            this.tsmRemove.Name = "tsmEdit";
            this.tsmRemove.Size = new System.Drawing.Size(208, 22);
            this.tsmRemove.Text = "Устгах";
            this.tsmRemove.Click += new System.EventHandler(this.tsmRemove_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator3";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            this.tsmDownload.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem4.Glyph")));
            this.tsmDownload.Name = "tsmDelete";
            this.tsmDownload.Size = new System.Drawing.Size(208, 22);
            this.tsmDownload.Text = "Татаж авах";
            this.tsmDownload.Click += new System.EventHandler(this.tsmDownload_Click);
            this.tsmDownloadOpen.Image = ((System.Drawing.Image)(resources.GetObject("bbiUploadFile.Glyph")));
            this.tsmDownloadOpen.Name = "tsmDownload";
            this.tsmDownloadOpen.Size = new System.Drawing.Size(208, 22);
            this.tsmDownloadOpen.Text = "Татаж авч нээх";
            this.tsmDownloadOpen.Click += new System.EventHandler(this.tsmDownloadOpen_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator6";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            this.tsmHistory.Name = "tsmHistory";
            this.tsmHistory.Size = new System.Drawing.Size(208, 22);
            this.tsmHistory.Text = "Файлын түүхийг харах";
            this.tsmHistory.Click += new System.EventHandler(this.tsmHistory_Click);
            this.gvArchive.ColumnPanelRowHeight = 42;
            this.gvArchive.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFileName,
            this.colArchiveID,
            this.colFileLength,
            this.colDownloadCount,
            this.colLastDownloadDate});
            this.gvArchive.GridControl = this.gcArchive;
            this.gvArchive.Name = "gridView1";
            this.gvArchive.OptionsBehavior.Editable = false;
            this.gvArchive.OptionsView.ColumnAutoWidth = false;
            this.gvArchive.OptionsView.ShowFooter = true;
            this.gvArchive.OptionsView.ShowGroupPanel = false;
            this.gvArchive.RowHeight = 24;
            this.gvArchive.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvArchive_RowStyle);
            this.gvArchive.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvArchive_FocusedRowChanged);
            this.colFileName.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this.colFileName.AppearanceCell.Options.UseFont = true;
            this.colFileName.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this.colFileName.AppearanceHeader.Options.UseFont = true;
            this.colFileName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFileName.Caption = "Файл/Folder нэр";
            this.colFileName.FieldName = "originalfilename";
            this.colFileName.Name = "gridColumn3";
            this.colFileName.Visible = true;
            this.colFileName.VisibleIndex = 0;
            this.colFileName.Width = 200;
            this.colArchiveID.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this.colArchiveID.AppearanceCell.Options.UseFont = true;
            this.colArchiveID.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this.colArchiveID.AppearanceHeader.Options.UseFont = true;
            this.colArchiveID.AppearanceHeader.Options.UseTextOptions = true;
            this.colArchiveID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colArchiveID.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colArchiveID.Caption = "ID";
            this.colArchiveID.FieldName = "iArchiveID";
            this.colArchiveID.Name = "colIbatDocumentID";
            this.colArchiveID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "iArchiveID", "{0:n0}")});
            this.colArchiveID.Visible = true;
            this.colArchiveID.VisibleIndex = 1;
            this.colArchiveID.Width = 120;
            this.colFileLength.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this.colFileLength.AppearanceCell.Options.UseFont = true;
            this.colFileLength.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this.colFileLength.AppearanceHeader.Options.UseFont = true;
            this.colFileLength.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFileLength.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFileLength.Caption = "Файл хэмжээ";
            this.colFileLength.DisplayFormat.FormatString = "n0";
            this.colFileLength.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFileLength.FieldName = "filelength_formatted";
            this.colFileLength.Name = "gridColumn4";
            this.colFileLength.Visible = true;
            this.colFileLength.VisibleIndex = 2;
            this.colFileLength.Width = 100;
            this.colDownloadCount.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this.colDownloadCount.AppearanceCell.Options.UseFont = true;
            this.colDownloadCount.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this.colDownloadCount.AppearanceHeader.Options.UseFont = true;
            this.colDownloadCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colDownloadCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDownloadCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDownloadCount.Caption = "Татсан";
            this.colDownloadCount.DisplayFormat.FormatString = "{0:n0}";
            this.colDownloadCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDownloadCount.FieldName = "ImageCount";
            this.colDownloadCount.Name = "gridColumn5";
            this.colDownloadCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ImageCount", "{0:n0}")});
            this.colDownloadCount.Visible = true;
            this.colDownloadCount.VisibleIndex = 3;
            this.colDownloadCount.Width = 60;
            this.colLastDownloadDate.AppearanceCell.Font = new System.Drawing.Font("Arial", 10F);
            this.colLastDownloadDate.AppearanceCell.Options.UseFont = true;
            this.colLastDownloadDate.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this.colLastDownloadDate.AppearanceHeader.Options.UseFont = true;
            this.colLastDownloadDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastDownloadDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastDownloadDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colLastDownloadDate.Caption = "Сүүлд татсан огноо";
            this.colLastDownloadDate.FieldName = "fileHist_cdate";
            this.colLastDownloadDate.Name = "gridColumn6";
            this.colLastDownloadDate.Visible = true;
            this.colLastDownloadDate.VisibleIndex = 4;
            this.colLastDownloadDate.Width = 85;
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnHistory);
            this.pnlButtons.Controls.Add(this.btnDownloadOpen);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnDownload);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 258);
            this.pnlButtons.Name = "panelControl1";
            this.pnlButtons.Size = new System.Drawing.Size(880, 36);
            this.pnlButtons.TabIndex = 68;
            this.btnHistory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnHistory.Location = new System.Drawing.Point(174, 6);
            this.btnHistory.Name = "btnRefresh";
            this.btnHistory.Size = new System.Drawing.Size(30, 23);
            this.btnHistory.TabIndex = 47;
            this.btnHistory.Text = "btnRefresh";
            this.btnHistory.ToolTip = "Татаж авсан файлын түүхийг харах";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            this.btnDownloadOpen.Image = ((System.Drawing.Image)(resources.GetObject("imageEdit1.Properties.ButtonsStore")));
            this.btnDownloadOpen.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDownloadOpen.Location = new System.Drawing.Point(144, 6);
            this.btnDownloadOpen.Name = "btnDownload";
            this.btnDownloadOpen.Size = new System.Drawing.Size(30, 23);
            this.btnDownloadOpen.TabIndex = 46;
            this.btnDownloadOpen.ToolTip = "Server дээрээс татаад автоматаар нээх";
            this.btnDownloadOpen.Click += new System.EventHandler(this.btnDownloadOpen_Click);
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.Glyph")));
            this.btnEdit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEdit.Location = new System.Drawing.Point(39, 6);
            this.btnEdit.Name = "bNew";
            this.btnEdit.Size = new System.Drawing.Size(30, 23);
            this.btnEdit.TabIndex = 45;
            this.btnEdit.ToolTip = "Шинээр нэмэх";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.Glyph")));
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(9, 6);
            this.btnAdd.Name = "bAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 23);
            this.btnAdd.TabIndex = 42;
            this.btnAdd.ToolTip = "Засварлах";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem4.Glyph")));
            this.btnRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemove.Location = new System.Drawing.Point(69, 6);
            this.btnRemove.Name = "bRemove";
            this.btnRemove.Size = new System.Drawing.Size(30, 23);
            this.btnRemove.TabIndex = 43;
            this.btnRemove.ToolTip = "Устгах";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("bbiOpenRoomPlan.Glyph")));
            this.btnDownload.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDownload.Location = new System.Drawing.Point(114, 6);
            this.btnDownload.Name = "bOpenRoomPlan2DView";
            this.btnDownload.Size = new System.Drawing.Size(30, 23);
            this.btnDownload.TabIndex = 44;
            this.btnDownload.ToolTip = "Татаж авч нээх файл";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.peImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.peImage.Location = new System.Drawing.Point(3, 34);
            this.peImage.Name = "pIZurag";
            this.peImage.Properties.NullText = "[Зураг үзүүлэхгүй]";
            this.peImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.peImage.Size = new System.Drawing.Size(242, 221);
            this.peImage.TabIndex = 69;
            this.pPictureBox.Controls.Add(this.lblImage);
            this.pPictureBox.Controls.Add(this.peImage);
            this.pPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.pPictureBox.Location = new System.Drawing.Point(632, 0);
            this.pPictureBox.Name = "pPictureBox";
            this.pPictureBox.Size = new System.Drawing.Size(248, 258);
            this.pPictureBox.TabIndex = 70;
            this.lblImage.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.lblImage.Location = new System.Drawing.Point(6, 12);
            this.lblImage.Name = "labelControl1";
            this.lblImage.Size = new System.Drawing.Size(172, 16);
            this.lblImage.TabIndex = 70;
            this.lblImage.Text = "Зурагны хүчийг ашиглах болно:";
            this.splitterImage.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterImage.Location = new System.Drawing.Point(627, 0);
            this.splitterImage.Name = "splitter1";
            this.splitterImage.Size = new System.Drawing.Size(5, 258);
            this.splitterImage.TabIndex = 71;
            this.splitterImage.TabStop = false;
            this.bwImageLoader.WorkerSupportsCancellation = true;
            this.bwImageLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwImageLoader_DoWork);
            this.bwImageLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwImageLoader_RunWorkerCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcArchive);
            this.Controls.Add(this.splitterImage);
            this.Controls.Add(this.pPictureBox);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FAcrhive575_CompraasRFM57";
            this.Size = new System.Drawing.Size(880, 294);
            this.Load += new System.EventHandler(this.ucArchive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcArchive)).EndInit();
            this.cmsArchive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peImage.Properties)).EndInit();
            this.pPictureBox.ResumeLayout(false);
            this.pPictureBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
