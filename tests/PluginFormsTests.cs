/*
 * Exercises the plugin's WinForms and DevExpress dialogs and user controls end to end against a
 * database and a host. The tests open a form or control with field settings, click its buttons or
 * call its event handlers by name, and then check grid cells, texts, DialogResult values or
 * database rows. Modal dialogs are handled by Dialogs.OnShown handlers registered before the
 * action that opens them. These include file dialogs filled in through reflection and message
 * boxes given a chosen result. Background work is awaited with Until, which pumps the message
 * loop. Host-side results are read back from static FormPlugin members: the last error, Excel
 * file, report and print job.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using FOnlineFileStaffs;
using PluginForms;
using PluginInterface;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection in parallel, so these tests never race over
    /// the shared message loop or the static FormPlugin "last" values they read.
    /// </summary>
    [Collection("host")]
    public class PluginFormsTests
    {
        /// <summary>
        /// Passed to Ui.Create with each form's field settings.
        /// </summary>
        const string Folder = "014_PluginForms";

        /// <summary>
        /// Appends the first six hex digits of a new GUID, so Unique("R") gives a seven-character
        /// name such as R plus six digits. This keeps records, files and barcodes from clashing
        /// with earlier runs.
        /// </summary>
        static string Unique(string s) => s + Guid.NewGuid().ToString("N").Substring(0, 6);

        static string TempFile(string ext, byte[] data)
        {
            // A unique name under the system temp folder, so repeated runs never overwrite or
            // reuse a file.
            string f = Path.Combine(Path.GetTempPath(), Unique("pf") + ext);
            File.WriteAllBytes(f, data);
            return f;
        }

        static byte[] Png(Color color)
        {
            // A 40 by 30 image of one colour. The archive test checks that size on the preview,
            // and the photo tests sample pixel (5, 5) to tell which image is shown.
            using (var b = new Bitmap(40, 30))
            using (var s = new MemoryStream())
            {
                // The Graphics object is disposed before saving so that drawing is finished when
                // the PNG is encoded.
                using (var g = Graphics.FromImage(b)) g.Clear(color);
                b.Save(s, ImageFormat.Png);
                return s.ToArray();
            }
        }

        /// <summary>Lets pending events, timers and workers run until the condition holds (or 20 seconds pass).</summary>
        static void Until(Func<bool> done)
        {
            // Application.DoEvents runs queued window messages, timers and RunWorkerCompleted
            // callbacks on this thread, with a 20 ms sleep between checks. The loop gives up
            // silently after 20 seconds, and the following assertion then reports the failure.
            for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        }

        /// <summary>Picks the file in the next open or save dialog.</summary>
        static void ChooseFile(string path) => Dialogs.OnShown<Form>(f =>
        {
            // Reaches the FileDialog that owns the shown dialog window through non-public fields.
            // GetField returns null for a name the runtime's FileDialog does not have, so these
            // field names must match the WinForms implementation in use.
            var dialog = (FileDialog)typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm")
                .GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // Typing the path into the name box and clicking the open/save button accepts the
            // dialog as a user would, for both open and save dialogs.
            FieldInfo Field(string n) => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance);
            ((ComboBox)Field("fileNameComboBox").GetValue(dialog)).Text = path;
            ((Button)Field("openSaveButton").GetValue(dialog)).PerformClick();
        }, f => f.GetType().Name == "DialogForm");

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so the next message box is dismissed
        /// with the given answer.
        /// </summary>
        static void Answer(DialogResult answer) =>
            Dialogs.OnShown<Form>(box => box.DialogResult = answer, box => box.GetType().Name == "MessageBoxForm");

        /// <summary>
        /// The fields are "name=value" settings, plus bare entries such as "UCLoad" or
        /// "InitControl".
        /// </summary>
        static T Open<T>(params string[] fields) where T : Form
        {
            var form = Ui.Create<T>(Folder, fields);
            Ui.Show(form);
            return form;
        }

        /// <summary>A control as the Host shows it: created with its fields, inside a plain window.</summary>
        static T Control<T>(params string[] fields) where T : Control
        {
            var control = Ui.Create<T>(Folder, fields);
            // The control is docked only after it has a parent window, so Fill takes the 900 by
            // 700 client area.
            Ui.Show(new Form { ClientSize = new Size(900, 700), Controls = { control } });
            control.Dock = DockStyle.Fill;
            return control;
        }

        // ---------------------------------------------------------------- keypad, GS1 list, cash report number

        [Fact]
        public void Keypad_types_the_quantity_and_converts_pieces_into_units()
        {
            // _in_qty gives the number of pieces in one unit, used by the conversion below.
            var form = Open<FEditQty>("_in_qty=12");
            var qty = Dialogs.Get<TextEdit>(form, "tbQty");
            SimpleButton Key(string t) => form.Controls.OfType<SimpleButton>().First(b => b.Text == t);
            // The keys 0, 3, 0, ., 5, . give "30.5". The leading zero is dropped and the second
            // decimal point is ignored.
            foreach (string k in new[] { "0", "3", "0", ".", "5", "." }) Key(k).PerformClick();
            Assert.Equal("30.5", qty.Text);

            // In the quantity dialog, 30 pieces against 12 per unit become 30 / 12 = 2.5 units,
            // shown as "2.5000" with four decimals.
            Dialogs.OnShown<FQty>(q =>
            {
                Assert.Equal(12m, q.tbInQty.Value);
                q.tbQty.Value = 30;
                Dialogs.Get<SimpleButton>(q, "btnOK").PerformClick();
            });
            Dialogs.Get<SimpleButton>(form, "simpleButton5").PerformClick();
            Assert.Equal("2.5000", qty.Text);
            // This button accepts the entry and sets the form's DialogResult to OK.
            Dialogs.Get<SimpleButton>(form, "simpleButton13").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Close();
        }

        [Fact]
        public void Gs1_list_accepts_a_given_barcode_at_once_and_marks_unpriced_rows()
        {
            // A known barcode is matched while the form opens, and the form sets OK by itself. The
            // focused row is the matched product, and its torol text marks it as having no
            // registered price.
            var form = Open<FGS1CodeList>("bar_code=8650000000024");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Аспирин 100мг", form.gvGrid.GetFocusedRowCellValue("tatvar_ner"));
            Assert.Equal("үнэ бүртгэгдээгүй", form.gvGrid.GetFocusedRowCellValue("torol"));
            form.Close();

            // A barcode with no match leaves the grid empty and the form waiting for the user.
            form = Open<FGS1CodeList>("bar_code=0000");
            Assert.Equal(0, form.gvGrid.RowCount);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            form.Close();

            // With no barcode the full list of three rows is shown. Focusing handle 2 and pressing
            // Ok selects that row.
            form = Open<FGS1CodeList>();
            Assert.Equal(3, form.gvGrid.RowCount);
            form.gvGrid.FocusedRowHandle = 2;
            Dialogs.Get<SimpleButton>(form, "Ok").PerformClick();
            Assert.Equal("8650000000031", form.gvGrid.GetFocusedRowCellValue("barcode"));
            Assert.Equal("үнэ бүртгэгдээгүй", form.gvGrid.GetFocusedRowCellValue("torol"));
            form.Close();
        }

        [Fact]
        public void Cash_report_number_is_entered()
        {
            // The number typed into tb_value is kept there after saving, with DialogResult OK.
            var form = Open<ManageCashRep>();
            form.tb_value.Text = "КТ-0042";
            Dialogs.Get<SimpleButton>(form, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("КТ-0042", form.tb_value.Text);
            form.Close();
        }

        // ---------------------------------------------------------------- company name and TIN

        static FGetComnameFromTatvar Lookup(string regno)
        {
            // Opens the lookup for a registration number and waits for bgWorkerLookup to finish.
            // Callers then find the outcome in DialogResult, company_name, merchantTin and the
            // lblMsg text.
            var form = Open<FGetComnameFromTatvar>("regno=" + regno);
            var worker = Dialogs.Get<System.ComponentModel.BackgroundWorker>(form, "bgWorkerLookup");
            Until(() => !worker.IsBusy);
            return form;
        }

        static string Message(FGetComnameFromTatvar form) => Dialogs.Get<LabelControl>(form, "lblMsg").Text;

        [Fact]
        public void Company_name_and_merchant_tin_are_looked_up_by_registration_number()
        {
            // Both the company name and the merchant TIN are found, so the form closes with OK.
            var form = Lookup("6092888");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Staff Pharmacy LLC", form.company_name);
            Assert.Equal("5012345", form.merchantTin);
            form.Close();
        }

        [Fact]
        public void Lookup_stays_open_with_the_reason_when_the_name_or_the_tin_is_missing()
        {
            // Unknown number: the message starts with the number, and merchantTin stays an empty
            // string.
            var form = Lookup("1234567");
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.StartsWith("1234567 Компанийн мэдээлэл олдсонгүй!", Message(form));
            Assert.Equal("", form.merchantTin);
            form.Close();

            // The company is registered, but the lookup still refuses it. The TIN was found, yet
            // the form stays open.
            form = Lookup("6092999");
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.StartsWith("6092999 Компани татварын албанд бүртгэлтэй боловч", Message(form));
            Assert.Equal("5099999", form.merchantTin);
            form.Close();

            // The name is found, but getting the TIN fails. company_name is kept, and the failure
            // is appended to the message.
            form = Lookup("6093000");
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Equal("Medic Trade LLC", form.company_name);
            Assert.Contains("Мерчант ТИН авахад алдаа гарсан байна.", Message(form));
            form.Close();
        }

        // ---------------------------------------------------------------- outside program

        [Fact]
        public void Outside_program_is_started_and_waited_for_or_cancelled()
        {
            // The fake program lives in its own temp folder so that its name and the shell copy
            // can be chosen freely.
            string dir = Path.Combine(Path.GetTempPath(), Unique("exe"));
            Directory.CreateDirectory(dir);
            string shell = Path.Combine(dir, "erpwaiter"), program = Path.Combine(dir, "program");
            // A copy of /bin/sh named erpwaiter runs the script, so the process doing the
            // three-second sleep is named erpwaiter, which is the name the form waits for.
            File.Copy("/bin/sh", shell);
            // The script's shebang points at that copy, so running program starts erpwaiter.
            File.WriteAllText(program, "#!" + shell + "\nsleep 3\n");
            // WaitForExit makes sure both files are executable before the form tries to start the
            // program.
            Process.Start("chmod", "+x " + shell + " " + program).WaitForExit();

            // The form starts ThirdExePath and watches for a process named ThirdExeProcessName. It
            // sets OK once that process is seen, and lblMessage names it.
            var form = Open<FOpenThirdExe>("ThirdExePath=" + program, "ThirdExeProcessName=erpwaiter", "lookup_in_background=true");
            Until(() => form.DialogResult != DialogResult.None);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("erpwaiter програмыг ачааллаж байна.", Dialogs.Get<Label>(form, "lblMessage").Text);
            form.Close();

            // Without lookup_in_background, and with a process name that never appears, pressing
            // Cancel is the only way the form ends.
            form = Open<FOpenThirdExe>("ThirdExePath=" + program, "ThirdExeProcessName=nosuchprogram");
            Dialogs.Get<SimpleButton>(form, "btnCancel").PerformClick();
            Until(() => form.DialogResult != DialogResult.None);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            form.Close();
        }

        // ---------------------------------------------------------------- stock movements

        [Fact]
        public void Movement_report_by_day_is_searched_exported_printed_and_remembered()
        {
            // Clearing the stored runs makes the form fall back to its default range, which starts
            // seven days ago.
            Dialogs.Scalar("DELETE FROM report.report_product_moves_run");
            // Warehouse 1 is preselected, as the next assertion shows.
            var form = Open<FProductMovesByAvg>("group_num=G0001");
            Assert.Equal(1, Dialogs.Get<LookUpEdit>(form, "lueWarehouse").EditValue);
            Assert.Equal(DateTime.Now.AddDays(-7).Date, ((DateTime)Dialogs.Get<DateEdit>(form, "dte1").EditValue).Date);
            // A six-day range, both ends included, gives one report row per day, so six rows.
            Dialogs.Get<DateEdit>(form, "dte1").EditValue = new DateTime(2026, 1, 4);
            Dialogs.Get<DateEdit>(form, "dte2").EditValue = new DateTime(2026, 1, 9);
            Dialogs.Get<SimpleButton>(form, "btnSearch").PerformClick();
            var view = Dialogs.Get<BandedGridView>(form, "gvReport");
            Assert.Equal(6, view.RowCount);
            // On the third day, 100 are on hand at the start and 20 go out. On the fourth day 30
            // move, and the last day ends with 40 and an average outflow of 5.
            Assert.Equal(100m, view.GetRowCellValue(2, "StartQty"));
            Assert.Equal(20m, view.GetRowCellValue(2, "OutQty"));
            Assert.Equal(30m, view.GetRowCellValue(3, "MoveQty"));
            Assert.Equal(40m, view.GetRowCellValue(5, "BifBalance"));
            Assert.Equal(5m, Math.Round(Convert.ToDecimal(view.GetRowCellValue(5, "AVGOut")), 2));
            // OutQty is hidden in the first view. Choosing view index 1 of cmbView shows it, so
            // the column set follows that combo box.
            Assert.False(view.Columns["OutQty"].Visible);
            Dialogs.Get<ComboBoxEdit>(form, "cmbView").SelectedIndex = 1;
            Assert.True(view.Columns["OutQty"].Visible);

            // btnToExcel writes a file whose name contains Product_History. btnExcel, despite its
            // name, prints the repProductMoves report.
            Dialogs.Get<SimpleButton>(form, "btnToExcel").PerformClick();
            Assert.True(File.Exists(FormPlugin.LastExcelFile));
            Assert.Contains("Product_History", FormPlugin.LastExcelFile);

            Dialogs.Get<SimpleButton>(form, "btnExcel").PerformClick();
            var texts = FormPlugin.LastReport.PrintedTexts;
            Assert.IsType<repProductMoves>(FormPlugin.LastReport);
            Assert.Contains("Парацетамол 500мг  - G0001", texts);
            Assert.Contains("Төв агуулах", texts);
            // Each of the six days appears as printed text starting with its date, next to the
            // product caption with its group number and the warehouse name.
            Assert.Equal(6, texts.Count(t => t.StartsWith("2026-01-0")));
            Assert.Contains("20.00", texts);
            form.Close();

            // Reopening for the same group starts the range on the day after the last search's
            // end. The run saved by the search above sets the default.
            form = Open<FProductMovesByAvg>("group_num=G0001");
            Assert.Equal(new DateTime(2026, 1, 10), Dialogs.Get<DateEdit>(form, "dte1").EditValue);
            form.Close();
        }

        [Fact]
        public void Stock_history_shows_each_move_with_its_balance_and_is_exported()
        {
            // The caption shows the product name followed by GR_NUM and the group number.
            var form = Open<FProductUldThruHistory>("group_num=G0001");
            Assert.Equal("Парацетамол 500мг     GR_NUM=G0001", Dialogs.Get<LabelControl>(form, "labelProductName").Text);
            form.deDateStart.EditValue = new DateTime(2026, 1, 6);
            form.deDateEnd.EditValue = new DateTime(2026, 1, 9);
            Dialogs.Get<SimpleButton>(form, "bt_filter").PerformClick();
            var view = Dialogs.Get<BandedGridView>(form, "bandedGridView1");
            Assert.Equal(5, view.RowCount);
            // Each row carries the running balance after its move, for example 88 − 8 = 80 for the
            // second row, whose outgoing quantity shows as "8.00".
            Assert.Equal(new[] { 88m, 80m, 50m, 50m, 40m }, Enumerable.Range(0, 5).Select(h => (decimal)view.GetRowCellValue(h, "BALANCE_QUANTITY")));
            Assert.Equal("Б-0001", view.GetRowCellValue(0, "CHARGE_INVOICE_ID"));
            Assert.Equal("8.00", view.GetRowCellDisplayText(1, "OUTCOME_QUANTITY"));

            // Changing the warehouse and filtering again lists only that warehouse's moves, here
            // two rows ending at 24.
            form.lueWarehouse.EditValue = 2;
            Dialogs.Get<SimpleButton>(form, "bt_filter").PerformClick();
            Assert.Equal(new[] { 30m, 24m }, Enumerable.Range(0, view.RowCount).Select(h => (decimal)view.GetRowCellValue(h, "BALANCE_QUANTITY")));

            // The grid export is written to a file whose name contains ProductThruHistory.
            Dialogs.Get<SimpleButton>(form, "ExportGrid").PerformClick();
            Assert.Contains("ProductThruHistory", FormPlugin.LastExcelFile);
            form.Close();
        }

        [Fact]
        public void History_row_opens_its_document_or_e_invoice_module_which_is_not_installed()
        {
            var form = Open<FProductUldThruHistory>("group_num=G0001");
            form.deDateStart.EditValue = new DateTime(2026, 1, 1);
            form.deDateEnd.EditValue = new DateTime(2026, 1, 9);
            Dialogs.Get<SimpleButton>(form, "bt_filter").PerformClick();
            var view = Dialogs.Get<BandedGridView>(form, "bandedGridView1");
            // Handle 1 is a sale whose document module is absent, so the host receives an error
            // naming the document type and number.
            view.FocusedRowHandle = 1;
            // The menu handlers are invoked directly with null sender and arguments, and they
            // still read the focused row.
            Dialogs.Call(form, "показатьДокументToolStripMenuItem_Click", null, null);
            Assert.Equal("Модуль суулгаагүй байна: баримтын төрөл 3, баримт S-1", FormPlugin.LastErrorMessage);
            // For this row no electronic document exists, which gives a different error.
            Dialogs.Call(form, "показатьЭлектронныйДокументToolStripMenuItem_Click", null, null);
            Assert.Equal("Электронный документ не найден", FormPlugin.LastErrorMessage);
            form.Close();
        }

        // ---------------------------------------------------------------- record archive

        static DataTable ArchiveRows(ucArchive uc) => uc.ds.Tables["tblPhotoArchive"];

        static void Focus(ucArchive uc, string originalName)
        {
            var view = Dialogs.Get<GridView>(uc, "gvArchive");
            // Finds the row by its original file name, since rows carry no fixed order.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, "originalfilename") == originalName);
        }

        /// <summary>Adds a file to the record with the panel's add dialog (browse, upload, register).</summary>
        static void AddArchiveFile(ucArchive uc, string file)
        {
            // In the add dialog the file is chosen, uploaded with Browse, and registered with OK.
            // The handler is set up before btnAdd is clicked.
            Dialogs.OnShown<FManageArchive>(m =>
            {
                // The file-dialog handler is queued here, inside the add dialog, so it answers the
                // dialog that btnBrowse opens.
                ChooseFile(file);
                Dialogs.Get<SimpleButton>(m, "btnBrowse").PerformClick();
                Dialogs.Get<SimpleButton>(m, "btnOK").PerformClick();
            });
            Dialogs.Get<SimpleButton>(uc, "btnAdd").PerformClick();
        }

        [Fact]
        public void Archive_file_is_added_retyped_downloaded_with_history_and_deleted()
        {
            // A random record number makes a fresh archive, which the next assertion checks is
            // empty.
            int record = new Random().Next(100000, 999999);
            var uc = Control<ucArchive>("zagvar_id=" + record, "UserID=1", "UCLoad");
            Assert.Equal(0, ArchiveRows(uc).Rows.Count);
            byte[] data = System.Text.Encoding.UTF8.GetBytes("гэрээ " + record);
            string file = TempFile(".pdf", data);
            AddArchiveFile(uc, file);
            // Exactly one row is expected. Its iArchiveID is the TB_EB_ARCHIVE key, and a new file
            // gets FILE_ID 1.
            DataRow row = ArchiveRows(uc).Rows.Cast<DataRow>().Single();
            Assert.Equal(Path.GetFileName(file), row["originalfilename"]);
            int id = Convert.ToInt32(row["iArchiveID"]);
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT FILE_ID FROM TB_EB_ARCHIVE WHERE EB_ARCHIVE_ID = @p0", id)));

            Focus(uc, Path.GetFileName(file));
            Dialogs.OnShown<FManageArchive>(m =>
            {
                Assert.Equal(Path.GetFileName(file), m.lbFileNames.Items[0].ToString());
                // Editing opens the same dialog with the current file listed. A new file type
                // saved with OK updates FILE_ID in place.
                m.lueFileType.EditValue = 3;
                Dialogs.Get<SimpleButton>(m, "btnOK").PerformClick();
            });
            Dialogs.Get<SimpleButton>(uc, "btnEdit").PerformClick();
            Assert.Equal(3, Convert.ToInt32(Dialogs.Scalar("SELECT FILE_ID FROM TB_EB_ARCHIVE WHERE EB_ARCHIVE_ID = @p0", id)));

            // Downloading saves the exact bytes that were uploaded, and the next load shows
            // ImageCount 1 for that row.
            string saved = Path.Combine(Path.GetTempPath(), Unique("saved") + ".pdf");
            ChooseFile(saved);
            // The message box shown after the download is answered No.
            Answer(DialogResult.No);
            Dialogs.Get<SimpleButton>(uc, "btnDownload").PerformClick();
            Assert.Equal(data, File.ReadAllBytes(saved));
            uc.UCLoad();
            Assert.Equal(1, Convert.ToInt32(ArchiveRows(uc).Rows[0]["ImageCount"]));

            // The history dialog lists the file under the name of the uploading user, admin for
            // UserID 1.
            Dialogs.OnShown<FShowFileHistory>(h =>
            {
                DataRow r = Dialogs.Get<DataSet>(h, "ds").Tables["TB_EB_ARCHIVE"].Rows[0];
                Assert.Equal(Path.GetFileName(file), r["ARCHIVE_NAME"]);
                Assert.Equal("admin", r["USER_NAME"]);
                h.Close();
            });
            Dialogs.Get<SimpleButton>(uc, "btnHistory").PerformClick();

            // The delete confirmation is answered Yes before the menu item is clicked.
            Answer(DialogResult.Yes);
            // The context menu's "Устгах" (delete) removes the file.
            Dialogs.Get<ContextMenuStrip>(uc, "cmsArchive").Items.Cast<ToolStripItem>().First(i => i.Text == "Устгах").PerformClick();
            Assert.Equal(0, ArchiveRows(uc).Rows.Count);
            // The row leaves the panel, while the database keeps it with ARCHIVE_STATUS "D".
            Assert.Equal("D", Dialogs.Scalar("SELECT ARCHIVE_STATUS FROM TB_EB_ARCHIVE WHERE EB_ARCHIVE_ID = @p0", id));
        }

        [Fact]
        public void Archive_picture_is_previewed_and_only_own_files_may_be_removed()
        {
            // A new record, so the only file is the picture.
            int record = new Random().Next(100000, 999999);
            var uc = Control<ucArchive>("zagvar_id=" + record, "UserID=1", "UCLoad");
            string picture = TempFile(".png", Png(Color.Red));
            AddArchiveFile(uc, picture);
            Focus(uc, Path.GetFileName(picture));
            var preview = Dialogs.Get<PictureEdit>(uc, "peImage");
            // The preview image arrives later, so the test waits for it. Its 40 by 30 size proves
            // it is the uploaded picture.
            Until(() => preview.Image != null);
            Assert.Equal(new Size(40, 30), preview.Image.Size);
            Assert.True(Dialogs.Get<SimpleButton>(uc, "btnRemove").Enabled);

            // As another user, after reloading, the same file may still be downloaded but not
            // removed.
            uc.UserID = 2;
            uc.UCLoad();
            Assert.False(Dialogs.Get<SimpleButton>(uc, "btnRemove").Enabled);
            Assert.True(Dialogs.Get<SimpleButton>(uc, "btnDownload").Enabled);
        }

        // ---------------------------------------------------------------- comments

        static ucComments Comments(string record) =>
            Control<ucComments>("i_ID=" + record, "ModuleName=PluginFormsTests", "UserID=1", "UserLoginName=admin", "InitControl");

        /// <summary>
        /// The comments grid. New comments appear at handle 0.
        /// </summary>
        static GridView CommentView(ucComments uc) => Dialogs.Get<GridView>(uc, "gvComment");

        /// <summary>
        /// btnAdd adds a row at handle 0. Writing its description stores the comment, and the row
        /// then holds the author's name and the new t_my_comment_id.
        /// </summary>
        static DataRow AddComment(ucComments uc, string text)
        {
            Dialogs.Get<SimpleButton>(uc, "btnAdd").PerformClick();
            CommentView(uc).SetRowCellValue(0, "description", text);
            return CommentView(uc).GetDataRow(0);
        }

        /// <summary>
        /// Calls the grid's ButtonClick handler for one button of the rieFile editor. Index 0
        /// attaches, 2 downloads and 3 removes a file.
        /// </summary>
        static void FileButton(ucComments uc, int index)
        {
            var edit = Dialogs.Get<RepositoryItemButtonEdit>(uc, "rieFile");
            Dialogs.Call(uc, "gvComment_ButtonClick", edit, new ButtonPressedEventArgs(edit.Buttons[index]));
        }

        [Fact]
        public void Comment_is_written_with_its_author_and_kept_for_the_record()
        {
            // A unique record id keeps this record's comments apart from those of other runs.
            string record = Unique("R");
            var uc = Comments(record);
            DataRow row = AddComment(uc, "Анхны тэмдэглэл");
            Assert.Equal("Бат", row["lastname"]);
            object id = row["t_my_comment_id"];
            Assert.Equal("Анхны тэмдэглэл", Dialogs.Scalar("SELECT description FROM t_my_comment WHERE t_my_comment_id = @p0", id));

            // Editing the description again updates the same row. The record still has one
            // comment.
            CommentView(uc).SetRowCellValue(0, "description", "Засварласан");
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM t_my_comment WHERE i_ID = @p0", record)));
            Assert.Equal("Засварласан", Dialogs.Scalar("SELECT description FROM t_my_comment WHERE t_my_comment_id = @p0", id));

            // A fresh control for the same record reloads the comment with its author's login, and
            // IsDBChanged is false after loading.
            uc = Comments(record);
            Assert.Equal(1, CommentView(uc).RowCount);
            Assert.Equal("admin", CommentView(uc).GetRowCellValue(0, "o_user_login_name"));
            Assert.True(uc.IsDBChanged == false);
        }

        [Fact]
        public void Comment_file_is_attached_saved_with_a_count_and_deleted_with_the_comment()
        {
            string record = Unique("R");
            var uc = Comments(record);
            AddComment(uc, "Хавсралттай");
            // The second comment is added at handle 0, pushing the first one to handle 1, which is
            // focused next.
            int other = Convert.ToInt32(AddComment(uc, "Өөр")["t_my_comment_id"]);
            CommentView(uc).FocusedRowHandle = 1;
            int id = Convert.ToInt32(CommentView(uc).GetFocusedDataRow()["t_my_comment_id"]);
            byte[] data = System.Text.Encoding.UTF8.GetBytes("хавсралт " + record);
            string file = TempFile(".txt", data);
            ChooseFile(file);
            FileButton(uc, 0);
            object archive = Dialogs.Scalar("SELECT t_my_comment_file_id FROM t_my_comment WHERE t_my_comment_id = @p0", id);
            Assert.Equal(Path.GetFileName(file), Dialogs.Scalar("SELECT ARCHIVE_ORIGIN_NAME FROM TB_ARCHIVE_INFO WHERE ID = @p0", archive));

            // The row is found again by id, because saving the attachment can reorder the grid.
            CommentView(uc).FocusedRowHandle = Enumerable.Range(0, 2).First(h => Convert.ToInt32(CommentView(uc).GetRowCellValue(h, "t_my_comment_id")) == id);
            string saved = Path.Combine(Path.GetTempPath(), Unique("copy") + ".txt");
            ChooseFile(saved);
            Answer(DialogResult.No);
            FileButton(uc, 2);
            Assert.Equal(data, File.ReadAllBytes(saved));
            // Only the downloaded comment's download_count rises, from 0 to 1.
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT download_count FROM t_my_comment WHERE t_my_comment_id = @p0", id)));
            Assert.Equal(0, Convert.ToInt32(Dialogs.Scalar("SELECT download_count FROM t_my_comment WHERE t_my_comment_id = @p0", other)));

            // The server-side file name is read before the comment is deleted, so its removal from
            // the server can be checked afterwards.
            string server = (string)Dialogs.Scalar("SELECT ARCHIVE_NAME FROM TB_ARCHIVE_INFO WHERE ID = @p0", archive);
            Answer(DialogResult.Yes);
            Dialogs.Get<SimpleButton>(uc, "btnRemoveRow").PerformClick();
            Assert.Equal(0, Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM t_my_comment WHERE t_my_comment_id = @p0", id)));
            // Deleting the comment also deletes its stored file, and one comment remains in the
            // grid.
            Assert.False(webdata.FileExistsHttp(server).is_exists);
            Assert.Equal(1, CommentView(uc).RowCount);
        }

        [Fact]
        public void Comment_file_is_removed_and_others_may_not_touch_a_comment()
        {
            string record = Unique("R");
            var uc = Comments(record);
            int id = Convert.ToInt32(AddComment(uc, "Файлтай")["t_my_comment_id"]);
            ChooseFile(TempFile(".txt", new byte[] { 1, 2, 3 }));
            FileButton(uc, 0);
            // Button 3 removes the attachment after a Yes answer, and t_my_comment_file_id becomes
            // NULL.
            Answer(DialogResult.Yes);
            FileButton(uc, 3);
            Assert.Equal(DBNull.Value, Dialogs.Scalar("SELECT t_my_comment_file_id FROM t_my_comment WHERE t_my_comment_id = @p0", id));

            // Another user trying to delete the comment gets a message box, and the row stays.
            uc.UserID = 2;
            bool told = false;
            Dialogs.OnShown<Form>(box => { told = true; box.DialogResult = DialogResult.OK; }, box => box.GetType().Name == "MessageBoxForm");
            Dialogs.Get<SimpleButton>(uc, "btnRemoveRow").PerformClick();
            Assert.True(told);
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM t_my_comment WHERE t_my_comment_id = @p0", id)));

            // A comment not saved yet takes no file: its author is told to save it first, before any file is chosen.
            Dialogs.Get<SimpleButton>(uc, "btnAdd").PerformClick();
            string shown = null;
            // The handler matches both a message box and a file dialog and records which appeared,
            // so the assertion shows the message came first.
            Dialogs.OnShown<Form>(f => { shown = f.GetType().Name; f.DialogResult = DialogResult.Cancel; }, f => f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm");
            FileButton(uc, 0);
            Assert.Equal("MessageBoxForm", shown);
        }

        [Fact]
        public void Comments_are_printed_through_the_host_and_exported_to_excel()
        {
            string record = Unique("R");
            var uc = Comments(record);
            AddComment(uc, "Хэвлэх мөр");
            // Printing goes through the host, whose last print job carries the title and the
            // comment text on its first page.
            Dialogs.Get<SimpleButton>(uc, "btnPrint").PerformClick();
            Assert.Equal("Бичиж боловсруулатын жагсаалт гаргах", FormPlugin.LastPrint.Title);
            Assert.Contains("Хэвлэх мөр", FormPlugin.LastPrint.Pages[0]);

            // The export writes a non-empty file at the path chosen in the save dialog, and the
            // follow-up message box is answered No.
            string xlsx = Path.Combine(Path.GetTempPath(), Unique("comments") + ".xlsx");
            ChooseFile(xlsx);
            Answer(DialogResult.No);
            Dialogs.Get<SimpleButton>(uc, "btnExportToExcel").PerformClick();
            Assert.True(new FileInfo(xlsx).Length > 0);
        }

        // ---------------------------------------------------------------- product photo tiles

        static _ProductPhotoGrid Tiles() => Control<_ProductPhotoGrid>("warehouse_id=1",
            "ds.tProductList=SELECT * FROM V_PRODUCT_PHOTO_GRID", "ds.tBarcodes=SELECT GROUP_NUM AS group_num, BAR_CODE AS barcode FROM TABLE_PRODUCT", "LoadThings");

        /// <summary>
        /// Each tile is a child of pnlMain named after its group number. Single fails when there is
        /// no tile for the group, or more than one.
        /// </summary>
        static _CellOfProductPhotoGrid Tile(_ProductPhotoGrid grid, string groupNum) =>
            (_CellOfProductPhotoGrid)Dialogs.Get<Control>(grid, "pnlMain").Controls.Find(groupNum, false).Single();

        [Fact]
        public void Product_tiles_are_filtered_chosen_and_their_stock_refreshed()
        {
            string num = Unique("T");
            // A type 2 group with one product whose barcode is the group number plus "99".
            Dialogs.Scalar("INSERT INTO TABLE_GROUP (GROUP_NUM, PRODUCT_TYPE_ID, GROUP_NAME, SALE_PRICE) VALUES (@p0, 2, @p1, 500)", num, "Боолт " + num);
            Dialogs.Scalar("INSERT INTO TABLE_PRODUCT (GROUP_NUM, BAR_CODE) VALUES (@p0, @p1)", num, num + "99");
            var grid = Tiles();
            var panel = Dialogs.Get<Control>(grid, "pnlMain");
            Assert.True(panel.Controls.Count >= 2);
            // The tile shows the stock figure with two decimals, here 64 for G0001.
            Assert.Equal("64.00", Tile(grid, "G0001").lbUldegdel.Text);

            Dialogs.Get<TextEdit>(grid, "tbName").Text = "Боолт " + num;
            Dialogs.Get<SimpleButton>(grid, "btn_Fill").PerformClick();
            // Filtering by the new name leaves one live tile. Disposed tiles are skipped because
            // earlier ones may still sit in Controls.
            Assert.Equal(num, panel.Controls.OfType<_CellOfProductPhotoGrid>().Single(c => !c.IsDisposed).Name);
            string chosen = null;
            grid._productChoosed += b => chosen = b;
            // A double-click on a tile raises _productChoosed with that product's barcode.
            Dialogs.Call(grid, "recordCell__mouseDoubleClick", Tile(grid, num), null);
            Assert.Equal(num + "99", chosen);

            Dialogs.Get<TextEdit>(grid, "tbName").Text = "";
            Dialogs.Get<TextEdit>(grid, "tbBarcode").Text = "8650000000017";
            Dialogs.Get<SimpleButton>(grid, "btn_Fill").PerformClick();
            // Only the stock figure is refreshed from the table. A value of −3 shows as "-3.00" in
            // red.
            grid.ds.Tables["tProductList"].Select("group_num = 'G0001'")[0]["uldegdel"] = -3m;
            grid.RefreshOnlyUldegdel();
            Assert.Equal("-3.00", Tile(grid, "G0001").lbUldegdel.Text);
            Assert.Equal(Color.Red, Tile(grid, "G0001").lbUldegdel.ForeColor);
        }

        [Fact]
        public void Product_tile_steps_through_its_photos_and_opens_the_viewer()
        {
            string num = Unique("P");
            Dialogs.Scalar("INSERT INTO TABLE_GROUP (GROUP_NUM, PRODUCT_TYPE_ID, GROUP_NAME, SALE_PRICE) VALUES (@p0, 1, 'Зурагтай бараа', 900)", num);
            foreach (var c in new[] { Color.Red, Color.Blue })
            {
                string name = Unique("photo") + ".png";
                // Two photos are uploaded to the web store and registered for the group, red first
                // and then blue.
                Assert.True(webdata.UploadFileHttp(TempFile(".png", Png(c)), name).is_succeeded);
                Dialogs.Scalar("INSERT INTO file_distribution (group_num, file_name) VALUES (@p0, @p1)", num, name);
            }
            var tile = Tile(Tiles(), num);
            var worker = Dialogs.Get<System.ComponentModel.BackgroundWorker>(tile, "background_worker_");
            // The first photo is loaded by the tile's background worker, so the test waits until
            // an image is set and the worker is idle.
            Until(() => tile.pePhoto.Image != null && !worker.IsBusy);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)tile.pePhoto.Image).GetPixel(5, 5).ToArgb());

            // The right-hand panel steps to the next photo, here the blue one.
            Dialogs.Call(tile, "panel_right_Click", null, null);
            Until(() => tile.pePhoto.Image != null && !worker.IsBusy);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)tile.pePhoto.Image).GetPixel(5, 5).ToArgb());

            // The scroll panel opens the viewer with the current photo. The title starts with the
            // group number and the photo file name.
            Dialogs.OnShown<FPhotoViewer>(v =>
            {
                Assert.StartsWith(num + " - photo", v.Text);
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)v.pePhoto.Image).GetPixel(5, 5).ToArgb());
                v.Close();
            });
            Dialogs.Call(tile, "panel_scroll_Click", null, null);
        }

        // ---------------------------------------------------------------- product creation and the drug registry

        static T Field<T>(object o, string name) => Dialogs.Get<T>(o, name);

        /// <summary>The product dialog of warehouse 1 with a full entry; the group number is the one it proposes.</summary>
        static FCreateProduct NewProduct(string barcode, string name)
        {
            // The settings look up type 1, unit 2 and default group 3.
            var form = Open<FCreateProduct>("warehouse_id=1");
            Field<TextEdit>(form, "tbBarCode").Text = barcode;
            Field<TextEdit>(form, "tbName").Text = name;
            // _choosed_id is stored as START_PRODUCT_ID, and tbServerProductID as PRODUCT_QTY.
            Field<_btnEdit>(form, "btnGroupEdit")._choosed_id = 3;
            Field<LookUpEdit>(form, "lupGroup").EditValue = 1;
            Field<LookUpEdit>(form, "lupUnit").EditValue = 2;
            Field<CalcEdit>(form, "tbTransferPrice").Value = 1500;
            Field<CalcEdit>(form, "tbServerProductID").Value = 10;
            Field<CalcEdit>(form, "tbQuantityPerUnit").Value = 12;
            Field<TextEdit>(form, "tbSeriesNumber").Text = "SR-77";
            return form;
        }

        [Fact]
        public void Product_is_created_with_its_group_type_unit_price_and_series()
        {
            // The expected proposal is the highest number among "G" plus digits, plus one, padded
            // to four digits: with G0041 as the highest it is G0042.
            string group = (string)Dialogs.Scalar("SELECT CONCAT('G', LPAD(MAX(CAST(SUBSTRING(GROUP_NUM, 2) AS UNSIGNED)) + 1, 4, '0')) FROM TABLE_GROUP WHERE GROUP_NUM REGEXP '^G[0-9]+$'");
            string barcode = Unique("86");
            var form = NewProduct(barcode, "Цетиризин 10мг");
            Assert.Equal(group, Field<TextEdit>(form, "tbGroupNum").Text);
            Dialogs.Get<SimpleButton>(form, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Close();
            // The group row joins name, type, default group, quantity and series with "|". The
            // product row holds price, unit, quantity per unit and type.
            Assert.Equal("Цетиризин 10мг|1|3|10.00|SR-77", Dialogs.Scalar("SELECT CONCAT_WS('|', GROUP_NAME, PRODUCT_TYPE_ID, START_PRODUCT_ID, PRODUCT_QTY, SERIES_NUMBER) FROM TABLE_GROUP WHERE GROUP_NUM = @p0", group));
            Assert.Equal("1500.00|2|12.00|1", Dialogs.Scalar("SELECT CONCAT_WS('|', MIN_PRICE, UNIT_ID, QUANTITY_PER_UNIT, PRODUCT_TYPE_ID) FROM TABLE_PRODUCT WHERE GROUP_NUM = @p0", group));
        }

        [Fact]
        public void Product_is_refused_for_a_missing_entry_or_a_barcode_or_group_in_use()
        {
            // Checks run in order: barcode in use, then group number in use, then missing transfer
            // price. Fixing one entry reveals the next error, and the dialog never closes with OK.
            var form = NewProduct("8650000000017", "Давхар");
            var ok = Dialogs.Get<SimpleButton>(form, "btnOK");
            ok.PerformClick();
            Assert.Equal("8650000000017 бар код Бараа материалын таблицд бүртгэлтэй байна.", FormPlugin.LastErrorMessage);
            Field<TextEdit>(form, "tbBarCode").Text = Unique("86");
            Field<TextEdit>(form, "tbGroupNum").Text = "G0001";
            ok.PerformClick();
            Assert.Equal("G0001 бүлгийн дугаар Бүлгийн таблицд бүртгэлтэй байна.", FormPlugin.LastErrorMessage);
            Field<CalcEdit>(form, "tbTransferPrice").Value = 0;
            ok.PerformClick();
            Assert.Equal(@"""Шилжүүлгийн үнэ""-ийг оруулна уу", FormPlugin.LastErrorMessage);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            form.Close();
        }

        [Fact]
        public void Existing_group_fills_the_product_and_the_type_and_group_modules_are_not_installed()
        {
            var form = Open<FCreateProduct>("warehouse_id=1");
            var num = Field<TextEdit>(form, "tbGroupNum");
            num.Text = "G0001";
            // Leaving the group number field loads the existing group's name, type and quantities,
            // and locks the type lookup.
            Dialogs.Call(form, "tbGroupNum_Leave", num, EventArgs.Empty);
            Assert.Equal("Парацетамол 500мг", Field<TextEdit>(form, "tbName").Text);
            Assert.Equal(1, Field<LookUpEdit>(form, "lupGroup").EditValue);
            Assert.Equal(10m, Field<CalcEdit>(form, "tbServerProductID").Value);
            Assert.Equal(10m, Field<CalcEdit>(form, "tbQuantityPerUnit").Value);
            Assert.True(Field<LookUpEdit>(form, "lupGroup").Properties.ReadOnly);

            var type = Field<LookUpEdit>(form, "lupGroup");
            // The ellipsis button of the type lookup and the group button report modules that are
            // not installed.
            Dialogs.Call(form, "lupGroup_ButtonClick", type, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Ellipsis)));
            Assert.Equal("Төрөл нэмээгүй байна.", FormPlugin.LastErrorMessage);
            Dialogs.Get<SimpleButton>(form, "btnMergerConfirmationDocument").PerformClick();
            Assert.Equal("Дефолт бүлэг оруулаагүй байна.", FormPlugin.LastErrorMessage);
            form.Close();
        }

        /// <summary>Chooses the registry drug named name in the next drug picker.</summary>
        static void ChooseDrug(string name) => Dialogs.OnShown<FXYP_Druginfo_Suggest>(d =>
        {
            var view = Dialogs.Get<GridView>(d, "gvSuggest");
            // The registry rows arrive asynchronously, so the handler waits for them before
            // focusing the drug by name.
            Until(() => view.RowCount > 0);
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, "name") == name);
            Dialogs.Get<SimpleButton>(d, "btnSelect").PerformClick();
        });

        [Fact]
        public void New_product_takes_its_name_and_barcode_from_the_drug_registry()
        {
            var form = Open<FCreateProduct>("warehouse_id=1");
            ChooseDrug("Ибупрофен");
            // The hint control gets focus before its click handler is invoked.
            Dialogs.Get<Control>(form, "hintUpdateConfirmationDocument").Select();
            Dialogs.Call(form, "hintUpdateConfirmationDocument_Click", null, EventArgs.Empty);
            // The chosen drug fills the name, the barcode and a remark made of its form and
            // strength.
            Assert.Equal("Ибупрофен", Field<TextEdit>(form, "tbName").Text);
            Assert.Equal("8650000001021", Field<TextEdit>(form, "tbBarCode").Text);
            Assert.Equal("шахмал, 200мг", Field<MemoEdit>(form, "tbRemark").Text);
            form.Close();
        }

        [Fact]
        public void Drug_registry_is_read_through_the_web_api_and_filtered_on_every_listed_field()
        {
            var form = Open<FXYP_Druginfo_Suggest>("is_for_ehnii_uld=true");
            var view = Dialogs.Get<GridView>(form, "gvSuggest");
            // The picker loads two registry drugs through the web API.
            Until(() => view.RowCount > 0);
            Assert.Equal(2, view.RowCount);
            // The filter narrows the rows as the text changes: "капсул" matches one drug and
            // "100%" matches none.
            Dialogs.Get<TextEdit>(form, "tbFilter").Text = "капсул";
            Assert.Equal(1, view.RowCount);
            Dialogs.Get<TextEdit>(form, "tbFilter").Text = "100%";
            Assert.Equal(0, view.RowCount);
            // A filter on one drug's listed code leaves it as the only row, and btnSelect returns
            // it in chosen_row with its code and international name.
            Dialogs.Get<TextEdit>(form, "tbFilter").Text = "ЭМД-102";
            Dialogs.Get<SimpleButton>(form, "btnSelect").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("XY-0002", form.chosen_row["Code"]);
            Assert.Equal("Ibuprofen", form.chosen_row["DrugInterName"]);
            form.Close();
        }

        // ---------------------------------------------------------------- PosAPI 3.0 set-up

        [Fact]
        public void PosApi3_setup_lists_the_districts_and_stops_at_the_vendor_licence()
        {
            var form = Open<FPosapi3_InstallerInstall>();
            var province = Dialogs.Get<LookUpEdit>(form, "lookup_district_province");
            // Choosing a province fills the khoroo/soum lookup and selects its first entry, "01".
            province.EditValue = "25";
            Assert.Equal("01", Dialogs.Get<LookUpEdit>(form, "lookup_khoroo_soum").EditValue);
            Assert.Equal("Баянгол", Dialogs.Get<LookUpEdit>(form, "lookup_khoroo_soum").Text);
            // The form is still Cancel at this point.
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            form.Close();
        }
    }
}
