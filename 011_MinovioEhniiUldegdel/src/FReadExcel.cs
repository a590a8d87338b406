/*
 * Loads rows from one sheet of an .xls workbook into a grid, then saves them to SQL Server row by
 * row on a background worker. btnSheav_Click stores the chosen path, and btnRead_Click builds the
 * "Ex" table from the sheet and adds a trailing checkResult column. btnOK_Click disables the
 * inputs and starts bkWorker. The worker first runs an UPDATE for full_id, then checks each row
 * and calls MH_EHNII_ULDEGDEL_OGNOO, writing any failure text into checkResult. The canceled,
 * error and errLast fields carry state between the UI thread, the worker and the completion
 * handler, which re-enables the controls and closes the form or shows a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DevExpress.XtraEditors;
using ExcelDataReader;

namespace Minovio_EhniiUldegdel
{
    public partial class FReadExcel : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Set only by btnSheav_Click; btnRead_Click refuses to read while it is still empty.
        /// </summary>
        private string file_name = string.Empty;
        private string SheetName = string.Empty;

        /// <summary>
        /// Holds the single "Ex" table that the grid shows and that the worker reads and annotates.
        /// </summary>
        private DataSet myDataSet = new DataSet();
        public string full_id = string.Empty;
        /// <summary>
        /// Set by FReadExcel_FormClosed and polled by the worker between rows. It is cleared in the
        /// completion handler.
        /// </summary>
        private bool canceled;
        private bool cancelatright;
        /// <summary>
        /// Set by the worker whenever a row fails. The completion handler uses it to decide between
        /// closing with OK and showing an error.
        /// </summary>
        private bool error;
        /// <summary>
        /// Filled only when the initial UPDATE fails. It is shown when no database change was
        /// recorded.
        /// </summary>
        private string errLast = string.Empty;

        public FReadExcel()
        {
            InitializeComponent();
            // Button images come from the shared resource manager by key; the result is cast, so
            // the key must name an image.
            btnSheav.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("_19");
            btnRead.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("_2");
            btnOK.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("_2");
            btnPrint.Image = (System.Drawing.Image)PluginInterface._static.rm.GetObject("_13");
        }

        private void FReadExcel_Load(object sender, EventArgs e)
        {
            // Saving is allowed only when the plugin base marks the form as editable.
            btnOK.Enabled = base.isEditable;
        }

        private void btnSheav_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofDiag = new OpenFileDialog();
            // Only .xls is offered, matching the .xls (Excel 8.0) reader used for reading.
            ofDiag.Filter = "Excel files (*.xls)|*.xls";
            if (ofDiag.ShowDialog() == DialogResult.OK)
            {
                file_name = ofDiag.FileName;
                tbSheetFile.Text = file_name;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // A file must be chosen before reading.
            if (file_name == string.Empty)
            {
                SetOrShowErrMsg("Та эхлээд файлаа сонгоно уу!");
                return;
            }
            // The sheet is looked up by this name, with any "]" removed as the Jet query needed.
            SheetName = tbSheetName.Text.Trim().Replace("]", string.Empty);
            // OLE DB Excel does not run on Mono, so ExcelDataReader reads the .xls sheet as Jet did:
            // the first row names the columns.
            // Rows whose tailbar column is null are filtered out here and never reach validation.
            // Drop the previous "Ex" table so that a second read replaces the rows instead of
            // merging into them.
            if (myDataSet.Tables.IndexOf("Ex") >= 0)
                myDataSet.Tables.Remove("Ex");
            try
            {
                // FileShare.ReadWrite lets the workbook be read while it is still open in another
                // program.
                using (FileStream stream = File.Open(file_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
                {
                    // Steps through the workbook's sheets until one's name matches SheetName,
                    // ignoring case. If the last sheet passes without a match, the read stops with
                    // a message.
                    while (!string.Equals(reader.Name, SheetName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!reader.NextResult()) throw new Exception("The sheet '" + SheetName + "' was not found in the file.");
                    }
                    DataTable dt = new DataTable("Ex");
                    // Consumes the first row as the header; the columns are defined from it before
                    // any data row is read.
                    reader.Read();
                    // A header cell that NULL contains gets a positional name, so an empty third
                    // header becomes "F3". A duplicate header name makes Columns.Add throw, which
                    // the catch below reports.
                    for (int i = 0; i < reader.FieldCount; i++) dt.Columns.Add(NULL.Contains(reader.GetValue(i)) ? "F" + (i + 1) : reader.GetValue(i).ToString(), typeof(object));
                    while (reader.Read())
                    {
                        DataRow row = dt.NewRow();
                        // Cells beyond the header's width are dropped, and missing values are
                        // stored as DBNull.
                        for (int i = 0; i < reader.FieldCount && i < dt.Columns.Count; i++) row[i] = reader.GetValue(i) ?? DBNull.Value;
                        // The header must contain a column named "tailbar"; otherwise this lookup
                        // throws and the catch shows the message.
                        if (!NULL.Contains(row["tailbar"])) dt.Rows.Add(row);
                    }
                    myDataSet.Tables.Add(dt);
                }
            }
            catch (Exception exc)
            {
                SetOrShowErrMsg(exc.Message);
                return;
            }
            // Added after the sheet columns, so checkResult is always the last column; the worker
            // writes its messages to Columns.Count - 1.
            myDataSet.Tables["Ex"].Columns.Add("checkResult", typeof(string));
            myDataSet.Tables["Ex"].Columns["checkResult"].Caption = "Дүнг шалгах";
            gridControl1.DataSource = myDataSet.Tables["Ex"];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The worker writes into rows bound to the grid from a background thread; this turns
            // off the DevExpress check for such cross-thread access.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            this.progressBar1.Value = 0;
            // Relies on btnRead_Click having created the "Ex" table. The bar advances by one per
            // row, so its maximum is the row count.
            this.progressBar1.Maximum = myDataSet.Tables["Ex"].Rows.Count;
            errLast = string.Empty;
            // The inputs stay disabled until bkWorker_RunWorkerCompleted, so the table cannot be
            // reloaded while the worker iterates it.
            btnSheav.Enabled = false;
            btnRead.Enabled = false;
            btnOK.Enabled = false;
            gridControl1.Enabled = false;
            this.bkWorker.RunWorkerAsync();
        }

        private void bkWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            SqlCommand myComm = new SqlCommand(string.Empty, Conn);
            // Runs once before any insert and marks every existing row whose orghn_ner matches
            // full_id with BCode '-1'; the same command object is reused for the inserts.
            myComm.CommandText = "UPDATE Eh_uldegdel_olghd SET BCode = '-1' WHERE orghn_ner like @orghn_ner";
            myComm.Parameters.Add("@orghn_ner", SqlDbType.NVarChar, 50).Value = full_id;
            try
            {
                myComm.ExecuteNonQuery();
            }
            catch (SqlException exc)
            {
                error = true;
                errLast = "mhc-р шалгахад алдаа: " + exc.Message;
                // Stops before any row is processed. errLast is then shown by the completion
                // handler when IsDBChanged is not set.
                return;
            }
            foreach (DataRow dRow in myDataSet.Tables["Ex"].Rows)
            {
                // The step is set on the UI thread: Mono's ProgressBar repaints itself on the thread that sets it.
                if (InvokeRequired) Invoke(new Action(() => this.progressBar1.Value += 1)); else this.progressBar1.Value += 1;
                // The label shows progress as value/maximum, for example 3/120 after the third
                // row.
                this.lblRows.Text = "Нийт " + this.progressBar1.Value.ToString() + "/" + this.progressBar1.Maximum.ToString() + " файлаас дүнгээр болон өгөгдлийн драйвер/код-р буруу файлийг шалгаж байна";
                if (canceled)
                {
                    return;
                }
                // The checks run in column order and the first failure wins. Its message goes into
                // checkResult, and continue skips the insert for that row.
                if (dRow[1].ToString().Trim().Length == 0)
                {
                    error = true;
                    dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Код заавал бөглөнө!";
                    continue;
                }
                else if (dRow[2].ToString().Trim().Length == 0)
                {
                    error = true;
                    dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Санхүү код заавал бөглөнө!";
                    continue;
                }
                else if (dRow[3].ToString().Trim().Length == 0)
                {
                    error = true;
                    dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Тайлбар бөглөнө!";
                    continue;
                }
                else if (dRow[4].ToString().Trim().Length == 0 || !MiniFunc.isFloat(dRow[4].ToString().Trim()))
                {
                    error = true;
                    dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Үлдэгдэл бөглөнө!";
                    continue;
                }
                else if (dRow[5].ToString().Trim().Length == 0 || !MiniFunc.isFloat(dRow[5].ToString().Trim()))
                {
                    error = true;
                    dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Үлдэгдэл бөглөнө!";
                    continue;
                }
                else if (!NULL.Contains(dRow[6]) && dRow[6].ToString().Trim().Length > 0 && !MiniFunc.isFloat(dRow[6].ToString().Trim()))
                {
                    error = true;
                    dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "2-р үлдэгдэл буруу! Заавал тоо бөглөнө!";
                    continue;
                }
                else
                {
                    // Column 9 is optional. It is parsed here only to prove it is a date, and the
                    // raw cell is passed to the procedure later.
                    if (dRow[9].ToString().Trim().Length > 0)
                    {
                        try
                        {
                            DateTime dt = Convert.ToDateTime(dRow[9]);
                        }
                        catch
                        {
                            error = true;
                            dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Огноо буруу, Заавал бичиж оруулна!";
                            continue;
                        }
                    }
                    // Columns.Count includes the added checkResult column, so 14 here means
                    // thirteen sheet columns plus that one; columns 12 to 14 are read only when
                    // the sheet has them.
                    if (myDataSet.Tables["Ex"].Columns.Count >= 14 && dRow[12].ToString().Trim().Length > 0)
                    {
                        try
                        {
                            Decimal dp = Convert.ToDecimal(dRow[12]);
                        }
                        catch
                        {
                            error = true;
                            dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "№(Дүн) oлдсон! оношилол№(Числ)";
                            continue;
                        }
                    }
                    // The command carries the previous row's parameters and, on the first row, the
                    // UPDATE text, so both are replaced before each call; the command type stays
                    // StoredProcedure from then on.
                    myComm.Parameters.Clear();
                    myComm.CommandText = "MH_EHNII_ULDEGDEL_OGNOO";
                    myComm.CommandType = CommandType.StoredProcedure;
                    try
                    {
                        myComm.Parameters.Add("@tailbar", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(dRow[1].ToString().Trim());
                        myComm.Parameters.Add("@def_tailbar", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(dRow[2].ToString().Trim());
                        myComm.Parameters.Add("@sh_tailbar", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(dRow[3].ToString().Trim());
                        // Column 13 is read only when the sheet had at least fourteen columns
                        // (fifteen with checkResult); otherwise an empty string is sent.
                        myComm.Parameters.Add("@amjilttai", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(myDataSet.Tables["Ex"].Columns.Count >= 15 ? dRow[13].ToString().Trim() : string.Empty);
                        myComm.Parameters.Add("@dundaj_uldegdel", SqlDbType.Decimal).Value = dRow[4];
                        // Column 5 is converted to double and rounded to ten decimal places before
                        // it is sent.
                        myComm.Parameters.Add("@uldegdel", SqlDbType.Decimal).Value = Math.Round(Convert.ToDouble(dRow[5]), 10);
                        if (myDataSet.Tables["Ex"].Columns.Count >= 14 && !NULL.Contains(dRow[12]) && dRow[12].ToString().Length > 0)
                        {
                            myComm.Parameters.Add("@Tcount", SqlDbType.Decimal).Value = dRow[12];
                        }
                        else
                        {
                            myComm.Parameters.Add("@Tcount", SqlDbType.Decimal).Value = DBNull.Value;
                        }
                        // sh_value falls back to 1 when column 10 is empty or not numeric, and
                        // values below 1 are raised to 1: 0.5 sends 1, while 3 sends 3.
                        if (!NULL.Contains(dRow[10]) && dRow[10].ToString().Trim().Length > 0 && MiniFunc.isFloat(dRow[10].ToString()))
                        {
                            if (Convert.ToDecimal(dRow[10].ToString()) < Convert.ToDecimal(1))
                            {
                                myComm.Parameters.Add("@sh_value", SqlDbType.Decimal).Value = 1;
                            }
                            else
                            {
                                myComm.Parameters.Add("@sh_value", SqlDbType.Decimal).Value = dRow[10];
                            }
                        }
                        else
                        {
                            myComm.Parameters.Add("@sh_value", SqlDbType.Decimal).Value = 1;
                        }
                        // An empty code in column 7 is sent as "-1"; an empty column 0 is sent the
                        // same way as @MhC.
                        if (dRow[7].ToString().Trim() == string.Empty)
                        {
                            myComm.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = "-1";
                        }
                        else
                        {
                            myComm.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = dRow[7].ToString().Trim();
                        }
                        if (dRow[0].ToString().Trim() == string.Empty)
                        {
                            myComm.Parameters.Add("@MhC", SqlDbType.NVarChar, 200).Value = "-1";
                        }
                        else
                        {
                            myComm.Parameters.Add("@MhC", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(dRow[0].ToString().Trim());
                        }
                        myComm.Parameters.Add("@MhN", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(dRow[11].ToString().Trim());
                        // Column 14 is sent only when the table has at least sixteen columns
                        // including checkResult.
                        myComm.Parameters.Add("@sh_tailbarC", SqlDbType.NVarChar, 100).Value = ConvertAsciiToUnicode(myDataSet.Tables["Ex"].Columns.Count >= 16 ? dRow[14].ToString().Trim() : string.Empty);
                        myComm.Parameters.Add("@orghn_ner", SqlDbType.NVarChar, 200).Value = full_id;
                        if (!NULL.Contains(dRow[6]) && dRow[6].ToString().Trim() != string.Empty)
                        {
                            myComm.Parameters.Add("@uldegdel2", SqlDbType.Decimal).Value = dRow[6];
                        }
                        else
                        {
                            // A missing second balance is sent as 0 rather than NULL.
                            myComm.Parameters.Add("@uldegdel2", SqlDbType.Decimal).Value = 0;
                        }
                        if (!NULL.Contains(dRow[8]) && dRow[8].ToString().Trim().Length > 0)
                        {
                            myComm.Parameters.Add("@dun_co", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(dRow[8].ToString().Trim());
                        }
                        else
                        {
                            myComm.Parameters.Add("@dun_co", SqlDbType.NVarChar, 200).Value = System.DBNull.Value;
                        }
                        if (!NULL.Contains(dRow[9]) && dRow[9].ToString().Trim().Length > 0)
                        {
                            myComm.Parameters.Add("@Eh_dun_month", SqlDbType.DateTime).Value = dRow[9];
                        }
                        else
                        {
                            myComm.Parameters.Add("@Eh_dun_month", SqlDbType.DateTime).Value = System.DBNull.Value;
                        }
                        myComm.Parameters.Add("@insrt_userid", SqlDbType.Int).Value = PluginInterface.FormPlugin.UserID;
                        // Records the workstation name and local_macAddress alongside the user id
                        // for the inserted row.
                        myComm.Parameters.Add("@INSRT_COMPNM", SqlDbType.NVarChar, 500).Value = "computer name: " + SystemInformation.ComputerName + ", mac address: " + local_macAddress + ", version: ";
                    }
                    catch (Exception exc)
                    {
                        // A failure while building parameters, such as a cell that cannot be
                        // converted, fails only this row.
                        error = true;
                        dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = "Параметрт хувийн мэдээлэл нэмэхэд алдаа гарлаа: " + exc.Message;
                        continue;
                    }
                    try
                    {
                        myComm.ExecuteNonQuery();
                    }
                    catch (SqlException exc)
                    {
                        error = true;
                        // A server error whose message contains this text is reported as a row
                        // that was entered before; other errors keep the server message.
                        if (exc.Message.Contains("ohitol badarch baina"))
                        {
                            dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = dRow[3].ToString() + " мэдээлэл өмнө нь оруулсан байна.";
                        }
                        else
                        {
                            dRow[myDataSet.Tables["Ex"].Columns.Count - 1] = dRow[3].ToString() + " мэдээлэлийг хувиарлахад алдаа гарлаа: " + exc.Message;
                        }
                        continue;
                    }
                    // Set after each successful call, so one good row is enough for the completion
                    // handler to treat the run as having changed data.
                    IsDBChanged = true;
                }
                if (canceled)
                {
                    return;
                }
            }
            // Reaching the end of the loop sets IsDBChanged even when every row failed; with error
            // set, the completion handler then shows the error message.
            myComm.Parameters.Clear();
            myComm.Dispose();
            IsDBChanged = true;
        }

        private void bkWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Cleared here so that a later save is not stopped at its first row.
            canceled = false;
            btnSheav.Enabled = true;
            btnRead.Enabled = true;
            btnOK.Enabled = true;
            gridControl1.Enabled = true;
            if (IsDBChanged)
            {
                // On any row error the form stays open, so checkResult can be read in the grid and
                // the data reloaded.
                if (error)
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("Өгөгдлийг хувиарлах явцад алдаа гарлаа! Дэлгэрэнгүйг хүснэгтнээс үзнэ үү!");
                    this.progressBar1.Value = 0;
                    return;
                }
                else
                {
                    // With no row errors, setting DialogResult closes the dialog with OK.
                    DialogResult = DialogResult.OK;
                }
            }
            else if (errLast != string.Empty)
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg(errLast);
            }
            else if (cancelatright)
            {
                // cancelatright is set only in FReadExcel_FormClosed, so this branch applies after
                // a close that recorded no change and no errLast.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnExam_Click(object sender, EventArgs e)
        {
            // The sample workbook is expected in a Templete folder under the application's startup
            // directory.
            if (File.Exists(Application.StartupPath + "\\Templete\\" + "Ehnii_uldegdel_templet.xls"))
            {

                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = Application.StartupPath + "\\Templete\\" + "Ehnii_uldegdel_templet.xls";
                // Opens the template with whatever program the shell associates with .xls. Mono has no
                // shell that opens a document: there the desktop's opener (xdg-open) opens it.
                if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + psi.FileName.Replace('\\', '/') + "\""); else
                System.Diagnostics.Process.Start(psi);
            }
            else
            {
                PluginInterface.FormPlugin.SetOrShowErrMsg("\\Templete\\" + "Ehnii_uldegdel_templet.xls [not found]");
                return;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid as currently shown, including the checkResult messages.
            PluginInterface.FormPlugin.ShowPrint(gridControl1, "Эхний үлдэгдэл");
        }

        private void FReadExcel_FormClosed(object sender, FormClosedEventArgs e)
        {
            cancelatright = true;
            // Closing while the worker is still running without an OK result sets canceled; the
            // worker returns at its next check before or after a row.
            if (this.DialogResult != DialogResult.OK && bkWorker.IsBusy)
            {
                canceled = true;
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
