/*
 * Runs an average-cost correction for a date range and an optional warehouse as a borderless form
 * plugin. The heavy work is done by stored procedures and resource SQL on a background worker, and
 * correction documents can then be written into the database named by DefaultSettings.DM_DBName.
 * Load and Shown fill the range and warehouse list, and the start button runs pre-checks before
 * starting bgw_ActiveCart. Its DoWork calls download_av_cost_EveryRow, WriteAvCostDBStep2,
 * dm_do_Step2Plus and write_correction_to_dm_LOG in turn, stopping at the first step that returns
 * false. Those steps share myDataSet's named tables, the is_finished stop flag, was_error, log_id
 * and log_Date, which is sent as @RefreshTime to every procedure of one run. When the host passes
 * paramList, Shown switches to Manual_Correction mode and starts the run itself, and the outcome
 * reaches the host through DialogResult and resultList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using PluginInterface;

namespace Minovio_Refresh_Cost
{
    /// <summary>
    /// One instance drives one correction run at a time. The UI thread owns the controls, while
    /// bgw_ActiveCart and bgw_Download_dm read control values and myDataSet directly. Control
    /// updates are sent back to the UI thread through Operation, on_ui and to_log.
    /// </summary>
    public class PMain : FormPlugin
    {
        /// <summary>
        /// Phases of a run. The Operation setter turns each phase into status text, read-only flags
        /// and a button caption. simpleButton1 starts a new run only in Correct_DK or Finished; in
        /// every other phase it acts as a stop button.
        /// </summary>
        private enum RunState
        {
            /// <summary>
            /// Idle state shown when the form opens. It is the only phase whose setter resets the
            /// operation progress bar.
            /// </summary>
            Correct_DK,
            /// <summary>
            /// Entered while the per-row or per-document correction in download_av_cost_EveryRow
            /// runs. checkEdit_to_DB stays editable because DoWork reads it only after this phase.
            /// </summary>
            Correct_DK_Auto,
            /// <summary>
            /// Entered while WriteAvCostDBStep2 runs. After a failure, RunWorkerCompleted picks its
            /// log message from the phase the run stopped in.
            /// </summary>
            Load_av_cost,
            /// <summary>
            /// Entered while dm_do_Step2Plus writes the correction documents.
            /// </summary>
            Load_Correction,
            Load_Correction_Wait,
            /// <summary>
            /// Idle state after any run, whether it succeeded, failed or was stopped. All inputs
            /// become editable again.
            /// </summary>
            Finished
        }

        /// <summary>
        /// Picture painted on the Dop panel by PMain_Paint1. It is loaded in Shown only when
        /// log.jpg exists beside the executable, and released in FormClosed.
        /// </summary>
        private Image Image1;
        private DateTime log_Date;

        /// <summary>
        /// Document ids taken from paramList in Shown. At most one is set; an empty string means
        /// "not given" and download_av_cost_EveryRow sends it as DBNull.
        /// </summary>
        private string minovio_cost_corr_id = string.Empty;
        private string minovio_receipt_id = string.Empty;
        private string DMServiceMethodName = "%name%Refresh_Av_cost";

        /// <summary>
        /// Stop request. simpleButton1_Click sets it on the UI thread, and the worker loops poll it
        /// between rows, documents and corrections. It is cleared before each start and also at the
        /// top of every download_av_cost_EveryRow call.
        /// </summary>
        private bool is_finished;
        /// <summary>
        /// One-shot guard so that PMain_Resize chooses the background picture only once, the first
        /// time the width exceeds 800.
        /// </summary>
        private bool is_background_set;
        /// <summary>
        /// Shared by both workers and the UI. Each query fills its own named table, and later steps
        /// read those tables by name.
        /// </summary>
        private DataSet myDataSet = new DataSet();
        private Image Image2;
        /// <summary>
        /// Lock held around control creation and the initial queries in the constructor and Load.
        /// </summary>
        private object objDB = new object();

        private RunState operation;
        /// <summary>
        /// Set by DoWork whenever a step returns false. RunWorkerCompleted reads it to choose
        /// between the success and failure messages.
        /// </summary>
        private bool was_error;
        /// <summary>
        /// Stays -1 until WriteAvCostDBStep2 reads the log id. It is then passed to the
        /// recalculation procedure, and get_new_cost_info uses it to read that run's progress row.
        /// </summary>
        private int log_id = -1;
        /// <summary>
        /// Name of the DataSet table that get_new_cost_info refills on each poll and
        /// bgw_Download_dm_DoWork reads.
        /// </summary>
        private string progress_table = "minovio_cost_corr_progress";

        private IContainer components;
        private LabelControl lb_Operation_Status;
        /// <summary>
        /// Main worker. Its DoWork runs the whole correction, and bgw_Download_dm keeps polling for
        /// as long as this worker reports IsBusy.
        /// </summary>
        private BackgroundWorker bgw_ActiveCart;
        private DateEdit end_date;
        private LabelControl labelControl3;
        private DateEdit start_date;
        private LookUpEdit warehouse_id;
        private Panel Dop;
        private SimpleButton simpleButton2;
        private CheckEdit checkEdit_to_DB;
        private CheckEdit checkEdit_to_DanMap;
        private CheckEdit download_av_cost_edit;
        /// <summary>
        /// Progress poller started from WriteAvCostDBStep2. It mirrors the server-side progress row
        /// into progressBar1 while the recalculation procedure blocks the main worker.
        /// </summary>
        private BackgroundWorker bgw_Download_dm;
        private MemoEdit memoEdit_Log;
        private SimpleButton simpleButton1;
        private LabelControl lb_Progress_Operation;
        private ProgressBar progressBar1;
        private LabelControl lb_Progress_Download;
        private ProgressBar progressBar2;

        /// <summary>
        /// DevExpress threading detection is switched off because the workers read Checked,
        /// EditValue and DateTime from editors on a pool thread.
        /// </summary>
        public PMain()
        {
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            lock (objDB)
            {
                InitializeComponent();
                // Loads the close button's picture from the resource manager after the designer
                // has created the button.
                simpleButton2.Image = (Image)_static.rm.GetObject("SHIP2.ICO");
            }
        }

        /// <summary>
        /// The getter reads the field directly from any thread. The setter marshals itself onto the
        /// UI thread before it touches controls.
        /// </summary>
        private RunState Operation
        {
            get { return operation; }

            set
            {
                // A worker's state change is shown on the UI thread, as to_log does.
                if (InvokeRequired) { Invoke(new Action(() => Operation = value)); return; }
                operation = value;
                // Every case sets the same controls, so a new phase must set all of them or it
                // keeps flags from the previous phase. simpleButton1 follows isEditable in every
                // case, so users without edit rights can neither start nor stop.
                switch (operation)
                {
                    case RunState.Correct_DK:
                        lb_Operation_Status.Text = "Корректировка себестоимости ДК";
                        warehouse_id.Properties.ReadOnly = false;
                        start_date.Properties.ReadOnly = false;
                        end_date.Properties.ReadOnly = false;
                        download_av_cost_edit.Properties.ReadOnly = false;
                        checkEdit_to_DanMap.Properties.ReadOnly = false;
                        checkEdit_to_DB.Properties.ReadOnly = false;
                        simpleButton1.Enabled = isEditable;
                        simpleButton1.Text = "Корректировка себестоимости ДК";
                        // Returns focus to the warehouse lookup so keyboard input lands there
                        // after each phase change.
                        warehouse_id.Select();
                        warehouse_id.SelectAll();

                        //Обнуление ProgressBar
                        progressBar1.Value = 0;
                        lb_Progress_Operation.Text = "0/0";
                        break;
                    case RunState.Correct_DK_Auto:
                        lb_Operation_Status.Text =
                            "Автоматическая корректировка себестоимости остатков в Дан-Мап";
                        warehouse_id.Properties.ReadOnly = true;
                        start_date.Properties.ReadOnly = true;
                        end_date.Properties.ReadOnly = true;
                        download_av_cost_edit.Properties.ReadOnly = true;
                        checkEdit_to_DanMap.Properties.ReadOnly = true;
                        checkEdit_to_DB.Properties.ReadOnly = false;
                        simpleButton1.Enabled = isEditable;
                        simpleButton1.Text = "Остоновить загрузку";
                        warehouse_id.Select();
                        warehouse_id.SelectAll();
                        break;
                    case RunState.Load_av_cost:
                        lb_Operation_Status.Text = "Загрузка средней себестоимости из Алкобайера";
                        warehouse_id.Properties.ReadOnly = true;
                        start_date.Properties.ReadOnly = true;
                        end_date.Properties.ReadOnly = true;
                        download_av_cost_edit.Properties.ReadOnly = true;
                        checkEdit_to_DanMap.Properties.ReadOnly = true;
                        checkEdit_to_DB.Properties.ReadOnly = true;
                        simpleButton1.Enabled = isEditable;
                        simpleButton1.Text = "Остоновить загрузку";
                        warehouse_id.Select();
                        warehouse_id.SelectAll();
                        break;
                    case RunState.Load_Correction:
                        lb_Operation_Status.Text =
                            "Ожидание завершения загрузки корректировок в Дан-Мап";
                        warehouse_id.Properties.ReadOnly = true;
                        start_date.Properties.ReadOnly = true;
                        end_date.Properties.ReadOnly = true;
                        download_av_cost_edit.Properties.ReadOnly = true;
                        checkEdit_to_DanMap.Properties.ReadOnly = true;
                        checkEdit_to_DB.Properties.ReadOnly = true;
                        simpleButton1.Enabled = isEditable;
                        simpleButton1.Text = "Остоновить загрузку";
                        warehouse_id.Select();
                        warehouse_id.SelectAll();
                        break;
                    case RunState.Load_Correction_Wait:
                        lb_Operation_Status.Text = "Загрузка корректировок в Дан-Мап";
                        warehouse_id.Properties.ReadOnly = true;
                        start_date.Properties.ReadOnly = true;
                        end_date.Properties.ReadOnly = true;
                        download_av_cost_edit.Properties.ReadOnly = true;
                        checkEdit_to_DanMap.Properties.ReadOnly = false;
                        checkEdit_to_DB.Properties.ReadOnly = false;
                        simpleButton1.Enabled = isEditable;
                        simpleButton1.Text = "Остоновить загрузку";
                        warehouse_id.Select();
                        warehouse_id.SelectAll();
                        break;
                    case RunState.Finished:
                        lb_Operation_Status.Text = "Корректировка себестоимости завершена";
                        warehouse_id.Properties.ReadOnly = false;
                        start_date.Properties.ReadOnly = false;
                        end_date.Properties.ReadOnly = false;
                        download_av_cost_edit.Properties.ReadOnly = false;
                        checkEdit_to_DanMap.Properties.ReadOnly = false;
                        checkEdit_to_DB.Properties.ReadOnly = false;
                        simpleButton1.Enabled = isEditable;
                        simpleButton1.Text = "Запустить корректировку";
                        warehouse_id.Select();
                        warehouse_id.SelectAll();
                        break;
                    // An undefined enum value is stored but leaves the controls as they were.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Prepares the form before it is shown: permissions, the default range, the warehouse list
        /// and the check boxes.
        /// </summary>
        private void PMain_Load(object sender, EventArgs e)
        {
            log_Date = DateTime.Now;
            SetPermissionVars("PMain_Refresh_Cost");
            // The admin role gets every permission flag. Other roles keep the flags as
            // SetPermissionVars left them.
            if (UserRole.ToLower() == "admin")
            {
                isEditable = true;
                isBatlah = true;
                isDeletable = true;
                isPrintable = true;
            }
            lock (objDB)
            {
                // The default range start is one month back. It is replaced by the last refresh
                // date when get_max_date_RefreshAvCost_last returns a non-null date_update.
                end_date.EditValue = DateTime.Now.AddMonths(-1);
                fillQuery12(myDataSet, "get_max_date_RefreshAvCost_last", "date_last");
                if (myDataSet.Tables["date_last"].Rows.Count > 0 &&
                    !NULL.Contains(myDataSet.Tables["date_last"].Rows[0]["date_update"]))
                    end_date.EditValue = myDataSet.Tables["date_last"].Rows[0]["date_update"];
                // On the OF database the value from get_max_date_RefreshAvCost_last_Of wins,
                // unless the earlier query's date is later. For example, with date_last on day 10
                // and the OF date on day 5, day 10 is kept, so the range starts at the later of
                // the two.
                if (DefaultSettings.is_OF_DB)
                {
                    fillQuery12(myDataSet, "get_max_date_RefreshAvCost_last_Of", "RefreshCost_last");
                    if (myDataSet.Tables["RefreshCost_last"].Rows.Count > 0 &&
                        !NULL.Contains(myDataSet.Tables["RefreshCost_last"].Rows[0]["date_update"]))
                    {
                        // The null check looks at date_update, but the value is taken from the
                        // row's first column.
                        end_date.EditValue = myDataSet.Tables["RefreshCost_last"].Rows[0][0];
                        if (myDataSet.Tables["date_last"].Rows.Count > 0 &&
                            !NULL.Contains(myDataSet.Tables["date_last"].Rows[0]["date_update"]) &&
                            end_date.DateTime <
                            Convert.ToDateTime(myDataSet.Tables["date_last"].Rows[0]["date_update"]))
                            end_date.EditValue = myDataSet.Tables["date_last"].Rows[0]["date_update"];
                    }
                }
                // The range end defaults to the current moment.
                start_date.EditValue = DateTime.Now;
                fillQuery12(myDataSet, "get_RefreshAvCost_warehouses", "warehouse_table");
                warehouse_id.Properties.DataSource = myDataSet.Tables["warehouse_table"];
                // -1 starts the lookup on "all warehouses"; no row with that value is required for
                // the queries to accept it.
                warehouse_id.EditValue = -1;
                download_av_cost_edit.Checked = false;
                checkEdit_to_DanMap.Checked = true;
                checkEdit_to_DB.Checked = true;
            }
            // Outside the OF database the DB-write option is hidden. It stays checked, but DoWork
            // also requires is_OF_DB before using it.
            if (!DefaultSettings.is_OF_DB)
            {
                checkEdit_to_DB.Visible = false;
            }
        }

        /// <summary>
        /// Sets the idle phase, loads the optional panel picture and, when the host passed
        /// parameters, starts a manual run at once.
        /// </summary>
        private void PMain_Shown(object sender, EventArgs e)
        {
            Operation = RunState.Correct_DK;
            var fname = Application.StartupPath + "log.jpg";
            if (File.Exists(fname))
                Image1 = Image.FromFile(fname);
            // Expected paramList layout: [0] document id, [1] flag telling whether that id is a
            // receipt (a null-like value counts as true), and optionally [2] a warehouse id. At
            // least two entries are read whenever the array is non-empty.
            if (paramList != null && paramList.Length > 0)
            {
                bool is_receipt = true;
                if (!NULL.Contains(paramList[1]))
                    is_receipt = Convert.ToBoolean(paramList[1]);

                if (is_receipt)
                    minovio_receipt_id = paramList[0].ToString();
                else
                    minovio_cost_corr_id = paramList[0].ToString();
                int wh = -1;
                if (paramList.Length > 2 && !NULL.Contains(paramList[2]))
                    wh = Convert.ToInt32(paramList[2]);

                // Defaults the host-visible result to None. FormClosed overwrites it with the
                // form's final DialogResult.
                resultList = new object[1];
                resultList[0] = DialogResult.None;

                // For a receipt, the header line (line_id = 0) of doc_pc supplies the document
                // date and warehouse. For a cost correction, dbo.get_new_cost_corr_date supplies
                // the date. Both land in RefreshCost_last under the same column names.
                if (minovio_receipt_id != string.Empty)
                {
                    var doc_parameters = new List<SqlParameter>();
                    AddParam(doc_parameters, new SqlParameter("@DocId", SqlDbType.NVarChar, 200)).Value =
                        minovio_receipt_id;
                    fillQuery12(myDataSet,
                        "SELECT int_doc_date as int_doc_date, wh_id FROM dbo.doc_pc WHERE doc_id = @DocId and line_id = 0",
                        "RefreshCost_last", Conn, doc_parameters, null, CommandType.Text);
                }
                if (minovio_cost_corr_id != string.Empty)
                {
                    var doc_parameters = new List<SqlParameter>();
                    AddParam(doc_parameters, new SqlParameter("@DocId", SqlDbType.NVarChar, 200)).Value =
                        minovio_cost_corr_id;
                    fillQuery12(myDataSet,
                        "SELECT dbo.get_new_cost_corr_date(@DocId) as int_doc_date, wh_id FROM dbo.minovio_cost_corr WHERE doc_id = @DocId and line_id = 0",
                        "RefreshCost_last", Conn, doc_parameters, null, CommandType.Text);
                }

                // The range runs from the document's date to now. Rows[0] assumes the header line
                // exists; without it this line throws.
                end_date.EditValue = myDataSet.Tables["RefreshCost_last"].Rows[0]["int_doc_date"];
                start_date.EditValue = DateTime.Now;
                // An explicit warehouse from paramList[2] overrides the document's own warehouse.
                if (wh == -1)
                    warehouse_id.EditValue = myDataSet.Tables["RefreshCost_last"].Rows[0]["wh_id"];
                else
                    warehouse_id.EditValue = wh;

                // Switching the mode skips the confirmation dialog in simpleButton1_Click and
                // hides the wrong-costs option, which stays unchecked from Load. The direct call
                // starts the run because Operation is already Correct_DK.
                DMServiceMethodName = "Manual_Correction";
                download_av_cost_edit.Visible = false;
                simpleButton1_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps the Dop panel centred. For example, a height of 600 with the panel's 471 gives Top
        /// = 129 / 2 = 64 in integer division.
        /// </summary>
        private void PMain_Resize(object sender, EventArgs e)
        {
            Dop.Top = (Height - Dop.Height) / 2;
            Dop.Left = (Width - Dop.Width) / 2;
            // The background is one of two files chosen by the parity of the current second: an
            // even second gives index_1_2.png. If the file is missing the method returns with the
            // guard already set, so no background is tried again.
            if (!is_background_set && Width > 800)
            {
                is_background_set = true;
                if (Image2 == null)
                {
                    var i = DateTime.Now.Second % 2 + 1;
                    var fn = Application.StartupPath + "index_" + i + "_2.png";
                    if (!File.Exists(fn))
                        return;
                    Image2 = Image.FromFile(fn);
                }
                // Only a picture wider than the form is scaled, to the form width with its own
                // height as the height limit. ResizeImage may return null, and then PMain_Paint
                // draws nothing.
                if (Width < Image2.Width)
                {
                    Image2 = ResizeImage(Image2, Width, Image2.Height);
                    Invalidate();
                }
                else
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Form-level paint: draws the background picture, if any, at the top-left corner behind
        /// the Dop panel.
        /// </summary>
        private void PMain_Paint(object sender, PaintEventArgs e)
        {
            if (Image2 != null)
                e.Graphics.DrawImage(Image2, 0, 0);
        }

        /// <summary>
        /// Dop panel paint: draws Image1, if loaded, at the panel's top-left corner.
        /// </summary>
        private void PMain_Paint1(object sender, PaintEventArgs e)
        {
            if (Image1 != null)
                e.Graphics.DrawImage(Image1, 0, 0);
        }

        /// <summary>
        /// Detaching Resize first stops a late resize during teardown from loading or scaling a
        /// picture that is about to be released.
        /// </summary>
        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Resize -= PMain_Resize;
            // Copies the final OK, Cancel or None into resultList[0] so the host can read how a
            // manual run ended.
            if (resultList != null && resultList.Length > 0)
                resultList[0] = DialogResult;
            if (Image2 != null)
                try
                {
                    Image2.Dispose();
                    Image2 = null;
                }
                catch
                {
                }
            if (Image1 != null)
                try
                {
                    Image1.Dispose();
                    Image1 = null;
                }
                catch
                {
                }
        }

        // A worker's progress is set on the UI thread as well: Mono's ProgressBar repaints itself on the thread that sets it.
        private void on_ui(Action action)
        {
            // Invoke is synchronous, so the worker waits until the update has been applied. On the
            // UI thread the action simply runs inline.
            if (InvokeRequired) Invoke(action); else action();
        }

        /// <summary>
        /// Appends a line stamped in the universal sortable format ("u") and reveals the log box on
        /// first use. From a worker, BeginInvoke queues the call without blocking, so the log order
        /// follows the UI message queue.
        /// </summary>
        private void to_log(string msg)
        {
            if (!memoEdit_Log.InvokeRequired)
            {
                if (!memoEdit_Log.Visible)
                    memoEdit_Log.Visible = true;
                memoEdit_Log.Text += $"{DateTime.Now:u}" + " " + msg + Environment.NewLine;
                // Moving the caret to the last character and scrolling keeps the newest line
                // visible.
                memoEdit_Log.SelectionStart = memoEdit_Log.Text.Length - 1;
                memoEdit_Log.ScrollToCaret();
            }
            else
                memoEdit_Log.BeginInvoke(new Action(() => { to_log(msg); }));
        }

        /// <summary>
        /// The second progress bar counts rows from the wrong-costs list, so it is shown only while
        /// that option is checked.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            progressBar2.Visible = download_av_cost_edit.Checked;
            lb_Progress_Download.Visible = download_av_cost_edit.Checked;
        }

        /// <summary>
        /// Scales a picture to fit a width/height pair while keeping its aspect ratio. It returns
        /// null, after logging, if the bitmap cannot be drawn.
        /// </summary>
        private Image ResizeImage(Image image, int maximumWidth, int maximumHeight)
        {
            int resultWidth = 0, resultHeight = 0;
            // Only a picture smaller in both dimensions keeps its size. One that is smaller in
            // just one dimension is still rescaled.
            if (image.Width < maximumWidth &&
                image.Height < maximumHeight) // if image is smaller, leave it as it is
            {
                resultWidth = image.Width;
                resultHeight = image.Height;
            }
            else
            {
                var coefficient = (double)image.Width / image.Height; // calculate proportion
                // With coefficient at least 1 (landscape or square) this test always holds, so
                // width decides. For example, 1920x1080 into 1000 wide gives 1000 / 1.777… =
                // 562.5, which Convert.ToInt32 rounds to the even 562.
                if (maximumWidth / coefficient <= maximumWidth)
                {
                    resultWidth = maximumWidth; // use maximum width and calculated height
                    resultHeight = Convert.ToInt32(maximumWidth / coefficient);
                }
                else
                {
                    // A portrait picture takes the height branch. For example, 600x900 into a
                    // limit of 1000x800 gives coefficient 0.667, so the width is 800 × 0.667 = 533
                    // and the height 800.
                    resultWidth = Convert.ToInt32(maximumHeight * coefficient); //use maximum height and calculated width
                    resultHeight = maximumHeight;
                }
            }

            var rect = new Rectangle(0, 0, resultWidth, resultHeight);
            var result = new Bitmap(resultWidth, resultHeight);
            try
            {
                // Copying the source DPI keeps DrawImage from rescaling by the resolution
                // difference on top of the pixel size.
                result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                using (var gr = Graphics.FromImage(result))
                {
                    // here some additional settings for smoothing before resizing
                    gr.CompositingMode = CompositingMode.SourceCopy;
                    gr.CompositingQuality = CompositingQuality.HighQuality;
                    gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gr.SmoothingMode = SmoothingMode.HighQuality;
                    gr.PixelOffsetMode = PixelOffsetMode.HighQuality;

                    using (var imageAttributes = new ImageAttributes())
                    {
                        imageAttributes.SetWrapMode(WrapMode.TileFlipXY); // avoid image distortion
                        gr.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel,
                            imageAttributes);
                    }
                }
            }
            catch (Exception ex)
            {
                to_log("Недостаточно памяти -> не могу создать картинку для заглушки." + ex.Message);
                return null;
            }

            return result; // return our result Image
        }

        /// <summary>
        /// Serves as both the start button and the stop button, depending on the phase and whether
        /// bgw_ActiveCart is busy.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // A new run needs an idle phase and a free worker. Any other state falls through to
            // the stop branch.
            if ((Operation == RunState.Correct_DK || Operation == RunState.Finished) && !bgw_ActiveCart.IsBusy)
            {
                // First pre-check, only on the OF database: any row returned by
                // Get_av_container_check over the chosen range and warehouse blocks the run with a
                // message.
                if (DefaultSettings.is_OF_DB)
                {
                    var parameters = new List<SqlParameter>();
                    AddParam(parameters, new SqlParameter("@StartTime", SqlDbType.DateTime)).Value =
                        end_date.EditValue;
                    AddParam(parameters, new SqlParameter("@EndTime", SqlDbType.DateTime)).Value =
                        start_date.EditValue;

                    if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                        AddParam(parameters, new SqlParameter("@WarehouseId", SqlDbType.Int)).Value =
                            warehouse_id.EditValue;
                    else
                        AddParam(parameters, new SqlParameter("@WarehouseId", SqlDbType.Int)).Value =
                            DBNull.Value;

                    // fillQuery12 returning false is treated as a lost connection. The run is not
                    // started and nothing is shown except the log line.
                    if (
                        !fillQuery12(myDataSet, "Get_av_container_check",
                            "RefreshCost_last", parameters))
                    {
                        to_log("Нет связи с БД для получения данных о корректировке расхода.");
                        return;
                    }

                    if (myDataSet.Tables["RefreshCost_last"].Rows.Count > 0)
                    {
                        MessageBox.Show(this, "Проблема контейнеров: В выбранном диапазоне" +
                                      Environment.NewLine +
                                      "в проведенных документах покупки, " +
                                      Environment.NewLine +
                                      "чье кол-во изменено после проведения" +
                                      Environment.NewLine +
                                      "отсутствуют коды контейнеров" +
                                      Environment.NewLine +
                                      "По такой покупке ИМ НЕВОЗМОЖНО скорректировать расход" +
                                      Environment.NewLine +
                                      "(Неравноправные покупки и попытки подготовиться к корректировке ОСТАJJТСЯ БЕЗ ОТВЕТА!)" +
                                      Environment.NewLine +
                                      "*>>*");
                        return;
                    }
                }

                // Second pre-check, only when wrong costs or a DM upload is requested: any row
                // from get_Container_av_check blocks the run.
                if (download_av_cost_edit.Checked || checkEdit_to_DanMap.Checked)
                {
                    var parameters = new List<SqlParameter>();
                    AddParam(parameters, new SqlParameter("@StartTime", SqlDbType.DateTime)).Value =
                        end_date.EditValue;
                    AddParam(parameters, new SqlParameter("@EndTime", SqlDbType.DateTime)).Value =
                        start_date.EditValue;

                    if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                        AddParam(parameters, new SqlParameter("@WarehouseId", SqlDbType.Int)).Value =
                            warehouse_id.EditValue;
                    else
                        AddParam(parameters, new SqlParameter("@WarehouseId", SqlDbType.Int)).Value =
                            DBNull.Value;

                    if (
                        !fillQuery12(myDataSet, "get_Container_av_check",
                            "RefreshCost_last", parameters))
                    {
                        to_log("Нет связи с БД для получения данных о корректировке расхода.");
                        return;
                    }

                    if (myDataSet.Tables["RefreshCost_last"].Rows.Count > 0)
                    {
                        MessageBox.Show(this, "Алгоритм невозможно корректно запустить :" +
                                      Environment.NewLine +
                                      "Найдены покупки с измененным кол-вом товара" +
                                      Environment.NewLine +
                                      "После проведения имеющие строки без корректировок расхода." +
                                      Environment.NewLine +
                                      "Пожалуйста, измените список складов (если не трудно), " +
                                      "Или запустите корректировку вручную для тех товаров, родительские документы " +
                                      Environment.NewLine +
                                      "покупок которых указаны в списке ниже (без разделителей, врчную по коду)" +
                                      Environment.NewLine +
                                      "С уважением, Петров П.П.");
                        return;
                    }

                    // The confirmation is asked only in the default mode, so a manual run started
                    // from Shown never waits for the user here.
                    if (DMServiceMethodName == "%name%Refresh_Av_cost" &&
                        MessageBox.Show(this, "Вы уверены, что желаете продолжить?", "Корректировка",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                        DialogResult.Yes)
                    {
                        to_log("Работа запущена и остановлена. Спасибо!");
                        return;
                    }
                }

                // A new run timestamp is taken before the wrong-costs dialog, so the dialog's
                // systemdate and every later @RefreshTime carry the same value.
                log_Date = DateTime.Now;
                if (download_av_cost_edit.Checked)
                {
                    // The dialog gets the connection and the range, and a warehouse only when one
                    // is chosen. Any result other than OK cancels the start, and nothing has run
                    // yet at that point.
                    var obj = new FGetMinovioWrongCosts();
                    obj.Conn = Conn;
                    if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                        obj.warehouse_id = warehouse_id.EditValue;
                    obj.systemdate = log_Date;
                    obj.date_start = end_date.DateTime;
                    obj.date_end = start_date.DateTime;
                    if (obj.ShowDialog() != DialogResult.OK)
                    {
                        obj.Dispose();
                        return;
                    }

                    obj.Dispose();
                }

                // Per-run state is reset before the worker starts, because RunWorkerCompleted and
                // the polling loops read it.
                log_id = -1;
                was_error = false;
                is_finished = false;
                bgw_ActiveCart.RunWorkerAsync();
            }
            else
            {
                // Stopping only sets is_finished. The worker ends at its next check, and
                // RunWorkerCompleted then logs the stop and returns to Finished.
                if (bgw_ActiveCart.IsBusy)
                {
                    if (
                        MessageBox.Show("Вы уверены, что желаете остановить текущую работу?",
                            "Корректировка", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                        DialogResult.Yes)
                        return;
                    lb_Operation_Status.Text = "Остановка текущей работы...";
                    is_finished = true;
                }
            }
        }

        /// <summary>
        /// Closes the form; an unfinished worker is not stopped here.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on a pool thread. Each step returns false on failure, which sets was_error and ends
        /// the work. The closing log write runs only when no step returned early, which includes a
        /// stop request.
        /// </summary>
        private void bgw_ActiveCart_DoWork(object sender, DoWorkEventArgs e)
        {
            if (DMServiceMethodName == "%name%Refresh_Av_cost")
            {
                // The DM upload option first selects the rows to correct. Each row's one_dnd value
                // becomes the start time of a separate correction pass.
                if (checkEdit_to_DanMap.Checked)
                {
                    List<SqlParameter> parameters;
                    // With the wrong-costs option, the row list comes from this run's log_Date and
                    // user, which the wrong-costs dialog was given. progressBar2 counts those
                    // rows.
                    if (download_av_cost_edit.Checked)
                    {
                        parameters = new List<SqlParameter>();
                        AddParam(parameters, new SqlParameter("@RefreshTime", SqlDbType.DateTime))
                            .Value =
                            log_Date;
                        AddParam(parameters, new SqlParameter("@Who", SqlDbType.Int)).Value =
                            UserID;
                        if (
                            !fillQuery12(myDataSet, "RefreshAvCost_GetLiveStore_DK_av",
                                "RefreshAvCost_GetLiveStore_DK", parameters))
                        {
                            to_log("Нет связи с БД для получения списка товаров для записи в ДМ.");
                            was_error = true;
                            return;
                        }

                        on_ui(() => { progressBar2.Value = 0;
                        progressBar2.Maximum =
                            myDataSet.Tables["RefreshAvCost_GetLiveStore_DK"].Rows.Count; });
                    }
                    else
                    {
                        // Without that option the procedure gets only the range start truncated to
                        // midnight. For example, 15:30 on some day becomes 00:00 of that same day.
                        var startedinTime = end_date.DateTime;
                        parameters = new List<SqlParameter>();
                        AddParam(parameters,
                            new SqlParameter("@end_time", SqlDbType.DateTime)).Value =
                            new DateTime(startedinTime.Year,
                                startedinTime.Month,
                                startedinTime.Day);
                        if (
                            !fillQuery12(myDataSet, "RefreshAvCost_GetLiveStore_DK_av_WahRefreshed",
                                "RefreshAvCost_GetLiveStore_DK", parameters))
                        {
                            to_log("Нет связи с БД для получения списка товаров для записи в ДМ.");
                            was_error = true;
                            return;
                        }
                    }

                    // Each row runs download_av_cost_EveryRow from its own one_dnd time to the
                    // range end. The first failing row aborts the rest, and a stop request is
                    // honoured after the row in progress.
                    Operation = RunState.Correct_DK_Auto;
                    foreach (DataRow row in myDataSet.Tables["RefreshAvCost_GetLiveStore_DK"].Rows)
                    {
                        if (download_av_cost_edit.Checked)
                        {
                            on_ui(() => { progressBar2.PerformStep();
                            lb_Progress_Download.Text = $"{progressBar2.Value}/{progressBar2.Maximum}"; });
                        }
                        // The operation counter is reset before each row because
                        // download_av_cost_EveryRow refills progressBar1 with that row's document
                        // count.
                        on_ui(() => lb_Progress_Operation.Text = "0/0");
                        if (
                            !download_av_cost_EveryRow(string.Empty, string.Empty,
                                row["one_dnd"], start_date.EditValue))
                        {
                            was_error = true;
                            return;
                        }

                        if (is_finished)
                            return;
                        IsDBChanged = true;
                    }
                }

                // The database recalculation runs whether or not the DM rows were processed. It
                // needs the OF database and its check box.
                if (DefaultSettings.is_OF_DB && checkEdit_to_DB.Checked)
                {
                    Operation = RunState.Load_av_cost;
                    on_ui(() => lb_Progress_Operation.Text = "0/0");
                    if (!WriteAvCostDBStep2())
                    {
                        was_error = true;
                        return;
                    }
                }

                // The DM upload needs both a configured DM connection and the check box.
                if (DefaultSettings.IsConnectedDM && checkEdit_to_DanMap.Checked)
                {
                    Operation = RunState.Load_Correction;
                    on_ui(() => lb_Progress_Operation.Text = "0/0");
                    if (!dm_do_Step2Plus())
                    {
                        was_error = true;
                        return;
                    }
                }
            }

            // A manual run makes a single pass keyed by document id. download_av_cost_EveryRow
            // then sends no range to RefreshAvCost_Prepare_Rows because the mode is not the
            // default.
            if (DMServiceMethodName == "Manual_Correction")
            {
                Operation = RunState.Correct_DK_Auto;
                if (
                    !download_av_cost_EveryRow(minovio_receipt_id, minovio_cost_corr_id,
                        end_date.EditValue, start_date.EditValue))
                {
                    was_error = true;
                    return;
                }

                if (is_finished)
                    return;
                IsDBChanged = true;

                if (DefaultSettings.is_OF_DB && checkEdit_to_DB.Checked)
                {
                    Operation = RunState.Load_av_cost;
                    on_ui(() => lb_Progress_Operation.Text = "0/0");
                    if (!WriteAvCostDBStep2())
                    {
                        was_error = true;
                        return;
                    }
                }

                // In manual mode the DM upload depends only on the connection setting;
                // checkEdit_to_DanMap is not consulted.
                if (DefaultSettings.IsConnectedDM)
                {
                    Operation = RunState.Load_Correction;
                    on_ui(() => lb_Progress_Operation.Text = "0/0");
                    if (!dm_do_Step2Plus())
                    {
                        was_error = true;
                        return;
                    }
                }
            }
            // Its boolean result is ignored; a failure shows only as a log line.
            write_correction_to_dm_LOG();
        }

        private void bgw_ActiveCart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A manual run reports Cancel unless it ends without error or stop, in which case OK
            // is set below. (Mono closes a modal form as soon as DialogResult is set, so Cancel is
            // set only when OK will not follow.)
            if (DMServiceMethodName == "Manual_Correction" && (is_finished || was_error)) DialogResult = DialogResult.Cancel;
            // Runs on the UI thread. Success logs per mode and, for a manual run, sets OK, which
            // ends the modal form. After a failure the message is chosen by the phase the worker
            // stopped in; for example, a failed WriteAvCostDBStep2 leaves Load_av_cost.
            if (!is_finished)
                if (!was_error)
                {
                    lb_Operation_Status.Text =
                        "Закончена корректировка себестоимости. Всего операций:";
                    if (DefaultSettings.is_OF_DB)
                        to_log("Данные в базе данных откорректированы.");
                    if (DMServiceMethodName == "%name%Refresh_Av_cost")
                        to_log("Записи остатков в ДМ откорректированы.");
                    if (DMServiceMethodName == "Manual_Correction")
                        DialogResult = DialogResult.OK;
                }
                else
                {
                    if (Operation == RunState.Load_av_cost)
                        to_log("Ошибка при загрузке корректировки в ДМ. Проверьте списки складов.");
                    if (Operation == RunState.Correct_DK_Auto)
                        to_log("Ошибка при обновлении данных к ДМ. Проверьте списки складов.");
                    if (Operation == RunState.Load_Correction)
                        to_log("Закончена корректировка себестоимости в ДМ");
                    if (Operation == RunState.Load_Correction_Wait)
                        to_log("Ошибка при загрузке корректировок в ДМ. Проверьте списки складов.");
                }
            else to_log("Остановлено по требованию пользователя");

            // Every outcome ends in Finished, which unlocks the inputs and turns the button back
            // into a start button.
            Operation = RunState.Finished;
        }

        /// <summary>
        /// Drops and reopens the shared connection and republishes it as DBRes.conn. A failed open
        /// is only logged, so callers must check Conn.State afterwards.
        /// </summary>
        private void reopen_connection()
        {
            try
            {
                Conn.Close();
            }
            catch
            {
            }
            // No open is tried when CheckForInternetConnection reports no connectivity, which
            // leaves Conn closed for the caller's state check.
            if (CheckForInternetConnection())
                try
                {
                    Conn.Open();
                    DBRes.conn = Conn;
                }
                catch (SqlException e)
                {
                    to_log("Нет sql-связи: " + e.Message);
                }
        }

        /// <summary>
        /// Records the finished run under log_Date and the user, with up to three attempts.
        /// </summary>
        private bool write_correction_to_dm_LOG()
        {
            var query = new SqlCommand("spWriteLogAutoCorrect", Conn);
            query.CommandType = CommandType.StoredProcedure;
            query.Parameters.Add("@RefreshTime", SqlDbType.DateTime).Value = log_Date;
            query.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            for (var i = 0; i < 3; i++)
            {
                try
                {
                    query.ExecuteNonQuery();
                }
                catch (SqlException exc)
                {
                    // A SqlException with a non-negative Number ends the write at once. A negative
                    // Number reconnects and retries.
                    if (exc.Number >= 0)
                    {
                        to_log("Ошибка при записи лога корректировки: " + exc.Message);
                        return false;
                    }
                    reopen_connection();
                    // Trace: a failure at i = 0 or 1 retries whatever the state of the connection,
                    // and a failure at i = 2 gives up. That makes at most three attempts.
                    if (Conn.State != ConnectionState.Open || i >= 2)
                    {
                        if (i < 2)
                            continue;
                        query.Parameters.Clear();
                        query.Dispose();
                        to_log("Нет связи с БД: " + exc.Message);
                        return false;
                    }
                    continue;
                }
                break;
            }
            return true;
        }

        /// <summary>
        /// Runs the resource SQL "Minovio_Cost_Check_Row" for one purchase document and returns the
        /// "result" flag from its first row. An empty result or a null flag yields false, and a
        /// non-null is_db_changed updates IsDBChanged.
        /// </summary>
        private bool correct_cost_doc(string doc_pc_id, SqlTransaction tran)
        {
            if (myDataSet == null)
                myDataSet = new DataSet();
            var adapter = new SqlDataAdapter(
                ResourceText.GetResourceManager().GetString("Minovio_Cost_Check_Row", CultureInfo.GetCultureInfo("ru-RU")),
                Conn);
            adapter.SelectCommand.Transaction = tran;
            adapter.SelectCommand.Parameters.Add("@DocPcId", SqlDbType.NVarChar, 50).Value = doc_pc_id;
            adapter.SelectCommand.Parameters.Add("@RefreshTime", SqlDbType.DateTime).Value = log_Date;
            adapter.SelectCommand.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            // The script is told whether it runs inside the caller's transaction.
            // download_av_cost_EveryRow passes null, so there it receives false.
            if (tran == null || tran.Connection == null)
                adapter.SelectCommand.Parameters.Add("@InTransaction", SqlDbType.Bit).Value = false;
            else
                adapter.SelectCommand.Parameters.Add("@InTransaction", SqlDbType.Bit).Value = true;

            for (var i = 0; i < 3; i++)
            {
                try
                {
                    // Fill appends to an existing table, so the previous document's row is cleared
                    // first. Without this, Rows[0] could belong to an earlier document.
                    myDataSet.Tables["minovio_cost_row_result"]?.Clear();
                    adapter.Fill(myDataSet, "minovio_cost_row_result");
                }
                catch (Exception exc)
                {
                    // Any failure rolls back the caller's transaction before the error is
                    // classified.
                    if (tran != null && tran.Connection != null)
                        try
                        {
                            tran.Rollback();
                        }
                        catch
                        {
                        }
                    // Messages mentioning timeout or deadlock wait two seconds and retry while
                    // attempts remain. On the third attempt they fall through, so a deadlock
                    // SqlException with a non-negative Number then returns false with a log line.
                    if (exc.Message.Contains("timeout") || exc.Message.Contains("deadlock"))
                    {
                        Thread.Sleep(2000);
                        if (i < 2)
                            continue;
                    }

                    // An exception that is not a SqlException ends the document at once.
                    var sql_exc = exc as SqlException;
                    if (sql_exc == null)
                    {
                        adapter.SelectCommand.Parameters.Clear();
                        adapter.Dispose();
                        to_log("Ошибка при обработке документа " + doc_pc_id + Environment.NewLine +
                               "Ошибка: " + exc.Message);
                        return false;
                    }

                    if (sql_exc.Number >= 0)
                    {
                        adapter.SelectCommand.Parameters.Clear();
                        adapter.Dispose();
                        to_log("Ошибка при обработке документа " + doc_pc_id + Environment.NewLine +
                               "Ошибка: " + sql_exc.Message);
                        return false;
                    }

                    // After a successful reconnect a caller-supplied transaction is replaced by a
                    // new one bound to the adapter. The retry still uses one of the three
                    // attempts.
                    if (ReConnectOnConnError(Conn, sql_exc.Message, true, true))
                    {
                        if (tran != null)
                        {
                            tran = StartTransactionWithConnCheck(Conn, true, true);
                            if (tran != null && tran.Connection != null)
                                adapter.SelectCommand.Transaction = tran;
                            else
                            {
                                adapter.SelectCommand.Parameters.Clear();
                                adapter.Dispose();
                                to_log("Ошибка при обработке документа " + doc_pc_id + Environment.NewLine +
                                       "Не удалось открыть транзакцию: " + sql_exc.Message);
                                return false;
                            }
                        }
                        continue;
                    }

                    // Any other connection-level error retries until the third attempt, then rolls
                    // back and logs.
                    if (i < 2)
                        continue;
                    adapter.SelectCommand.Parameters.Clear();
                    adapter.Dispose();
                    if (tran != null && tran.Connection != null)
                        try
                        {
                            tran.Rollback();
                        }
                        catch
                        {
                        }
                    to_log("Ошибка при обработке документа " + doc_pc_id + Environment.NewLine +
                           "Нет связи с БД: " + sql_exc.Message);
                    return false;
                }
                break;
            }

            var result = false;
            if (myDataSet.Tables["minovio_cost_row_result"].Rows.Count > 0)
            {
                var row = myDataSet.Tables["minovio_cost_row_result"].Rows[0];
                if (!NULL.Contains(row["is_db_changed"]))
                    IsDBChanged = Convert.ToBoolean(row["is_db_changed"]);
                if (!NULL.Contains(row["result"]))
                    result = Convert.ToBoolean(row["result"]);
            }
            return result;
        }

        /// <summary>
        /// Corrects one slice in three server steps. RefreshAvCost_Prepare_Rows returns a row
        /// count, where zero means nothing to do. RefreshAvCost_Write_Rows writes the rows, and
        /// RefreshAvCost_Get_Corr_Docs lists the documents that correct_cost_doc then handles one
        /// by one.
        /// </summary>
        private bool download_av_cost_EveryRow(string receipt_id, string cost_corr_id, object start_time,
            object end_time)
        {
            if (myDataSet == null)
                myDataSet = new DataSet();
            // Clearing the stop flag here means each call begins as if no stop had been requested.
            is_finished = false;
            var query = new SqlCommand(string.Empty, Conn);
            // CommandTimeout is in seconds, so 60000 allows about 16.7 hours per call.
            query.CommandTimeout = 60000;
            query.Parameters.Clear();
            query.CommandText = "RefreshAvCost_Prepare_Rows";
            query.CommandType = CommandType.StoredProcedure;
            // Range bounds are sent only in the default mode. A manual run sends DBNull and
            // identifies its work by the document ids below.
            if (DMServiceMethodName == "%name%Refresh_Av_cost" && !NULL.Contains(start_time))
                query.Parameters.Add("@StartTime", SqlDbType.DateTime).Value = start_time;
            else
                query.Parameters.Add("@StartTime", SqlDbType.DateTime).Value = DBNull.Value;
            if (DMServiceMethodName == "%name%Refresh_Av_cost" && !NULL.Contains(end_time))
                query.Parameters.Add("@EndTime", SqlDbType.DateTime).Value = end_time;
            else
                query.Parameters.Add("@EndTime", SqlDbType.DateTime).Value = DBNull.Value;
            if (receipt_id != string.Empty)
                query.Parameters.Add("@ReceiptId", SqlDbType.NVarChar, 200).Value = receipt_id;
            else
                query.Parameters.Add("@ReceiptId", SqlDbType.NVarChar, 200).Value = DBNull.Value;
            if (cost_corr_id != string.Empty)
                query.Parameters.Add("@CostCorrId", SqlDbType.NVarChar, 200).Value = cost_corr_id;
            else
                query.Parameters.Add("@CostCorrId", SqlDbType.NVarChar, 200).Value = DBNull.Value;
            query.Parameters.Add("@Mode", SqlDbType.VarChar, 50).Value = DMServiceMethodName;
            query.Parameters.Add("@RefreshTime", SqlDbType.DateTime).Value = log_Date;
            query.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = warehouse_id.EditValue;
            else
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = DBNull.Value;
            // Tells the preparation step whether the wrong-costs selection made before the start
            // applies.
            query.Parameters.Add("@UseWrongCosts", SqlDbType.Bit).Value = download_av_cost_edit.Checked;

            object count = null;
            // Up to five attempts. A timeout sleeps 200 ms and retries. After the fifth timeout
            // the loop ends with count still null, which the check below treats as zero.
            for (var i = 0; i < 5; i++)
            {
                try
                {
                    count = query.ExecuteScalar();
                }
                catch (SqlException exc)
                {
                    if (exc.Message.Contains("timeout"))
                    {
                        Thread.Sleep(200);
                        if (i < 4)
                            continue;
                    }
                    else
                    {
                        // A non-negative SQL error ends the call with the message in the status
                        // label. Connection-level errors reconnect and give up once i reaches 2.
                        if (exc.Number >= 0)
                        {
                            on_ui(() => lb_Operation_Status.Text = "SQL ошибка: " + exc.Message);
                            query.Dispose();
                            return false;
                        }
                        reopen_connection();
                        if (Conn.State != ConnectionState.Open || i >= 2)
                        {
                            if (i < 2)
                                continue;
                            query.Parameters.Clear();
                            query.Dispose();
                            to_log("Проблема при подготовке корректировки: " + exc.Message);
                            return false;
                        }
                        continue;
                    }
                }
                break;
            }

            // No count at all is treated the same as zero, and the method reports success without
            // writing.
            if (NULL.Contains(count))
                count = 0;
            if (Convert.ToInt32(count) == 0)
            {
                query.Dispose();
                return true;
            }

            // The same stored-procedure command is reused with a smaller parameter set. Here
            // start_time is sent as given, without the null check used above.
            query.Parameters.Clear();
            query.Parameters.Add("@StartTime", SqlDbType.DateTime).Value = start_time;
            if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = warehouse_id.EditValue;
            else
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = DBNull.Value;
            query.Parameters.Add("@RefreshTime", SqlDbType.DateTime).Value = log_Date;
            query.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            query.CommandText = "RefreshAvCost_Write_Rows";
            // The same retry rules as the preparation step. After a fifth timeout the method goes
            // on to list documents.
            for (var i = 0; i < 5; i++)
            {
                try
                {
                    query.ExecuteNonQuery();
                }
                catch (SqlException exc)
                {
                    if (exc.Message.Contains("timeout"))
                    {
                        Thread.Sleep(200);
                        if (i < 4)
                            continue;
                    }
                    else
                    {
                        if (exc.Number >= 0)
                        {
                            on_ui(() => lb_Operation_Status.Text = "SQL ошибка при записи: " + exc.Message);
                            query.Dispose();
                            return false;
                        }
                        reopen_connection();
                        if (Conn.State != ConnectionState.Open || i >= 2)
                        {
                            if (i < 2)
                                continue;
                            query.Parameters.Clear();
                            query.Dispose();
                            to_log("Проблема при записи корректировки: " + exc.Message);
                            return false;
                        }
                        continue;
                    }
                }
                break;
            }

            // The document list gets the range with DBNull for null-like bounds, plus this run's
            // timestamp, user and warehouse.
            var parameters = new List<SqlParameter>();
            if (!NULL.Contains(start_time))
                AddParam(parameters, new SqlParameter("@StartTime", SqlDbType.DateTime)).Value = start_time;
            else
                AddParam(parameters, new SqlParameter("@StartTime", SqlDbType.DateTime)).Value = DBNull.Value;
            if (!NULL.Contains(end_time))
                AddParam(parameters, new SqlParameter("@EndTime", SqlDbType.DateTime)).Value = end_time;
            else
                AddParam(parameters, new SqlParameter("@EndTime", SqlDbType.DateTime)).Value = DBNull.Value;
            AddParam(parameters, new SqlParameter("@RefreshTime", SqlDbType.DateTime)).Value = log_Date;
            AddParam(parameters, new SqlParameter("@Who", SqlDbType.Int)).Value = UserID;
            if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                AddParam(parameters, new SqlParameter("@WarehouseId", SqlDbType.Int)).Value =
                    warehouse_id.EditValue;
            else
                AddParam(parameters, new SqlParameter("@WarehouseId", SqlDbType.Int)).Value = DBNull.Value;
            if (!fillQuery12(myDataSet, "RefreshAvCost_Get_Corr_Docs", "minovio_cost_corr_docs", parameters))
            {
                to_log("Нет связи с БД для получения списка документов корректировки.");
                return false;
            }

            // progressBar1 counts documents for this slice only, so each row of the default mode
            // restarts it at zero.
            on_ui(() => { progressBar1.Maximum = myDataSet.Tables["minovio_cost_corr_docs"].Rows.Count;
            progressBar1.Value = 0; });
            foreach (DataRow row in myDataSet.Tables["minovio_cost_corr_docs"].Rows)
            {
                on_ui(() => { progressBar1.PerformStep();
                lb_Progress_Operation.Text = $"{progressBar1.Value}/{progressBar1.Maximum}"; });
                // A stop returns true, because stopping is not a failure. The caller then sees
                // is_finished and ends the work.
                if (is_finished)
                    return true;
                // The first document that fails ends this slice and, through the caller, the whole
                // run.
                if (!correct_cost_doc(row["doc_pc_id"].ToString(), null))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Recalculates costs in the database in three steps on one command: prepare the log, read
        /// the log id, then run the recalculation while bgw_Download_dm reports its progress. The
        /// timeout of 6000 seconds is 100 minutes.
        /// </summary>
        private bool WriteAvCostDBStep2()
        {
            var query = new SqlCommand(string.Empty, Conn);
            query.CommandTimeout = 6000;

            query.CommandText = "RefreshAvCost_PrepareLog"; //Подготовка лога
            query.CommandType = CommandType.StoredProcedure;
            query.Parameters.Add("@StartTime", SqlDbType.DateTime).Value = end_date.EditValue;
            query.Parameters.Add("@EndTime", SqlDbType.DateTime).Value = start_date.EditValue;
            query.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = warehouse_id.EditValue;
            else
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = DBNull.Value;
            for (var i = 0; i < 3; i++)
            {
                try
                {
                    query.ExecuteNonQuery();
                }
                catch (SqlException exc)
                {
                    // The same retry rule as reopen_connection, written inline: a non-negative SQL
                    // error stops, while connection errors reconnect and give up at the third
                    // attempt.
                    if (exc.Number >= 0)
                    {
                        to_log("SQL ошибка: " + exc.Message);
                        return false;
                    }
                    try
                    {
                        Conn.Close();
                    }
                    catch
                    {
                    }
                    if (CheckForInternetConnection())
                        try
                        {
                            Conn.Open();
                            DBRes.conn = Conn;
                        }
                        catch (SqlException e)
                        {
                            to_log("Нет sql-связи: " + e.Message);
                        }
                    if (Conn.State != ConnectionState.Open || i >= 2)
                    {
                        if (i < 2)
                            continue;
                        query.Parameters.Clear();
                        query.Dispose();
                        to_log("Проблема при подготовке лога" + exc.Message);
                        return false;
                    }
                    continue;
                }
                break;
            }

            query.Parameters.Clear();
            // The highest log_id in the table is used as this run's log. The recalculation and the
            // progress poll both key on it.
            query.CommandText = "select max(log_id) as log_id from dbo.minovio_cost_corr_log";
            query.CommandType = CommandType.Text;
            query.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            query.Parameters.Add("@RefreshTime", SqlDbType.DateTime).Value = log_Date;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    log_id = Convert.ToInt32(query.ExecuteScalar());
                }
                catch (SqlException exc)
                {
                    if (exc.Number >= 0)
                    {
                        to_log("SQL ошибка: " + exc.Message);
                        return false;
                    }
                    try
                    {
                        Conn.Close();
                    }
                    catch
                    {
                    }
                    if (CheckForInternetConnection())
                        try
                        {
                            Conn.Open();
                            DBRes.conn = Conn;
                        }
                        catch (SqlException e)
                        {
                            to_log("Нет sql-связи: " + e.Message);
                        }
                    if (Conn.State != ConnectionState.Open || i >= 2)
                    {
                        if (i < 2)
                            continue;
                        query.Parameters.Clear();
                        query.Dispose();
                        to_log("Проблема при подготовке лога" + exc.Message);
                        return false;
                    }
                    continue;
                }
                break;
            }
            query.Parameters.Clear();
            // The poller starts just before the blocking recalculation call, so it can show the
            // server's row counts while ExecuteScalar waits.
            bgw_Download_dm.RunWorkerAsync();
            query.CommandText = "rsp_NEW_PROC_5_RECALC_COST";
            //Запуск расчета
            query.CommandType = CommandType.StoredProcedure;
            query.Parameters.Add("@LogId", SqlDbType.Int).Value = log_id;
            if (Convert.ToInt32(warehouse_id.EditValue) > -1)
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = warehouse_id.EditValue;
            else
                query.Parameters.Add("@WarehouseId", SqlDbType.Int).Value = DBNull.Value;
            query.Parameters.Add("@Who", SqlDbType.Int).Value = UserID;
            query.Parameters.Add("@RefreshTime", SqlDbType.DateTime).Value = log_Date;
            query.Parameters.Add("@StartTime", SqlDbType.DateTime).Value = end_date.EditValue;
            query.Parameters.Add("@EndTime", SqlDbType.DateTime).Value = start_date.EditValue;
            var result = true;
            for (var i = 0; i < 3; i++)
            {
                try
                {
                    // A true scalar marks the recalculation as failed, but the method still
                    // returns normally, with false.
                    if (Convert.ToBoolean(query.ExecuteScalar()))
                        result = false;
                }
                catch (SqlException exc)
                {
                    if (exc.Number >= 0)
                    {
                        to_log("SQL ошибка: " + exc.Message);
                        return false;
                    }
                    try
                    {
                        Conn.Close();
                    }
                    catch
                    {
                    }
                    if (CheckForInternetConnection())
                        try
                        {
                            Conn.Open();
                            DBRes.conn = Conn;
                        }
                        catch (SqlException e)
                        {
                            to_log("Нет sql-связи: " + e.Message);
                        }
                    if (Conn.State != ConnectionState.Open || i >= 2)
                    {
                        if (i < 2)
                            continue;
                        query.Parameters.Clear();
                        query.Dispose();
                        to_log("Проблема при записи новой себестоймости:" + exc.Message);
                        return false;
                    }
                    continue;
                }
                break;
            }
            query.Parameters.Clear();
            query.Dispose();
            return result;
        }

        /// <summary>
        /// Reads the progress row for log_id through its own connection opened by ConnectToInnerDB.
        /// A second connection is needed because Conn is busy running the recalculation on the
        /// other worker, and nolock reads the row without waiting on that procedure's locks.
        /// </summary>
        private void get_new_cost_info()
        {
            var result = ConnectToInnerDB("СнабFree");
            SqlConnection conn_inner = null;
            if (result.is_succeeded)
                conn_inner = (SqlConnection)result.object_result;
            else
            {
                to_log(result.msg);
                return;
            }
            var parameters = new List<SqlParameter>();
            AddParam(parameters, new SqlParameter("@LogId", SqlDbType.Int)).Value = log_id;
            // When the read fails, progress_table keeps its previous contents, so the poller shows
            // the last known counts.
            if (!fillQuery12(myDataSet, "SELECT doc_pc_id, count_row, count_row_step FROM dbo.minovio_cost_corr_log (nolock) WHERE log_id = @LogId",
                progress_table, conn_inner, parameters, null, CommandType.Text))
            {
                try
                {
                    conn_inner.Close();
                    conn_inner.Dispose();
                }
                catch
                {
                }
                to_log("Нет связи с БД");
                return;
            }
            try
            {
                conn_inner.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Polls the progress row once a second for as long as the main worker is busy. A stop
        /// request calls CancelAsync on it and ends the loop.
        /// </summary>
        private void bgw_Download_dm_DoWork(object sender, DoWorkEventArgs e)
        {
            while (bgw_ActiveCart.IsBusy)
            {
                if (is_finished)
                {
                    if (!bgw_ActiveCart.IsBusy) break;
                    bgw_ActiveCart.CancelAsync();
                    break;
                }
                get_new_cost_info();
                // The table is absent until the first successful read, hence the IndexOf check
                // before using it.
                if (myDataSet.Tables.IndexOf(progress_table) >= 0 &&
                    myDataSet.Tables[progress_table].Rows.Count > 0)
                {
                    var row = myDataSet.Tables[progress_table].Rows[0];
                    // Each count is applied only when it is not null, and Maximum is set before
                    // Value.
                    on_ui(() => { if (!NULL.Contains(row["count_row"])) progressBar1.Maximum = Convert.ToInt32(row["count_row"]);
                    if (!NULL.Contains(row["count_row_step"])) progressBar1.Value = Convert.ToInt32(row["count_row_step"]);
                    lb_Progress_Operation.Text = $"{progressBar1.Value}/{progressBar1.Maximum}"; });
                }
                Thread.Sleep(1000);
            }
            // One last read after the main worker ends, so the bar shows the server's final
            // counts.
            get_new_cost_info();
            if (myDataSet.Tables.IndexOf(progress_table) >= 0 &&
                myDataSet.Tables[progress_table].Rows.Count > 0)
            {
                var row = myDataSet.Tables[progress_table].Rows[0];
                on_ui(() => { if (!NULL.Contains(row["count_row"])) progressBar1.Maximum = Convert.ToInt32(row["count_row"]);
                if (!NULL.Contains(row["count_row_step"])) progressBar1.Value = Convert.ToInt32(row["count_row_step"]);
                lb_Progress_Operation.Text = $"{progressBar1.Value}/{progressBar1.Maximum}"; });
            }
        }

        /// <summary>
        /// Writes this run's correction documents into the DM database using the resource SQL
        /// "DM_Write_Correction". With Ignore left true, as DoWork calls it, an SQL error on one
        /// document skips that document, while a lost connection after three attempts fails the
        /// whole step.
        /// </summary>
        private bool dm_do_Step2Plus(bool Ignore = true)
        {
            var parameters = new List<SqlParameter>();
            AddParam(parameters, new SqlParameter("@RefreshTime", SqlDbType.DateTime)).Value =
                log_Date;
            AddParam(parameters, new SqlParameter("@Who", SqlDbType.Int)).Value = UserID;
            if (!fillQuery12(myDataSet, "RefreshAvCost_Get_DM_Corrections", "dm_corrections", parameters))
            {
                to_log("Нет связи с БД для получения списка корректировок для ДМ.");
                return false;
            }

            on_ui(() => { progressBar1.Maximum = myDataSet.Tables["dm_corrections"].Rows.Count;
            progressBar1.Value = 0; });
            var query = new SqlCommand(string.Empty, Conn);
            var query_text = ResourceText.GetResourceManager()
                .GetString("DM_Write_Correction", CultureInfo.GetCultureInfo("ru-RU"));
            var db_name = DefaultSettings.DM_DBName;
            // Wraps the database name in brackets unless it already has them. For example, DMBase
            // becomes [DMBase] and [DMBase] stays unchanged before replacing %DM_DB%.
            if (db_name[db_name.Length - 1] != ']')
                db_name += "]";
            if (db_name[0] != '[')
                db_name = "[" + db_name;
            query.CommandText = query_text.Replace("%DM_DB%", db_name);
            foreach (DataRow row in myDataSet.Tables["dm_corrections"].Rows)
            {
                // A stop returns true, leaving the remaining documents unwritten.
                if (is_finished)
                    return true;
                on_ui(progressBar1.PerformStep);
                query.Parameters.Clear();
                query.Parameters.Add("@DocId", SqlDbType.NVarChar, 200).Value = row["doc_id"];
                for (var i = 0; i < 3; i++)
                {
                    try
                    {
                        query.ExecuteNonQuery();
                        // Success leaves the retry loop at once; only exceptions reach the
                        // remaining attempts.
                        break;
                    }
                    catch (SqlException exc)
                    {
                        // A non-negative SQL error ends this document's attempts; only with Ignore
                        // false does it log and fail the step.
                        if (exc.Number >= 0)
                        {
                            query.Parameters.Clear();
                            query.Dispose();
                            if (!Ignore)
                            {
                                to_log("Ошибка при записи корректировки " + row["doc_id"].ToString().Trim() +
                                       " в ДМ: " + exc.Message);
                                return false;
                            }
                            break;
                        }
                        reopen_connection();
                        if (Conn.State != ConnectionState.Open || i >= 2)
                        {
                            if (i < 2)
                                continue;
                            query.Parameters.Clear();
                            query.Dispose();
                            to_log("Нет связи с БД: " + exc.Message);
                            return false;
                        }
                        continue;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Releases the designer's component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every control sits on the 800x471 Dop panel that PMain_Resize centres,
        /// with end_date and start_date placed either side of a dash and both masked to dd.MM.yyyy
        /// HH:mm. Dop.Paint draws Image1 and the form's Paint draws Image2.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PMain));
            lb_Operation_Status = new LabelControl();
            bgw_ActiveCart = new BackgroundWorker();
            end_date = new DateEdit();
            labelControl3 = new LabelControl();
            start_date = new DateEdit();
            warehouse_id = new LookUpEdit();
            Dop = new Panel();
            lb_Progress_Download = new LabelControl();
            progressBar2 = new ProgressBar();
            lb_Progress_Operation = new LabelControl();
            progressBar1 = new ProgressBar();
            simpleButton1 = new SimpleButton();
            memoEdit_Log = new MemoEdit();
            download_av_cost_edit = new CheckEdit();
            checkEdit_to_DB = new CheckEdit();
            checkEdit_to_DanMap = new CheckEdit();
            simpleButton2 = new SimpleButton();
            bgw_Download_dm = new BackgroundWorker();
            ((ISupportInitialize)end_date.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)end_date.Properties).BeginInit();
            ((ISupportInitialize)start_date.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)start_date.Properties).BeginInit();
            ((ISupportInitialize)warehouse_id.Properties).BeginInit();
            Dop.SuspendLayout();
            ((ISupportInitialize)memoEdit_Log.Properties).BeginInit();
            ((ISupportInitialize)download_av_cost_edit.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_to_DB.Properties).BeginInit();
            ((ISupportInitialize)checkEdit_to_DanMap.Properties).BeginInit();
            SuspendLayout();
            // 
            // lb_Operation_Status
            // 
            lb_Operation_Status.Appearance.Font = new Font("Tahoma", 10F);
            lb_Operation_Status.Appearance.ForeColor = Color.Black;
            lb_Operation_Status.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lb_Operation_Status.AutoSizeMode = LabelAutoSizeMode.None;
            lb_Operation_Status.Location = new Point(312, 46);
            lb_Operation_Status.Name = "lb_Operation_Status";
            lb_Operation_Status.Size = new Size(341, 32);
            lb_Operation_Status.TabIndex = 0;
            lb_Operation_Status.Text = "Корректировка себестоимости";
            // 
            // bgw_ActiveCart
            // 
            bgw_ActiveCart.WorkerSupportsCancellation = true;
            bgw_ActiveCart.DoWork += bgw_ActiveCart_DoWork;
            bgw_ActiveCart.RunWorkerCompleted += bgw_ActiveCart_RunWorkerCompleted;
            // 
            // end_date
            // 
            end_date.EditValue = null;
            end_date.Location = new Point(354, 114);
            end_date.Name = "end_date";
            end_date.Properties.Appearance.Font = new Font("Tahoma", 10F);
            end_date.Properties.Appearance.Options.UseFont = true;
            end_date.Properties.BorderStyle = BorderStyles.Simple;
            end_date.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            end_date.Properties.CalendarTimeProperties.Buttons.AddRange(new[] { new EditorButton() });
            end_date.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            end_date.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            end_date.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm";
            end_date.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            end_date.Properties.Mask.EditMask = @"\d{2}\.\d{2}\.\d{4} \d{2}:\d{2}";
            end_date.Properties.Mask.MaskType = MaskType.RegEx;
            end_date.Size = new Size(119, 22);
            end_date.TabIndex = 5;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl3.Appearance.ForeColor = Color.Black;
            labelControl3.Location = new Point(479, 117);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(5, 16);
            labelControl3.TabIndex = 53;
            labelControl3.Text = "-";
            // 
            // start_date
            // 
            start_date.EditValue = null;
            start_date.Location = new Point(490, 114);
            start_date.Name = "start_date";
            start_date.Properties.Appearance.Font = new Font("Tahoma", 10F);
            start_date.Properties.Appearance.Options.UseFont = true;
            start_date.Properties.BorderStyle = BorderStyles.Simple;
            start_date.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            start_date.Properties.CalendarTimeProperties.Buttons.AddRange(new[] { new EditorButton() });
            start_date.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            start_date.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            start_date.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm";
            start_date.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            start_date.Properties.Mask.EditMask = @"\d{2}\.\d{2}\.\d{4} \d{2}:\d{2}";
            start_date.Properties.Mask.MaskType = MaskType.RegEx;
            start_date.Size = new Size(119, 22);
            start_date.TabIndex = 54;
            // 
            // warehouse_id
            // 
            warehouse_id.Location = new Point(354, 88);
            warehouse_id.Name = "warehouse_id";
            warehouse_id.Properties.Appearance.Font = new Font("Tahoma", 10F);
            warehouse_id.Properties.Appearance.Options.UseFont = true;
            warehouse_id.Properties.BorderStyle = BorderStyles.Simple;
            warehouse_id.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
            warehouse_id.Properties.Columns.AddRange(new[] { new LookUpColumnInfo("name", "Склад") });
            warehouse_id.Properties.DisplayMember = "name";
            warehouse_id.Properties.NullText = string.Empty;
            warehouse_id.Properties.ValueMember = "warehouse_id";
            warehouse_id.Size = new Size(255, 22);
            warehouse_id.TabIndex = 55;
            // 
            // Dop
            // 
            Dop.BackColor = Color.White;
            Dop.Controls.Add(lb_Progress_Download);
            Dop.Controls.Add(progressBar2);
            Dop.Controls.Add(lb_Progress_Operation);
            Dop.Controls.Add(progressBar1);
            Dop.Controls.Add(simpleButton1);
            Dop.Controls.Add(memoEdit_Log);
            Dop.Controls.Add(download_av_cost_edit);
            Dop.Controls.Add(checkEdit_to_DB);
            Dop.Controls.Add(checkEdit_to_DanMap);
            Dop.Controls.Add(simpleButton2);
            Dop.Controls.Add(warehouse_id);
            Dop.Controls.Add(start_date);
            Dop.Controls.Add(labelControl3);
            Dop.Controls.Add(end_date);
            Dop.Controls.Add(lb_Operation_Status);
            Dop.Location = new Point(0, 0);
            Dop.Name = "Dop";
            Dop.Size = new Size(800, 471);
            Dop.TabIndex = 56;
            Dop.Paint += PMain_Paint1;
            // 
            // lb_Progress_Download
            // 
            lb_Progress_Download.Appearance.ForeColor = Color.Black;
            lb_Progress_Download.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lb_Progress_Download.AutoSizeMode = LabelAutoSizeMode.None;
            lb_Progress_Download.Location = new Point(649, 308);
            lb_Progress_Download.Name = "lb_Progress_Download";
            lb_Progress_Download.Size = new Size(110, 13);
            lb_Progress_Download.TabIndex = 73;
            lb_Progress_Download.Text = "0/0";
            lb_Progress_Download.Visible = false;
            // 
            // progressBar2
            // 
            progressBar2.Location = new Point(282, 311);
            progressBar2.Name = "progressBar2";
            progressBar2.Size = new Size(361, 8);
            progressBar2.Step = 1;
            progressBar2.Style = ProgressBarStyle.Continuous;
            progressBar2.TabIndex = 72;
            progressBar2.Visible = false;
            // 
            // lb_Progress_Operation
            // 
            lb_Progress_Operation.Appearance.ForeColor = Color.Black;
            lb_Progress_Operation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lb_Progress_Operation.AutoSizeMode = LabelAutoSizeMode.None;
            lb_Progress_Operation.Location = new Point(649, 327);
            lb_Progress_Operation.Name = "lb_Progress_Operation";
            lb_Progress_Operation.Size = new Size(110, 13);
            lb_Progress_Operation.TabIndex = 71;
            lb_Progress_Operation.Text = "0/0";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(282, 330);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(361, 8);
            progressBar1.Step = 1;
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 70;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.BackColor = Color.SteelBlue;
            simpleButton1.Appearance.Font = new Font("Tahoma", 10F);
            simpleButton1.Appearance.ForeColor = Color.White;
            simpleButton1.Appearance.Options.UseBackColor = true;
            simpleButton1.Appearance.Options.UseFont = true;
            simpleButton1.Appearance.Options.UseForeColor = true;
            simpleButton1.ButtonStyle = BorderStyles.Simple;
            simpleButton1.Location = new Point(354, 142);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(255, 23);
            simpleButton1.TabIndex = 69;
            simpleButton1.Text = "Корректировка себестоимости ДК";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // memoEdit_Log
            // 
            memoEdit_Log.Location = new Point(230, 351);
            memoEdit_Log.Name = "memoEdit_Log";
            memoEdit_Log.Properties.ReadOnly = true;
            memoEdit_Log.Size = new Size(516, 108);
            memoEdit_Log.TabIndex = 68;
            memoEdit_Log.Visible = false;
            // 
            // download_av_cost_edit
            // 
            download_av_cost_edit.Location = new Point(282, 183);
            download_av_cost_edit.Name = "download_av_cost_edit";
            download_av_cost_edit.Properties.Caption = "Выбрать документы с неверной себестоимостью";
            download_av_cost_edit.Size = new Size(425, 19);
            download_av_cost_edit.TabIndex = 63;
            download_av_cost_edit.ToolTip = "Перед запуском будет показан список документов с неверной себестоимостью";
            download_av_cost_edit.CheckedChanged += checkEdit2_CheckedChanged;
            // 
            // checkEdit_to_DB
            // 
            checkEdit_to_DB.Location = new Point(282, 233);
            checkEdit_to_DB.Name = "checkEdit_to_DB";
            checkEdit_to_DB.Properties.Caption = "Записать себестоимость в базу данных";
            checkEdit_to_DB.Size = new Size(425, 19);
            checkEdit_to_DB.TabIndex = 60;
            checkEdit_to_DB.ToolTip = "Пересчитать и записать среднюю себестоимость в базу данных";
            // 
            // checkEdit_to_DanMap
            // 
            checkEdit_to_DanMap.Location = new Point(282, 208);
            checkEdit_to_DanMap.Name = "checkEdit_to_DanMap";
            checkEdit_to_DanMap.Properties.Caption = "Загрузить корректировки в Дан-Мап";
            checkEdit_to_DanMap.Size = new Size(425, 19);
            checkEdit_to_DanMap.TabIndex = 59;
            checkEdit_to_DanMap.ToolTip = "Отправить корректировочные документы в Дан-Мап";
            // 
            // simpleButton2
            // 
            simpleButton2.AllowFocus = false;
            simpleButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            simpleButton2.Appearance.BackColor = Color.Black;
            simpleButton2.Appearance.BackColor2 = Color.Black;
            simpleButton2.Appearance.BorderColor = Color.Black;
            simpleButton2.Appearance.Font = new Font("Tahoma", 10F);
            simpleButton2.Appearance.ForeColor = Color.White;
            simpleButton2.Appearance.Options.UseBackColor = true;
            simpleButton2.Appearance.Options.UseBorderColor = true;
            simpleButton2.Appearance.Options.UseFont = true;
            simpleButton2.Appearance.Options.UseForeColor = true;
            simpleButton2.ButtonStyle = BorderStyles.Simple;
            simpleButton2.Cursor = Cursors.Hand;
            simpleButton2.ImageLocation = ImageLocation.MiddleCenter;
            simpleButton2.Location = new Point(773, 3);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new Size(24, 23);
            simpleButton2.TabIndex = 58;
            simpleButton2.Click += simpleButton2_Click;
            // 
            // bgw_Download_dm
            // 
            bgw_Download_dm.WorkerReportsProgress = true;
            bgw_Download_dm.WorkerSupportsCancellation = true;
            bgw_Download_dm.DoWork += bgw_Download_dm_DoWork;
            // 
            // PMain
            // 
            Appearance.BackColor = Color.FromArgb(63, 29, 123);
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 471);
            Controls.Add(Dop);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PMain";
            ShowIcon = false;
            Text = "Пересчет себестоимости";
            FormClosed += PMain_FormClosed;
            Load += PMain_Load;
            Shown += PMain_Shown;
            Paint += PMain_Paint;
            Resize += PMain_Resize;
            ((ISupportInitialize)end_date.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)end_date.Properties).EndInit();
            ((ISupportInitialize)start_date.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)start_date.Properties).EndInit();
            ((ISupportInitialize)warehouse_id.Properties).EndInit();
            Dop.ResumeLayout(false);
            Dop.PerformLayout();
            ((ISupportInitialize)memoEdit_Log.Properties).EndInit();
            ((ISupportInitialize)download_av_cost_edit.Properties).EndInit();
            ((ISupportInitialize)checkEdit_to_DB.Properties).EndInit();
            ((ISupportInitialize)checkEdit_to_DanMap.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
