/*
 * Drives the loan-product form and the compilation form of the 005_comsettings plugin through
 * their buttons, then checks the rows written to work_fplendproduct, lend_man_hangan and
 * TB_ARCHIVE_INFO. A file picker and message boxes appear during a button click, so each test arms
 * its answers before the click that opens them. The newest upload is found by the highest
 * TB_ARCHIVE_INFO id, so a test calls LastArchive right after its own upload. Names get a random
 * suffix, so look-ups by name find only the row this test made.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using com_settings;
using DevExpress.XtraEditors;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so these tests never overlap
    /// with the other "host" classes that use the same database and static settings.
    /// </summary>
    [Collection("host")]
    public class ComSettingsTests
    {
        static string Pdf()
        {
            // The file's own path is written into it, so no two test files have the same content.
            string f = Path.Combine(Path.GetTempPath(), "lend-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(f, "%PDF-1.4 " + f);
            return f;
        }

        /// <summary>
        /// The suffix is six hex digits of a new Guid, for example "상품대출 3fa9c1".
        /// </summary>
        static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>Answers the next message box, keeping its text.</summary>
        internal static void Answer(DialogResult answer, Action<string> text = null, Action then = null) =>
            Dialogs.OnShown<Form>(box =>
            {
                // The box's text is read from its non-public field msgbox_text by reflection and
                // passed to the callback before the box is answered.
                text?.Invoke((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                // Setting DialogResult on a form shown with ShowDialog closes it with that result.
                box.DialogResult = answer;
                // Runs after the answer is set; test 293 uses it to arm the answer for the second
                // box that follows the first.
                then?.Invoke();
            }, box => box.GetType().Name == "MessageBoxForm" && box.DialogResult == DialogResult.None);

        /// <summary>Clicks a file button of a dialog: the file picker is cancelled (the dialog keeps the path already in its
        /// file box), the archive transfer runs, and the message box that follows is answered.</summary>
        static string Transfer(Form dialog, string button, DialogResult answer = DialogResult.OK)
        {
            string shown = null;
            // The message-box answer is armed only after the picker appears, so it catches the box
            // raised by the transfer and not an earlier one.
            Dialogs.OnShown<Form>(picker => { picker.DialogResult = DialogResult.Cancel; Answer(answer, t => shown = t); },
                f => f.GetType().Name == "DialogForm");
            Dialogs.Get<SimpleButton>(dialog, button).PerformClick();
            // Stays null if no message box appeared after the picker.
            return shown;
        }

        /// <summary>
        /// Assumes the newest archive entry has the highest id.
        /// </summary>
        static int LastArchive() => Convert.ToInt32(Dialogs.Scalar("SELECT MAX(ID) FROM TB_ARCHIVE_INFO"));

        static FLend_ManageProduct Product(params string[] fields)
        {
            // Each string is a name=value field handed to the new form, such as
            // archive_folder=lend or product_id=5 when editing.
            var f = Ui.Create<FLend_ManageProduct>("005_comsettings", fields);
            Ui.Show(f);
            return f;
        }

        static void Fill(FLend_ManageProduct f, string name, decimal rate)
        {
            Dialogs.Get<TextEdit>(f, "teFullName").Text = "12개월";
            Dialogs.Get<TextEdit>(f, "teProduct_name").Text = name;
            Dialogs.Get<CalcEdit>(f, "ceLoan_interest_rate").Value = rate;
            Dialogs.Get<CalcEdit>(f, "ceCost_of_paper").Value = 5000;
            Dialogs.Get<CalcEdit>(f, "ceDelegation_wage").Value = 30000;
            Dialogs.Get<CalcEdit>(f, "cePay_tax").Value = 20000;
            Dialogs.Get<MemoEdit>(f, "meFile_archive_Memo").Text = "월 상환";
        }

        /// <summary>A new product saved after its contract went to the archive; returns its id.</summary>
        static int NewProduct(string name)
        {
            var f = Product("archive_folder=lend");
            Fill(f, name, 12);
            Dialogs.Get<TextEdit>(f, "teFileLink").Text = Pdf();
            // The upload must succeed before confirming; test 276 shows that confirming with a
            // path that was never uploaded is refused.
            Assert.Equal("저장소에 파일을 업로드하였습니다.", Transfer(f, "btnOpenFile"));
            Dialogs.Get<SimpleButton>(f, "btn_Confirm").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            f.Close();
            // The look-up by name works because Unique makes each product name distinct.
            return Convert.ToInt32(Dialogs.Scalar("SELECT product_id FROM work_fplendproduct WHERE product_name = @p0", name));
        }

        [Fact]
        public void Loan_product_is_added_with_its_contract_and_edited()
        {
            string name = Unique("상품대출");
            int id = NewProduct(name);
            string file = (string)Dialogs.Scalar("SELECT ARCHIVE_NAME FROM TB_ARCHIVE_INFO WHERE ID = @p0", LastArchive());
            // teFullName is stored as limit_year, and file_link is the download URL, the archive
            // folder, a fixed brace-wrapped id and the archive name joined without separators.
            Assert.Equal("5012345|12개월|12|5000|30000|20000|" + file + "|" + FormPlugin.DefaultSettings.FileArchive_DownloadURL +
                FormPlugin.DefaultSettings.FileArchive_Folder + "{230F694E-A8A9-4B85-85A1-B07218E3B9E4}" + file, Dialogs.Scalar(
                "SELECT CONCAT_WS('|', com_regno, limit_year, loan_interest_rate, cost_of_paper, delegation_wage, pay_tax, file_name, file_link) FROM work_fplendproduct WHERE product_id = @p0", id));

            // Opening with product_id loads the stored row into the form instead of starting a
            // blank one.
            var edit = Product("archive_folder=lend", "product_id=" + id);
            Assert.Equal(name, Dialogs.Get<TextEdit>(edit, "teProduct_name").Text);
            Assert.Equal(12m, Dialogs.Get<CalcEdit>(edit, "ceLoan_interest_rate").Value);
            Dialogs.Get<CalcEdit>(edit, "ceLoan_interest_rate").Value = 9;
            Dialogs.Get<SimpleButton>(edit, "btn_Confirm").PerformClick();
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            Assert.Equal(9.0, Convert.ToDouble(Dialogs.Scalar("SELECT loan_interest_rate FROM work_fplendproduct WHERE product_id = @p0", id)));
            // No new upload happened during the edit, so the stored file name must stay the same.
            Assert.Equal(file, Dialogs.Scalar("SELECT file_name FROM work_fplendproduct WHERE product_id = @p0", id));
            edit.Close();
        }

        [Fact]
        public void Product_needs_every_field_and_an_uploaded_file()
        {
            var f = Product("archive_folder=lend");
            Dialogs.Get<SimpleButton>(f, "btn_Confirm").PerformClick();
            // A blank form reports each missing field on its own line of LastErrorMessage; eight
            // non-empty lines are expected.
            Assert.Equal(8, FormPlugin.LastErrorMessage.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Fill(f, Unique("상품대출"), 12);
            Dialogs.Get<TextEdit>(f, "teFileLink").Text = Pdf();
            string text = null;
            // The path is typed but never sent to the archive, so confirm shows a message box
            // instead of saving.
            Answer(DialogResult.OK, t => text = t);
            Dialogs.Get<SimpleButton>(f, "btn_Confirm").PerformClick();
            Assert.Equal("-1파일을 선택해주세요", text);
            // The form must not close with OK, so nothing is saved.
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            f.Close();
        }

        [Fact]
        public void Removing_a_contract_clears_its_own_product_only()
        {
            int other = NewProduct(Unique("상품대출"));
            string name = Unique("상품대출");
            int id = NewProduct(name);
            // Both products are pointed at the same archive id, so the test can tell whether
            // removing one contract also clears the other.
            Dialogs.Scalar("UPDATE work_fplendproduct SET file_archive_id = 1 WHERE product_id IN (@p0, @p1)", other, id);
            var f = Product("archive_folder=lend", "product_id=" + id);
            string file = (string)Dialogs.Scalar("SELECT file_name FROM work_fplendproduct WHERE product_id = @p0", id);
            string shown = null;
            // The first box, which asks whether to remove, gets Yes; that answer then arms OK for
            // the box reporting the removal, whose text is kept.
            Answer(DialogResult.Yes, then: () => Answer(DialogResult.OK, t => shown = t));
            Dialogs.Get<SimpleButton>(f, "btnUploadFile").PerformClick();
            Assert.Equal("파일이 서버에서 삭제되었습니다.", shown);
            // IFNULL turns null columns into empty strings, so "||" means link, name and archive
            // id are all empty.
            Assert.Equal("||", Dialogs.Scalar("SELECT CONCAT_WS('|', IFNULL(file_link, ''), IFNULL(file_name, ''), IFNULL(file_archive_id, '')) FROM work_fplendproduct WHERE product_id = @p0", id));
            Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT file_archive_id FROM work_fplendproduct WHERE product_id = @p0", other)));
            // The removed file must also be gone from the file server, not only from the product
            // row.
            Assert.False(FOnlineFileStaffs.webdata.FileExistsHttp(file).is_exists);
            f.Close();
        }

        static FLend_ManageEmHangan Hangan(params string[] fields)
        {
            var f = Ui.Create<FLend_ManageEmHangan>("005_comsettings", fields);
            Ui.Show(f);
            return f;
        }

        /// <summary>A new compilation saved with its uploaded PDF; returns its id.</summary>
        static int NewHangan(string name)
        {
            var f = Hangan("archive_folder=lend");
            Dialogs.Get<TextEdit>(f, "txtManHangan").Text = name;
            Dialogs.Get<TextEdit>(f, "txtFile").Text = Pdf();
            // On the compilation form btnAdd both uploads the file and saves, and it closes the
            // form with OK.
            Assert.Equal("Амжилттай хадгаллаа.", Transfer(f, "btnAdd"));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            f.Close();
            // The look-up by name works because Unique makes each compilation name distinct.
            return Convert.ToInt32(Dialogs.Scalar("SELECT id FROM lend_man_hangan WHERE man_hangan = @p0", name));
        }

        [Fact]
        public void Compilation_is_added_with_its_pdf_and_edited()
        {
            string name = Unique("Зээл");
            int id = NewHangan(name);
            int archive = LastArchive();
            string file = (string)Dialogs.Scalar("SELECT ARCHIVE_NAME FROM TB_ARCHIVE_INFO WHERE ID = @p0", archive);
            // v_url is the download URL and archive folder followed by "#" and the archive name,
            // and archive_id is the upload just made.
            Assert.Equal("5012345|" + file + "|" + FormPlugin.DefaultSettings.FileArchive_DownloadURL + FormPlugin.DefaultSettings.FileArchive_Folder + "#" + file + "|" + archive,
                Dialogs.Scalar("SELECT CONCAT_WS('|', com_regno, file_name, v_url, archive_id) FROM lend_man_hangan WHERE id = @p0", id));

            // i_ID names the compilation to load for editing.
            var edit = Hangan("archive_folder=lend", "i_ID=" + id);
            Assert.Equal(file, Dialogs.Get<TextEdit>(edit, "txtFile").Text);
            Dialogs.Get<TextEdit>(edit, "txtManHangan").Text = name + " 2";
            Dialogs.Get<SimpleButton>(edit, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            // Only the name changes on edit; archive_id must stay that of the first upload.
            Assert.Equal(name + " 2|" + archive, Dialogs.Scalar("SELECT CONCAT_WS('|', man_hangan, archive_id) FROM lend_man_hangan WHERE id = @p0", id));
            edit.Close();
        }

        [Fact]
        public void New_pdf_of_a_compilation_leaves_the_others_their_files()
        {
            int other = NewHangan(Unique("Зээл"));
            int otherArchive = LastArchive();
            string name = Unique("Зээл");
            int id = NewHangan(name);
            var edit = Hangan("archive_folder=lend", "i_ID=" + id);
            // A fresh file, so the edit makes a new archive entry rather than reusing the old one.
            Dialogs.Get<TextEdit>(edit, "txtFile").Text = Pdf();
            Assert.Equal("Амжилттай хадгаллаа.", Transfer(edit, "btnAdd"));
            Assert.Equal(LastArchive(), Convert.ToInt32(Dialogs.Scalar("SELECT archive_id FROM lend_man_hangan WHERE id = @p0", id)));
            // The other compilation must keep the archive it was saved with.
            Assert.Equal(otherArchive, Convert.ToInt32(Dialogs.Scalar("SELECT archive_id FROM lend_man_hangan WHERE id = @p0", other)));
            edit.Close();
        }
    }
}
