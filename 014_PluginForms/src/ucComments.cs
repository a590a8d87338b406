/*
 * Shows the comments linked to one record, picked by i_ID and ModuleName, in a banded grid, and
 * lets the current user add, edit and delete their own comments and attach, open, save or remove
 * one file per comment. Rows are loaded into a shared DataSet through DBRes_UCComments, while
 * every change is written to SQL Server by commands on the conn connection. Deletes and attachment
 * changes reload the grid afterwards, and comment saves, deletes and attachment changes set
 * IsDBChanged. A caller sets Conn, i_ID, ModuleName, UserID, UserLoginName and isEditable, then
 * calls InitControl, which prepares the null list the handlers depend on and runs the first load.
 * File transfers are handed to FUploadFileProcess dialogs, and description text passes through a
 * character table before it is saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using PluginInterface;
using FOnlineFileStaffs;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
namespace PluginForms
{
    public partial class ucComments : UserControl
    {
        /// <summary>
        /// Set to true after a comment is saved or deleted or a file is attached or detached;
        /// nothing in this control sets it back to false, so it records whether any such change
        /// happened since the control was created or since it was last reset from outside.
        /// </summary>
        public bool IsDBChanged = false;

        // Define Connection
        SqlConnection conn;
        /// <summary>
        /// The setter also hands the same connection to DBRes_UCComments, so the grid load and the
        /// commands built in this class use one connection. The handlers call ExecuteNonQuery and
        /// ExecuteScalar on it directly, so it must already be open when a button or edit fires.
        /// </summary>
        public SqlConnection Conn
        {
            get
            {
                return conn;
            }
            set
            {
                conn = value;
                DBRes_UCComments.conn = conn;
            }
        }

        /// <summary>
        /// Тэмдэглэлийн өгөгдлийг DataSet төрлөөр тавина
        /// </summary>
        DataSet set = new DataSet();
        /// <summary>
        /// Засварлах эсэхийг тогтооно.
        /// </summary>
        public bool isEditable = true;
        /// <summary>
        /// Id of the current user: new rows are stamped with it, and every ownership check compares
        /// a row's o_user_id against it.
        /// </summary>
        public int UserID = -1;
        public string UserLoginName = string.Empty;
        /// <summary>
        /// Гүйлгээний ID тогтоно.
        /// </summary>
        public string i_ID = string.Empty;
        /// <summary>
        /// Модулийн нэрийг тогтоно.
        /// </summary>
        public string ModuleName = string.Empty;
        /// <summary>
        /// Raised by the print button with the grid, a title and landscape A4 paper; it is invoked
        /// without a null check, so a handler has to be attached before that button is clicked.
        /// </summary>
        public event TOnShowPrint onShowPrint;

        /// <summary>
        /// Holds null and DBNull.Value once InitControl has run, so Contains tells whether a cell
        /// is empty either as a C# null or as a database null. It starts empty, so before
        /// InitControl every Contains check returns false and an unsaved row would look saved.
        /// </summary>
        List<object> _nullValues = new List<object>();
        /// <summary>
        /// Name of the DataTable inside set that the grid is bound to; the same name is passed to
        /// Fill, so load, add and remove all work on one table.
        /// </summary>
        readonly string datasetName = "t_my_comment";
        /// <summary>
        /// Бичиж боловсруулатын удирдлагаа эхлүүлэх функц.
        /// </summary>
        public ucComments()
        {
            InitializeComponent();
        }

        #region Form
        /// <summary>
        /// The designer wires this empty handler to Load; the real loading is done by the
        /// parameterless overload, which InitControl calls.
        /// </summary>
        private void ucComments_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Control function
        /// <summary>
        /// Must run after Conn and the public fields are set: it fills the null list, assigns
        /// images, loads the comments and only then applies isEditable, which is read nowhere else.
        /// </summary>
        public void InitControl()
        {
            _nullValues.Add(null);
            _nullValues.Add(DBNull.Value);

            // Images are looked up by key; Buttons[0] to [2] are the attach, open and save-as
            // buttons of the file editor, matching Tags 0, 1 and 2 in gvComment_ButtonClick, while
            // the delete button keeps its predefined glyph.
            this.btnPrint.Image = (Image)_static.rm.GetObject("Add");
            this.btnExportToExcel.Image = (Image)_static.rm.GetObject("minus");
            this.rieFile.Buttons[0].Image = (Image)_static.rm.GetObject("UploadLocal");
            this.rieFile.Buttons[1].Image = (Image)_static.rm.GetObject("DownloadLocal");
            this.rieFile.Buttons[2].Image = (Image)_static.rm.GetObject("DownloadAs");

            // The load happens before the editability check, so a read-only control still shows
            // every comment.
            ucComments_Load();

            // Хэрэв засварлах эсэх утгыг false гэж авсан бол шинээр оруулах, устгахыг блоклоно
            if (!isEditable)
            {
                this.btnAdd.Enabled = false;
                this.btnRemoveRow.Enabled = false;

                // Besides disabling the two buttons, this makes the whole grid read-only, so even
                // the author cannot change a description.
                this.gvComment.OptionsBehavior.Editable = false;
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Reloads the comments for i_ID and ModuleName, rebinds the grid and keeps the focused row
        /// where it can. The delete and file-attach or file-remove paths call it after their
        /// database write; the description save does not.
        /// </summary>
        private void ucComments_Load()
        {
            // Retain the current row for later refreshes
            int currentRowHandle = gvComment.FocusedRowHandle;
            // Input parameter
            DBRes_UCComments.AddParam(new SqlParameter("@i_ID", SqlDbType.NVarChar, 50)).Value = i_ID;

            // Input parameter
            DBRes_UCComments.AddParam(new SqlParameter("@ModuleName", SqlDbType.NVarChar, 50)).Value = ModuleName;

            // Dataset refresh query
            DBRes_UCComments.Fill(set, "SelectMyComment", datasetName, CommandType.StoredProcedure);

            // Refresh grid data source
            gcComment.DataSource = set.Tables[datasetName];

            // Retained refresh - directed to previous row
            if (currentRowHandle >= 0)
            {
                // Worked example: if row 5 was focused and the reload returns 3 rows, 3 > 5 is
                // false, so focus moves to the last row, handle 2. A negative handle, meaning no
                // data row was focused, leaves the grid's own focus alone.
                if (gvComment.RowCount > currentRowHandle)
                {
                    gvComment.FocusedRowHandle = currentRowHandle;
                }
                else
                {
                    gvComment.FocusedRowHandle = gvComment.RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Adds an unsaved comment row at the top and opens its editor. The row has no
        /// t_my_comment_id, so it reaches the database only when its description changes and
        /// gvComment_CellValueChanged inserts it. Filter and sort are cleared first so the new data
        /// row is shown as grid row 0, which the focus code below relies on.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Editing line close
            gvComment.PostEditor();

            // Filter cancel
            gvComment.ActiveFilter.Clear();

            // Sort cancel
            gvComment.SortInfo.Clear();

            // Owner, login name and creation time are filled on the client so the read-only
            // columns show them at once.
            DataRow dr = set.Tables[datasetName].NewRow();
            dr["o_user_id"] = UserID;
            dr["o_user_login_name"] = UserLoginName;
            dr["date_created"] = DateTime.Now;

            // Name-surname, first official of the same employee as logged-in
            DBRes_UCComments.Fill(set, "SELECT * FROM O_Officials WHERE o_user_id = " + UserID.ToString(), "o_officials");

            // Only the first matching official's names are copied; with no match the name cells
            // stay empty. The lookup result is kept as table o_officials in the same DataSet.
            if (set.Tables["o_officials"].Rows.Count > 0)
            {
                dr["lastname"] = set.Tables["o_officials"].Rows[0]["lastname"];
                dr["firstname"] = set.Tables["o_officials"].Rows[0]["firstname"];
            }

            // Insert the new row at the top
            if (set.Tables[datasetName].Rows.Count > 0)
            {
                // Index 0 puts the row first in the table, so with sort and filter cleared it
                // becomes row handle 0.
                set.Tables[datasetName].Rows.InsertAt(dr, 0);
            }
            else
            {
                set.Tables[datasetName].Rows.Add(dr);
            }

            // VisibleColumns[0] is the description column, the first column of the first band, so
            // ShowEditor opens the memo editor ready for typing.
            gvComment.FocusedRowHandle = 0;
            gvComment.FocusedColumn = gvComment.VisibleColumns[0];

            // editor Показ хийх.
            gvComment.ShowEditor();
        }

        /// <summary>
        /// Deletes the focused comment. A row never saved is only dropped from the local table; a
        /// saved row may be deleted only by its owner, or when it has no owner, after a
        /// confirmation whose wording depends on whether a file is attached. The server file goes
        /// first, then the database row, then the grid is reloaded.
        /// </summary>
        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            // PostEditor commits any open edit so the row's values are current before they are
            // checked.
            gvComment.PostEditor();

            // A negative handle means no data row is focused, for instance in an empty grid, so
            // there is nothing to delete.
            if (gvComment.FocusedRowHandle < 0)
                return;

            // Сонгосон мөрийг доторлогооноос авна.
            DataRow dr = gvComment.GetFocusedDataRow();

            // Database бичиж боловсруулатыг устгана.
            if (_nullValues.Contains(dr["t_my_comment_id"]))
            {
                // GetDataSourceRowIndex maps the grid handle to the table's row index, which can
                // differ from the handle when rows are reordered in the view.
                set.Tables[datasetName].Rows.RemoveAt(gvComment.GetDataSourceRowIndex(gvComment.FocusedRowHandle));
                return;
            }
            else
            {
                // Бусад буюу өөрийн биш бичиж боловсруулатыг устгаж болохгүй.
                if (!_nullValues.Contains(dr["o_user_id"]))
                {
                    // Convert.ToInt32 reads the owner id from the column's stored type; a row
                    // whose o_user_id is empty skips this check and can be deleted by anyone.
                    if (Convert.ToInt32(dr["o_user_id"]) != UserID)
                    {
                        MessageBox.Show("Бичиж боловсруулатыг зөвхөн өөрөө устгах боломжтой.");
                        return;
                    }
                }
            }

            // Файл холбоотой эсэх
            if (_nullValues.Contains(dr["t_my_comment_file_id"]))
            {
                if (MessageBox.Show("Устгахдаа итгэлтэй байна уу?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("Файл болон бичиж боловсруулатыг хамтад нь устгахдаа итгэлтэй байна уу?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Файл серверээс устгана.
            if (!_nullValues.Contains(dr["t_my_comment_file_id"]))
            {
                // Файл нэр
                string file_name = string.Empty;
                // If the result set has no file_on_server column, the indexer throws and the catch
                // leaves without deleting anything; a DBNull value becomes an empty string
                // instead.
                try
                {
                    file_name = dr["file_on_server"].ToString();
                }
                catch
                {
                    return;
                }
                // The file is removed on the server through a modal FUploadFileProcess dialog with
                // the Delete action; the code goes on to the database delete once the dialog
                // closes.
                FUploadFileProcess form = new FUploadFileProcess();
                form.Conn = Conn;
                form.Action = "Delete";
                form.file_name = file_name;
                form.ShowDialog();
                form.Dispose();
            }

            // The statement matches on t_my_comment_id alone; the file id parameter is also sent,
            // as DBNull.Value when no file is attached.
            SqlCommand cmd = new SqlCommand("DELETE t_my_comment WHERE t_my_comment_id = @t_my_comment_id", conn);
            cmd.Parameters.Add("@t_my_comment_id", SqlDbType.Int).Value = dr["t_my_comment_id"];
            if (!_nullValues.Contains(dr["t_my_comment_file_id"]))
            {
                cmd.Parameters.Add("@t_my_comment_file_id", SqlDbType.Int).Value = dr["t_my_comment_file_id"];
            }
            else
            {
                cmd.Parameters.Add("@t_my_comment_file_id", SqlDbType.Int).Value = DBNull.Value;
            }

            // Only SqlException is caught; on failure the grid is not reloaded and IsDBChanged
            // keeps its value.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();
                MessageBox.Show(err.Message);
                return;
            }

            cmd.Parameters.Clear();
            cmd.Dispose();

            // Дотоод датасетэд өөрчлөгдсөн гэж тавина.
            IsDBChanged = true;

            ucComments_Load();
        }

        /// <summary>
        /// A4Rotated gives landscape pages, which suit the wide banded layout.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            onShowPrint(gcComment, "Бичиж боловсруулатын жагсаалт гаргах", PaperKind.A4Rotated);
        }

        /// <summary>
        /// Exports the grid as it is shown, with its bands and visible columns, to an .xlsx file
        /// the user names, then offers to open it. Only IOException from the export is caught, such
        /// as when the target file cannot be written.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            string file_path = string.Empty;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "Бичиж боловсруулат";
            dlg.Filter = "Excel Files|*.xlsx";
            dlg.DefaultExt = ".xlsx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                file_path = dlg.FileName;

                try
                {
                    gvComment.ExportToXlsx(dlg.FileName);
                }
                catch (System.IO.IOException err)
                {
                    MessageBox.Show(err.Message);
                    dlg.Dispose();
                    return;
                }

                if (MessageBox.Show("Файлыг үүсгэлээ. Одоо нээх үү?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // ProcessStartInfo defaults to shell execution on .NET Framework, so the file
                    // opens in the program registered for .xlsx.
                    // Mono has no shell that opens a document: there the desktop's opener (xdg-open) opens it.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + file_path + "\""); else
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = file_path });
                }
            }

            dlg.Dispose();
        }

        /// <summary>
        /// Closes the editor as soon as it opens on a description cell of a row owned by someone
        /// else, so only the author can change a comment's text; other columns are not limited
        /// here. New rows carry UserID, so their author can type at once.
        /// </summary>
        private void gvComment_ShownEditor(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            if (view.FocusedRowHandle < 0)
                return;
            if (view.FocusedColumn.FieldName == "description")
            {
                if (Convert.ToInt32(view.GetFocusedDataRow()["o_user_id"]) != UserID)
                {
                    view.CloseEditor();
                }
            }
        }

        /// <summary>
        /// Saves a changed description with the t_save_my_comment procedure. For a row with no id
        /// yet, the first value from ExecuteScalar is stored as its t_my_comment_id, which from
        /// then on marks the row as saved for edits, attaching and deleting; for a row with an id
        /// the procedure runs without reading a result.
        /// </summary>
        private void gvComment_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative handles belong to rows with no DataRow behind them, so there is nothing to
            // save.
            if (e.RowHandle < 0)
                return;

            // Одоогийн бичиж боловсруулатын мөрийг олно.
            DataRow dr = gvComment.GetFocusedDataRow();

            // Бичиж боловсруулатыг хадгалах.
            if (e.Column.FieldName == "description")
            {
                SqlCommand cmd = new SqlCommand("t_save_my_comment", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@t_my_comment_id", SqlDbType.Int).Value = dr["t_my_comment_id"];
                // The text passes through ConvertAsciiToUnicode before saving, so for example 'Àà'
                // is stored as 'Аа'; the parameter is declared as NVarChar of 500.
                cmd.Parameters.Add("@description", SqlDbType.NVarChar, 500).Value = ConvertAsciiToUnicode(e.Value.ToString());
                cmd.Parameters.Add("@i_ID", SqlDbType.NVarChar, 50).Value = i_ID;
                cmd.Parameters.Add("@ModuleName", SqlDbType.NVarChar, 50).Value = ModuleName;
                cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
                try
                {
                    if (_nullValues.Contains(dr["t_my_comment_id"]))
                    {
                        dr["t_my_comment_id"] = cmd.ExecuteScalar();
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException err)
                {
                    MessageBox.Show("Бичиж боловсруулат хадгалахад алдаа гарлаа:" + err.Message);
                    return;
                }

                cmd.Parameters.Clear();
                cmd.Dispose();

                // Дотоод датасетэд өөрчлөгдсөн гэж тавина.
                IsDBChanged = true;
            }
        }

        /// <summary>
        /// Handles the four buttons of the file column's editor. Each button's Tag, set in the
        /// designer as "0" to "3", selects attach, open, save-as or delete; the branches are
        /// separate if statements and each click matches one tag. Every branch acts on the focused
        /// row.
        /// </summary>
        private void gvComment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // With no data row focused no branch can run.
            if (gvComment.FocusedRowHandle < 0)
                return;

            DataRow dr = gvComment.GetFocusedDataRow();

            // Файл бэлтгэх.
            if (Convert.ToInt32(e.Button.Tag) == 0)
            {
                // Бичиж боловсруулат хадгалсан эсэх
                if (_nullValues.Contains(dr["t_my_comment_id"]))
                {
                    // A file can be linked only to a row that already has a database id, because
                    // the UPDATE below targets t_my_comment_id.
                    MessageBox.Show("Эхлээд бичиж боловсруулатыг хадгалаад дараа нь файл нэмнэ үү.");
                    return;
                }
                // Файл store-ын замыг унших
                if (FormPlugin.DefaultSettings.FileArchive_Folder.Trim() == String.Empty)
                {
                    // An archive folder setting that is empty or only whitespace stops the attach
                    // before any dialog opens.
                    MessageBox.Show("Системд файл хадгалах сангийн замыг тохируулаагүй байна.");
                    return;
                }

                // Хэрэв бусдын бичиж боловсруулат бол файл хавсаргаж болохгүй.
                if (!_nullValues.Contains(dr["o_user_id"]))
                {
                    if (Convert.ToInt32(dr["o_user_id"]) != UserID)
                    {
                        MessageBox.Show("Бичиж боловсруулатанд файл нэмэхийг зөвхөн өөрөө эхлүүлнэ.");
                        return;
                    }
                }

                // Хавсаргах файлыг сонгох
                OpenFileDialog file_dlg = new OpenFileDialog();
                if (file_dlg.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(file_dlg.FileName);
                    // 10485760 bytes is 10 × 1024 × 1024; a file of 10485761 bytes is refused, one
                    // of exactly 10485760 bytes is allowed.
                    if (fi.Length > 10485760)
                    {
                        file_dlg.Dispose();
                        MessageBox.Show("Та 10мегабайтаас дээш хэмжээтэй файл сонгосон байна! Та дахин сонгоно уу.");
                        return;
                    }

                    FUploadFileProcess frm = new FUploadFileProcess();
                    frm.Conn = Conn;
                    frm.file_name = file_dlg.FileName;
                    frm.Action = "Upload";
                    // Only when the upload dialog returns OK is the comment row changed; a
                    // cancelled or failed upload leaves it as it was.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Бичиж боловсруулат мэдээлэл update хийнэ.
                        SqlCommand cmd = new SqlCommand(string.Empty, conn);
                        cmd.CommandText = "UPDATE t_my_comment SET t_my_comment_file_id = @t_my_comment_file_id, UpdatedUserID = @UserID WHERE t_my_comment_id = @t_my_comment_id";
                        cmd.Parameters.Add("@t_my_comment_id", SqlDbType.Int).Value = dr["t_my_comment_id"];
                        // archive_id is read from the upload dialog after it closes with OK and
                        // becomes the row's file id.
                        cmd.Parameters.Add("@t_my_comment_file_id", SqlDbType.Int).Value = frm.archive_id;
                        cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException err)
                        {
                            MessageBox.Show("Файл бэлтгэхэд алдаа гарлаа" + err.Message);
                            cmd.Dispose();
                            frm.Dispose();
                            file_dlg.Dispose();
                            return;
                        }

                        cmd.Dispose();

                        // Дотоод датасетэд өөрчлөгдсөн гэж тавина.
                        IsDBChanged = true;

                        // Reloading gives the row the file columns that the open, save-as and
                        // delete branches read.
                        ucComments_Load();
                    }
                    frm.Dispose();
                }
                file_dlg.Dispose();
            }

            // Файлыг татаж аваад нээнэ.
            if (Convert.ToInt32(e.Button.Tag) == 1)
            {
                // Файл хавсаргасан эсэх
                if (_nullValues.Contains(dr["t_my_comment_file_id"]))
                {
                    // With no file id there is nothing to fetch, so the branch stops before any
                    // download.
                    MessageBox.Show("Файл хавсаргахын өмнө бичиж боловсруулатаа хадгална уу.");
                    return;
                }

                // Файл нэр
                string file_name = string.Empty;
                try
                {
                    file_name = dr["file_on_server"].ToString();
                }
                catch
                {
                    return;
                }

                // Файлын өргөтгөл
                string file_ext = System.IO.Path.GetExtension(file_name).ToLower();
                // The extension is compared in lower case against a fixed list: 'Plan.DOCX' gives
                // '.docx' and is opened, 'scan.pdf' gives '.pdf' and is refused, and a name with
                // no extension gives an empty string and is refused too.
                if (file_ext != ".doc" && file_ext != ".docx" && file_ext != ".xls" && file_ext != ".xlsx" && file_ext != ".ppt" && file_ext != ".pptx" && file_ext != ".txt" && file_ext != ".jpg" && file_ext != ".png" && file_ext != ".bmp")
                {
                    MessageBox.Show("Файл нээхэд файлын өргөтгөл таарахгүй байна. Зөвхөн word, excel, powerpoint, зураг болон текст файлууд л нээхээр хөгжүүлэгдсэн. Өргөтгөлүүд: (.doc, .docx, .xls, .xlsx, .ppt, .pptx, .txt, .jpg, .png, .bmp)");
                    return;
                }

                // Файл татах хавтсыг бэлтгэх
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath + @"\Файл татах хавтас");
                // The download folder sits under the application's start-up folder and is created
                // the first time a file is opened.
                if (!di.Exists)
                {
                    di.Create();
                }

                // Файлыг тодорхой хавтас руу татаж авна.
                string save_to_local = Application.StartupPath + @"\Файл татах хавтас\" + System.IO.Path.GetFileName(file_name);
                // Only the file name part of the server path is kept, so attachments with the same
                // name download to the same local path.
                FUploadFileProcess form = new FUploadFileProcess();
                form.Conn = Conn;
                form.Action = "Open";
                form.download_file_on_server = file_name;
                form.download_file_on_local = save_to_local;
                // The count is raised only after a successful download; this update neither sets
                // IsDBChanged nor reloads the grid.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Хэдэн удаа татаж авснийг бүртгэнэ.
                    string sqlCmd = "UPDATE t_my_comment SET download_count = download_count + 1, last_download_user_id = @UserID WHERE t_my_comment_id = @t_my_comment_id";
                    SqlCommand cmd = new SqlCommand(sqlCmd, conn);
                    cmd.Parameters.Add("@t_my_comment_id", SqlDbType.Int).Value = dr["t_my_comment_id"];
                    cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException err)
                    {
                        form.Dispose();
                        cmd.Dispose();

                        MessageBox.Show(err.Message);
                        return;
                    }

                    cmd.Dispose();

                    System.Diagnostics.ProcessStartInfo psi = new ProcessStartInfo(save_to_local);
                    psi.UseShellExecute = true;
                    // On Unix the backslashes used to build the path are turned into slashes
                    // before it goes to xdg-open; elsewhere the shell opens the file with its
                    // registered program.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + save_to_local.Replace('\\', '/') + "\""); else
                    Process.Start(psi);
                }
                form.Dispose();
            }

            // Файлыг орон нутаг руу хуулж авна.
            if (Convert.ToInt32(e.Button.Tag) == 2)
            {
                // Файл хавсаргасан эсэх
                if (_nullValues.Contains(dr["t_my_comment_file_id"]))
                {
                    MessageBox.Show("Файл хавсаргахын өмнө бичиж боловсруулатаа хадгална уу.");
                    return;
                }

                // Файл нэр
                string file_name = string.Empty;
                try
                {
                    file_name = dr["file_on_server"].ToString();
                }
                catch
                {
                    return;
                }
                // real_file_name only supplies the suggested name in the save dialog, while
                // file_on_server names the file to fetch.
                string real_file_name = string.Empty;
                try
                {
                    real_file_name = dr["real_file_name"].ToString();
                }
                catch
                {
                    return;
                }

                // Файл татах хавтас сонгоно.
                SaveFileDialog file_dlg = new SaveFileDialog();
                file_dlg.FileName = real_file_name;
                if (file_dlg.ShowDialog() == DialogResult.OK)
                {
                    FUploadFileProcess frm = new FUploadFileProcess();
                    frm.Conn = Conn;
                    frm.Action = "Open";
                    frm.download_file_on_server = file_name;
                    frm.download_file_on_local = file_dlg.FileName;
                    // As in the open branch, a successful download raises download_count, and then
                    // the user is asked whether to open the saved copy.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Хэдэн удаа татаж авснийг бүртгэнэ.
                        string sqlCmd = "UPDATE t_my_comment SET download_count = download_count + 1, last_download_user_id = @UserID WHERE t_my_comment_id = @t_my_comment_id";
                        SqlCommand cmd = new SqlCommand(sqlCmd, conn);
                        cmd.Parameters.Add("@t_my_comment_id", SqlDbType.Int).Value = dr["t_my_comment_id"];
                        cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException err)
                        {
                            cmd.Dispose();
                            frm.Dispose();
                            file_dlg.Dispose();

                            MessageBox.Show(err.Message);
                            return;
                        }

                        cmd.Dispose();

                        if (MessageBox.Show("Файл хадгалах замыг та сонголоо. Одоо файлыг нээх үү?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            System.Diagnostics.ProcessStartInfo psi = new ProcessStartInfo(frm.download_file_on_local);
                            psi.UseShellExecute = true;
                            // Unlike the open branch, this path comes straight from the save
                            // dialog and goes to xdg-open without replacing any characters.
                            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + frm.download_file_on_local + "\""); else
                            Process.Start(psi);
                        }
                    }
                    frm.Dispose();
                }
                file_dlg.Dispose();
            }

            // Файлыг устгах.
            if (Convert.ToInt32(e.Button.Tag) == 3)
            {
                // Файл хавсаргасан эсэх
                if (_nullValues.Contains(dr["t_my_comment_file_id"]))
                {
                    MessageBox.Show("Файл хавсаргахын өмнө бичиж боловсруулатаа хадгална уу.");
                    return;
                }

                // Хэрэв бусдын бичиж боловсруулат бол файлыг устгаж болохгүй.
                if (!_nullValues.Contains(dr["o_user_id"]))
                {
                    // The same owner rule as attaching: a row with an owner other than UserID
                    // keeps its file.
                    if (Convert.ToInt32(dr["o_user_id"]) != UserID)
                    {
                        MessageBox.Show("Бичиж боловсруулатанд файл хавсаргахыг зөвхөн өөрөө эхлүүлнэ.");
                        return;
                    }
                }

                // Устгах файлын нэр
                string file_name = string.Empty;
                try
                {
                    file_name = dr["file_on_server"].ToString();
                }
                catch
                {
                    return;
                }

                if (MessageBox.Show("Устгахдаа итгэлтэй байна уу?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Файл устгах үйлдлээр устгана.
                FUploadFileProcess form = new FUploadFileProcess();
                form.Conn = Conn;
                form.Action = "Delete";
                form.file_name = file_name;
                // If the server-side delete does not return OK, the user can still choose to clear
                // the link in the database, which leaves the server file in place.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    form.Dispose();
                    if (MessageBox.Show("Файл сервер дээрээс устаагүй байна, үргэлжлүүлж үү?", "Асуулт", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                form.Dispose();

                // Мэдээллийн санд файлын null болгоно.
                SqlCommand cmd = new SqlCommand(string.Empty, conn);
                // Matching on both ids means that if the row's file id was changed elsewhere since
                // the last load, zero rows are updated and no error is raised.
                cmd.CommandText = "UPDATE t_my_comment SET t_my_comment_file_id = null, UpdatedUserID = @UserID WHERE t_my_comment_id = @t_my_comment_id and t_my_comment_file_id = @t_my_comment_file_id";
                cmd.Parameters.Add("@t_my_comment_id", SqlDbType.Int).Value = dr["t_my_comment_id"];
                cmd.Parameters.Add("@t_my_comment_file_id", SqlDbType.Int).Value = dr["t_my_comment_file_id"];
                cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException err)
                {
                    cmd.Dispose();
                    MessageBox.Show(err.Message);
                    return;
                }

                cmd.Dispose();

                // Дотоод датасетэд өөрчлөгдсөн гэж тавина.
                IsDBChanged = true;

                ucComments_Load();
            }
        }

        /// <summary>
        /// Builds a new string by passing each character through AsciiToUnicodeChar, so the length
        /// is kept and characters outside the table are copied as they are. Example: "Ñàí 5"
        /// becomes "Сан 5"; an empty string returns empty.
        /// </summary>
        public string ConvertAsciiToUnicode(string StringForConvert)
        {
            string res = string.Empty;

            for (int i = 0; i < StringForConvert.Length; i++)
            {
                res = res + AsciiToUnicodeChar(StringForConvert[i]);
            }

            return res;
        }

        /// <summary>
        /// Reverses ConvertAsciiToUnicode character by character with UnicodeToAsciiChar, for
        /// example "Сан" becomes "Ñàí"; characters not in the table are copied unchanged.
        /// </summary>
        public string ConvertUnicodeToAscii(string StringForConvert)
        {
            string res = string.Empty;

            for (int i = 0; i < StringForConvert.Length; i++)
            {
                res = res + UnicodeToAsciiChar(StringForConvert[i]);
            }

            return res;
        }

        /// <summary>
        /// Maps one accented Latin character to the Cyrillic letter paired with it in the table,
        /// plus a few signs such as '¹' to '№' and '¥' to '₮'. Any other character, including
        /// digits, spaces and plain Latin letters, is returned unchanged, and UnicodeToAsciiChar
        /// holds the same pairs the other way round.
        /// </summary>
        public char AsciiToUnicodeChar(char chr)
        {
            // Монгол үсэг Юникс
            char res = chr;
            switch (chr)
            {
                case 'à': res = 'а'; break;
                case 'á': res = 'б'; break;
                case 'â': res = 'в'; break;
                case 'ã': res = 'г'; break;
                case 'ä': res = 'д'; break;
                case 'å': res = 'е'; break;
                case '¸': res = 'ё'; break;
                case 'æ': res = 'ж'; break;
                case 'ç': res = 'з'; break;
                case 'è': res = 'и'; break;
                case 'é': res = 'й'; break;
                case 'ê': res = 'к'; break;
                case 'ë': res = 'л'; break;
                case 'ì': res = 'м'; break;
                case 'í': res = 'н'; break;
                case 'î': res = 'о'; break;
                case 'º': res = 'ө'; break;
                case 'ï': res = 'п'; break;
                case 'ð': res = 'р'; break;
                case 'ñ': res = 'с'; break;
                case 'ò': res = 'т'; break;
                case 'ó': res = 'у'; break;
                case '¿': res = 'ү'; break;
                case 'ô': res = 'ф'; break;
                case 'õ': res = 'х'; break;
                case 'ö': res = 'ц'; break;
                case '÷': res = 'ч'; break;
                case 'ø': res = 'ш'; break;
                case 'ù': res = 'щ'; break;
                case 'ú': res = 'ъ'; break;
                case 'û': res = 'ы'; break;
                case 'ü': res = 'ь'; break;
                case 'ý': res = 'э'; break;
                case 'þ': res = 'ю'; break;
                case 'ÿ': res = 'я'; break;

                case 'À': res = 'А'; break;
                case 'Á': res = 'Б'; break;
                case 'Â': res = 'В'; break;
                case 'Ã': res = 'Г'; break;
                case 'Ä': res = 'Д'; break;
                case 'Å': res = 'Е'; break;
                case '¨': res = 'Ё'; break;
                case 'Æ': res = 'Ж'; break;
                case 'Ç': res = 'З'; break;
                case 'È': res = 'И'; break;
                case 'É': res = 'Й'; break;
                case 'Ê': res = 'К'; break;
                case 'Ë': res = 'Л'; break;
                case 'Ì': res = 'М'; break;
                case 'Í': res = 'Н'; break;
                case 'Î': res = 'О'; break;
                case 'ª': res = 'Ө'; break;
                case 'Ï': res = 'П'; break;
                case 'Ð': res = 'Р'; break;
                case 'Ñ': res = 'С'; break;
                case 'Ò': res = 'Т'; break;
                case 'Ó': res = 'У'; break;
                case '¯': res = 'Ү'; break;
                case 'Ô': res = 'Ф'; break;
                case 'Õ': res = 'Х'; break;
                case 'Ö': res = 'Ц'; break;
                case '×': res = 'Ч'; break;
                case 'Ø': res = 'Ш'; break;
                case 'Ù': res = 'Щ'; break;
                case 'Ú': res = 'Ъ'; break;
                case 'Û': res = 'Ы'; break;
                case 'Ü': res = 'Ь'; break;
                case 'Ý': res = 'Э'; break;
                case 'Þ': res = 'Ю'; break;
                case 'ß': res = 'Я'; break;

                case '=': res = '='; break;
                case '¹': res = '№'; break;
                case '-': res = '-'; break;
                case '\"': res = '\"'; break;
                case '¥': res = '₮'; break;
                case ':': res = ':'; break;
                case '.': res = '.'; break;
                case '_': res = '_'; break;
                case ',': res = ','; break;
                case '%': res = '%'; break;
                case '?': res = '?'; break;
            }
            return res;
        }

        /// <summary>
        /// Lookup in the other direction: a listed Cyrillic letter or sign becomes its paired
        /// character, for example 'Я' becomes 'ß' and '№' becomes '¹', and anything not listed
        /// passes through unchanged.
        /// </summary>
        public char UnicodeToAsciiChar(char chr)
        {
            // Монгол үсэг Юникс
            char res = chr;
            switch (chr)
            {
                case 'а': res = 'à'; break;
                case 'б': res = 'á'; break;
                case 'в': res = 'â'; break;
                case 'г': res = 'ã'; break;
                case 'д': res = 'ä'; break;
                case 'е': res = 'å'; break;
                case 'ё': res = '¸'; break;
                case 'ж': res = 'æ'; break;
                case 'з': res = 'ç'; break;
                case 'и': res = 'è'; break;
                case 'й': res = 'é'; break;
                case 'к': res = 'ê'; break;
                case 'л': res = 'ë'; break;
                case 'м': res = 'ì'; break;
                case 'н': res = 'í'; break;
                case 'о': res = 'î'; break;
                case 'ө': res = 'º'; break;
                case 'п': res = 'ï'; break;
                case 'р': res = 'ð'; break;
                case 'с': res = 'ñ'; break;
                case 'т': res = 'ò'; break;
                case 'у': res = 'ó'; break;
                case 'ү': res = '¿'; break;
                case 'ф': res = 'ô'; break;
                case 'х': res = 'õ'; break;
                case 'ц': res = 'ö'; break;
                case 'ч': res = '÷'; break;
                case 'ш': res = 'ø'; break;
                case 'щ': res = 'ù'; break;
                case 'ъ': res = 'ú'; break;
                case 'ы': res = 'û'; break;
                case 'ь': res = 'ü'; break;
                case 'э': res = 'ý'; break;
                case 'ю': res = 'þ'; break;
                case 'я': res = 'ÿ'; break;

                case 'А': res = 'À'; break;
                case 'Б': res = 'Á'; break;
                case 'В': res = 'Â'; break;
                case 'Г': res = 'Ã'; break;
                case 'Д': res = 'Ä'; break;
                case 'Е': res = 'Å'; break;
                case 'Ё': res = '¨'; break;
                case 'Ж': res = 'Æ'; break;
                case 'З': res = 'Ç'; break;
                case 'И': res = 'È'; break;
                case 'Й': res = 'É'; break;
                case 'К': res = 'Ê'; break;
                case 'Л': res = 'Ë'; break;
                case 'М': res = 'Ì'; break;
                case 'Н': res = 'Í'; break;
                case 'О': res = 'Î'; break;
                case 'Ө': res = 'ª'; break;
                case 'П': res = 'Ï'; break;
                case 'Р': res = 'Ð'; break;
                case 'С': res = 'Ñ'; break;
                case 'Т': res = 'Ò'; break;
                case 'У': res = 'Ó'; break;
                case 'Ү': res = '¯'; break;
                case 'Ф': res = 'Ô'; break;
                case 'Х': res = 'Õ'; break;
                case 'Ц': res = 'Ö'; break;
                case 'Ч': res = '×'; break;
                case 'Ш': res = 'Ø'; break;
                case 'Щ': res = 'Ù'; break;
                case 'Ъ': res = 'Ú'; break;
                case 'Ы': res = 'Û'; break;
                case 'Ь': res = 'Ü'; break;
                case 'Э': res = 'Ý'; break;
                case 'Ю': res = 'Þ'; break;
                case 'Я': res = 'ß'; break;

                case '=': res = '='; break;
                case '№': res = '¹'; break;
                case '-': res = '-'; break;
                case '\"': res = '\"'; break;
                case '₮': res = '¥'; break;
                case ':': res = ':'; break;
                case '.': res = '.'; break;
                case '_': res = '_'; break;
                case ',': res = ','; break;
                case '%': res = '%'; break;
                case '?': res = '?'; break;
            }
            return res;
        }
        #endregion
    }
}
