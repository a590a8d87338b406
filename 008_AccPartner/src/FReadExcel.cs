/*
 * Lets the user pick an .xlsx file, read one named sheet into a grid, and insert its partner rows
 * into a database table. Browse stores the path. Read fills the shared DataSet table "dt" with
 * positional columns F1, F2, ... plus a trailing ErrorMsg column, then binds it to the grid.
 * Insert walks that table, checks each row and inserts the rows that pass inside one SQL
 * transaction. Read must succeed before Insert; Insert commits only when no row failed, writes
 * each failure's reason into that row's ErrorMsg cell so the grid shows it, and closes the dialog
 * with OK on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using System.IO;
using System.Diagnostics;
using ExcelDataReader;


namespace Acc_Partner
{
    /// <summary>
    /// Dialog form run as a plugin; Conn, UserID, IsDBChanged and SetOrShowErrMsg are not declared
    /// here and come from the FormPlugin base.
    /// </summary>
    public class FReadExcel : FormPlugin
    {

        //declare variables
        private string strPath = string.Empty;
        /// <summary>
        /// Sheet name from the last Read, trimmed; only Read uses it.
        /// </summary>
        private string strSheetName = string.Empty;

        private IContainer components;
        private ProgressBar progressBar1;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnRead;
        private DevExpress.XtraGrid.GridControl dgvContent;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit tbSheetName;
        private DevExpress.XtraEditors.SimpleButton btnBrowe;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbPath;
        private Panel panel5;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private GridView gridView2;
        
        /// <summary>
        /// Holds at most one table, named "dt", which is the sheet last read; Read replaces it and
        /// Insert reads from it, so its column layout is what ties the two buttons together.
        /// </summary>
        DataSet ds = new DataSet();

        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSampleFile;


        //end

        public FReadExcel()
        {
            // The controls must exist before the images below are assigned to them.
            InitializeComponent();

            //set image for button
            btnBrowe.Image = (System.Drawing.Image)_static.rm.GetObject("imgRoot.Image");
            btnRead.Image = (System.Drawing.Image)_static.rm.GetObject("imgRead.Image");
            btnImport.Image = (System.Drawing.Image)_static.rm.GetObject("imgRead.Image");
            btnPrint.Image = (System.Drawing.Image)_static.rm.GetObject("imgPrinter.Image");
        }



        private void FReadExcel_Load(object sender, EventArgs e)
        {

        }

        //button browe pathExcel
        private void btnBrowe_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Excel files (*.xlsx)|*.xlsx";
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                // The path is set only here, so Read is refused until a file has been chosen.
                strPath = dlgOpen.FileName;
                tbPath.Text = strPath;
            }
        }

        //button read sheet
        private void btnRead_Click(object sender, EventArgs e)
        {
            //kiem tra duong dan Excel file
            if (strPath == string.Empty)
            {
                SetOrShowErrMsg("You have select the excel file !");
                return;
            }

            // Surrounding spaces are dropped, so " ListPartner " matches the sheet ListPartner.
            strSheetName = tbSheetName.Text.Trim();

            // HDR=No makes the first sheet row a data row, so cells are read by position (F1, F2,
            // ...) and never by header name. OLE DB Excel does not run on Mono, so ExcelDataReader
            // reads the sheet the same way.
            string strSheet = strSheetName.Replace("]", string.Empty);

            //add data to datatable

            try
            {
                // The previous Read's table is dropped first so the DataSet never holds two "dt"
                // tables and the Add below does not fail on a duplicate name.
                if (ds.Tables.Contains("dt"))
                {
                    ds.Tables.Remove("dt");
                }

                // FileShare.ReadWrite lets the file be read while another program still has it
                // open for writing.
                using (FileStream stream = File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(stream))
                {
                    // Each result set of the reader is one worksheet in workbook order; this skips
                    // worksheets until the name matches ignoring case, so "listpartner" finds
                    // "ListPartner".
                    while (!string.Equals(reader.Name, strSheet, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!reader.NextResult()) throw new Exception("The sheet '" + strSheet + "' was not found in the file.");
                    }
                    DataTable dt = new DataTable("dt");//dt la data table
                    // Columns are added as rows get wider: if row 1 has 3 cells and row 2 has 5,
                    // F4 and F5 appear at row 2 and row 1 keeps DBNull in them.
                    while (reader.Read())
                    {
                        while (dt.Columns.Count < reader.FieldCount) dt.Columns.Add("F" + (dt.Columns.Count + 1));
                        DataRow row = dt.NewRow();
                        // Empty cells come back null and are stored as DBNull, which ToString
                        // turns into an empty string in the Insert checks.
                        for (int i = 0; i < reader.FieldCount; i++) row[i] = reader.GetValue(i) ?? DBNull.Value;
                        dt.Rows.Add(row);
                    }
                    ds.Tables.Add(dt);
                }
            }
            catch (Exception x)
            {
                // After any failure, such as a missing sheet or an unreadable file, the DataSet
                // has no "dt", because the old table was removed and the new one is added only
                // after its last row is read.
                SetOrShowErrMsg(x.Message);
                return;
            }


            // ErrorMsg is added after all sheet columns, so it is the last column; Insert relies
            // on this by writing to Columns.Count - 1.
            ds.Tables["dt"].Columns.Add("ErrorMsg", typeof(System.String)); 
            ds.Tables["dt"].Columns["ErrorMsg"].Caption = "ERROR MESSAGE";

            dgvContent.DataSource = ds.Tables["dt"];//binding data grid view

        }


        private void btnImport_Click(object sender, EventArgs e)
        {
            // The indexer returns null when no Read has succeeded, including a failed Read that
            // removed the old table.
            if (ds.Tables["dt"] == null)
            {
                SetOrShowErrMsg("You have to read the excel file first !");
                return;
            }

            //Initial progress bar

            progressBar1.Value = 0;
            // One step per row, whether it passes or not, so the bar is full when the loop ends.
            progressBar1.Maximum = ds.Tables["dt"].Rows.Count;
            progressBar1.Step = 1;



            SqlCommand cmdInsert = new SqlCommand(string.Empty, Conn);

            // All inserts share this transaction, so the batch is kept or dropped as a whole.
            SqlTransaction sqlTran = Conn.BeginTransaction();
            cmdInsert.Transaction = sqlTran;

            // getdate() stamps LastUpdated on the server; every other value is a parameter set per
            // row.
            cmdInsert.CommandText = "INSERT INTO [dbo].[TbPartner_ByExcelFile] " +
                                        " ( [PartnerType] ,[PartnerCode] ,[PartnerName] ,[Representative] " +
                                        " ,[Address] ,[Phone] ,[Fax] ,[Email] ,[TaxCode] ,[PartnerGroup] ,[BankAccount] " +
                                        " ,[Note] ,[LastUpdated] ,[LastUpdatedBy])" +
                                        " values (@PartnerType ,@PartnerCode ,@PartnerName ,@Representative " +
                                        " ,@Address ,@Phone ,@Fax ,@Email ,@TaxCode ,@PartnerGroup ,@BankAccount " +
                                        " ,@Note ,getdate() ,@LastUpdatedBy) ";

            bool bErrorImport;


            //Check list partner before Import the db

            bErrorImport = false;
            try
            {
            // The loop does not stop at a failing row: it goes on so each bad row gets its message
            // in the grid, while rows that pass are still inserted into the open transaction.
            foreach (DataRow row in ds.Tables["dt"].Rows)
            {

                progressBar1.Value = progressBar1.Value + 1; //inc in step import

                // Checks run in order and only the first failure in a row is recorded. Columns 0,
                // 1 and 2 must not be blank after trimming; column 9 may be blank or
                // "customer"/"supplier" in any case, so " Supplier " passes.
                if (row[0].ToString().Trim().Length == 0)
                {
                    bErrorImport = true;
                    row[ds.Tables["dt"].Columns.Count - 1] = "Partner Type must not be empty !";
                }
                else if (row[1].ToString().Trim().Length == 0)
                {
                    bErrorImport = true;
                    row[ds.Tables["dt"].Columns.Count - 1] = "Partner Code must not be empty !";
                }
                else if (row[2].ToString().Trim().Length == 0)
                {
                    bErrorImport = true;
                    row[ds.Tables["dt"].Columns.Count - 1] = "Partner Name must not be empty !";
                }
                else if (row[9].ToString().Trim().Length > 0
                    && row[9].ToString().Trim().ToLower() != "customer" && row[9].ToString().Trim().ToLower() != "supplier")
                {
                    bErrorImport = true;
                    row[ds.Tables["dt"].Columns.Count - 1] = "Partner Group must be 'Customer' or 'Supplier' or empty !";
                }
                else
                {
                    // The same command is reused for every row, so the previous row's parameters
                    // are removed before these are added.
                    cmdInsert.Parameters.Clear();

                    cmdInsert.Parameters.Add("@PartnerType", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(row[0].ToString().Trim());
                    cmdInsert.Parameters.Add("@PartnerCode", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(row[1].ToString().Trim());
                    cmdInsert.Parameters.Add("@PartnerName", SqlDbType.NVarChar, 250).Value = ConvertAsciiToUnicode(row[2].ToString().Trim());

                    // When NULL.Contains reports the cell value, DBNull is sent; otherwise the
                    // trimmed text goes through ConvertAsciiToUnicode. Columns 3 to 11 all follow
                    // this pattern.
                    if (!NULL.Contains(row[3]))
                    {
                        cmdInsert.Parameters.Add("@Representative", SqlDbType.NVarChar, 100).Value = ConvertAsciiToUnicode(row[3].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@Representative", SqlDbType.NVarChar, 100).Value = DBNull.Value;
                    }

                    if (!NULL.Contains(row[4]))
                    {
                        cmdInsert.Parameters.Add("@Phone", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(row[4].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@Phone", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                    }

                    if (!NULL.Contains(row[5]))
                    {
                        cmdInsert.Parameters.Add("@Fax", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(row[5].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@Fax", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                    }

                    if (!NULL.Contains(row[6]))
                    {
                        cmdInsert.Parameters.Add("@Email", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(row[6].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@Email", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                    }

                    if (!NULL.Contains(row[7]))
                    {
                        cmdInsert.Parameters.Add("@TaxCode", SqlDbType.NVarChar, 100).Value = ConvertAsciiToUnicode(row[7].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@TaxCode", SqlDbType.NVarChar, 100).Value = DBNull.Value;
                    }

                    if (!NULL.Contains(row[8]))
                    {
                        // Sheet column 8 goes to Address although Address comes fifth in the
                        // INSERT; parameters bind by name, so the order of the Add calls does not
                        // matter.
                        cmdInsert.Parameters.Add("@Address", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(row[8].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@Address", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                    }

                    if (!NULL.Contains(row[9]))
                    {
                        cmdInsert.Parameters.Add("@PartnerGroup", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(row[9].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@PartnerGroup", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                    }


                    if (!NULL.Contains(row[10]))
                    {
                        cmdInsert.Parameters.Add("@BankAccount", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(row[10].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@BankAccount", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                    }


                    if (!NULL.Contains(row[11]))
                    {
                        cmdInsert.Parameters.Add("@Note", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(row[11].ToString().Trim());
                    }
                    else
                    {
                        cmdInsert.Parameters.Add("@Note", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                    }


                    cmdInsert.Parameters.Add("@LastUpdatedBy", SqlDbType.Int).Value = UserID;

                    try
                    {
                        cmdInsert.ExecuteNonQuery();
                    }
                    catch (SqlException x)
                    {
                        // A database error stops the whole import at once and undoes the rows
                        // already inserted in this transaction.
                        sqlTran.Rollback();
                        SetOrShowErrMsg("Error when inssert list Partner ... \r\n" + x.Message);
                        return;

                    }
                }
                   
            }

            }
            catch (Exception x)
            {
                // Any other exception, such as a cell index beyond the table's columns, also
                // undoes the batch and releases the transaction and the command.
                sqlTran.Rollback();
                sqlTran.Dispose();
                cmdInsert.Dispose();
                SetOrShowErrMsg("Error when inssert list Partner ... \r\n" + x.Message);
                return;
            }

            // The rows are saved only when every row passed its checks; otherwise none is kept, so
            // a second Insert after the sheet is mended adds each row once.
            if (bErrorImport) sqlTran.Rollback(); else
            sqlTran.Commit();

            cmdInsert.Parameters.Clear();

            cmdInsert.Dispose();

            IsDBChanged = true;


            // On failure the form stays open with the ErrorMsg cells filled and the bar reset, so
            // the user can mend the sheet, Read again and retry.
            if (bErrorImport == true)
            {
                SetOrShowErrMsg("You can't Insert list partner !");
                progressBar1.Value = 0;
                return;
            }
            else
            {
                // Setting DialogResult on a form shown modally closes it and returns OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }



        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            FormPlugin.ShowPrint(dgvContent, "List of Partner from Excel File");
        }

        //click then open file excel sampling


        private void btnSampleFile_Click(object sender, EventArgs e)
        {
            // The sample workbook is looked for beside the executable, in the SamplingExcelFile
            // folder.
            if (File.Exists(Application.StartupPath + "/SamplingExcelFile/PartnerByExcelFile.xlsx"))
            {
                // Mono has no shell that opens a document: there the desktop's opener (xdg-open) opens it.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + Application.StartupPath + "/SamplingExcelFile/PartnerByExcelFile.xlsx\""); else
                Process.Start(new ProcessStartInfo()
                {
                    FileName = Application.StartupPath + "/SamplingExcelFile/PartnerByExcelFile.xlsx"
                });
                // Returning here leaves the message below for the missing-file case only.
                return;
            }

            FormPlugin.SetOrShowErrMsg("File Excel does not exists...");
        }



        //dispose release object form
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnRead = new DevExpress.XtraEditors.SimpleButton();
            this.dgvContent = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbSheetName = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowe = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbPath = new DevExpress.XtraEditors.TextEdit();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSampleFile = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSheetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPath.Properties)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(340, 416);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(189, 10);
            this.progressBar1.TabIndex = 27;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Location = new System.Drawing.Point(12, 410);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(186, 23);
            this.btnImport.TabIndex = 26;
            this.btnImport.Text = "Insert into database";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(412, 33);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(92, 23);
            this.btnRead.TabIndex = 25;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dgvContent
            // 
            this.dgvContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvContent.Location = new System.Drawing.Point(12, 62);
            this.dgvContent.MainView = this.gridView2;
            this.dgvContent.Name = "dgvContent";
            this.dgvContent.Size = new System.Drawing.Size(598, 342);
            this.dgvContent.TabIndex = 24;
            this.dgvContent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.dgvContent;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(104, 13);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "Enter the sheet name";
            // 
            // tbSheetName
            // 
            this.tbSheetName.EditValue = "ListPartner";
            this.tbSheetName.Location = new System.Drawing.Point(148, 34);
            this.tbSheetName.Name = "tbSheetName";
            this.tbSheetName.Size = new System.Drawing.Size(258, 20);
            this.tbSheetName.TabIndex = 22;
            // 
            // btnBrowe
            // 
            this.btnBrowe.Location = new System.Drawing.Point(412, 6);
            this.btnBrowe.Name = "btnBrowe";
            this.btnBrowe.Size = new System.Drawing.Size(92, 23);
            this.btnBrowe.TabIndex = 21;
            this.btnBrowe.Text = "Browe";
            this.btnBrowe.Click += new System.EventHandler(this.btnBrowe_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(81, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Excel file path";
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(148, 8);
            this.tbPath.Name = "tbPath";
            this.tbPath.Properties.ReadOnly = true;
            this.tbPath.Size = new System.Drawing.Size(258, 20);
            this.tbPath.TabIndex = 19;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.btnCancel);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 439);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(622, 35);
            this.panel5.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(534, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Close";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(535, 410);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 28;
            this.btnPrint.Text = "Preview";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSampleFile
            // 
            this.btnSampleFile.Appearance.Options.UseTextOptions = true;
            this.btnSampleFile.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSampleFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSampleFile.Location = new System.Drawing.Point(510, 6);
            this.btnSampleFile.Name = "btnSampleFile";
            this.btnSampleFile.Size = new System.Drawing.Size(92, 50);
            this.btnSampleFile.TabIndex = 29;
            this.btnSampleFile.Text = "Sample file";
            this.btnSampleFile.Click += new System.EventHandler(this.btnSampleFile_Click);
            // 
            // FReadExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(622, 474);
            this.Controls.Add(this.btnSampleFile);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.dgvContent);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbSheetName);
            this.Controls.Add(this.btnBrowe);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.panel5);
            this.Name = "FReadExcel";
            this.Text = "Input List Partner from Excel files to Database";
            this.Load += new System.EventHandler(this.FReadExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSheetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPath.Properties)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
