/*
 * Drives the 001_JournalZenrito plug-in, its journal PMain and its card FManage, against the
 * database on the host fixture's connection. Helpers seed arrival documents with unique numbers
 * and open the journal for warehouse 1 as the host start does. Handlers for windows that a button
 * click will open are registered through Dialogs.OnShown before that click, so search, card and
 * message windows are answered without a user. Assertions read controls and the journal's DataSet
 * by name and check the database with Dialogs.Scalar.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Journal_Zenrito;
using PluginInterface;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class JournalZenritoTests
    {
        /// <summary>
        /// The first six hex digits of a new Guid keep document numbers apart from rows left in the
        /// database by earlier runs.
        /// </summary>
        static string Unique(string s) => s + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>An arrival document of warehouse 1, three days old, with container lines (name, accepted).</summary>
        static int Arrival(string docNum, bool shipped, params string[] lines)
        {
            // The insert and LAST_INSERT_ID run as one batch on one connection, so the returned id
            // is that of this header. Each line gets count 1.
            int id = Convert.ToInt32(Dialogs.Scalar("INSERT INTO T_W_J_ARRIVE (doc_num, doc_date, warehouse_id, is_ship) VALUES (@p0, NOW() - INTERVAL 3 DAY, 1, @p1); SELECT LAST_INSERT_ID()", docNum, shipped));
            foreach (string l in lines) Dialogs.Scalar("INSERT INTO T_W_J_ARRIVE_LINE (arrive_id, count_field, cnt1) VALUES (@p0, @p1, 1)", id, l);
            return id;
        }

        static PMain Journal()
        {
            FormPlugin.DefaultSettings.active_warehouse_id = 1;
            // The folder name selects the plug-in as the host start does. Showing the form runs
            // its Load, so the journal is filled on return.
            var form = Ui.Create<PMain>("001_JournalZenrito");
            Ui.Show(form);
            return form;
        }

        static DataTable Rows(PMain form) => Dialogs.Get<DataSet>(form, "DataSet_Main").Tables["T_W_J_ARRIVE"];

        static void Focus(PMain form, int id)
        {
            var view = Dialogs.Get<BandedGridView>(form, "gv_Main");
            // First throws when the id is not among the shown rows, which fails the test rather
            // than focusing a wrong row.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => Convert.ToInt32(view.GetRowCellValue(h, "id")) == id);
        }

        [Fact]
        public void Journal_lists_documents_by_status_and_counts_documents()
        {
            string num = Unique("J");
            int shipped = Arrival(num, true, "Хайрцаг", "Шил");
            int open = Arrival(num, false);
            var form = Journal();
            var view = Dialogs.Get<BandedGridView>(form, "gv_Main");
            // The shipped document has two lines and the open one none, so three rows show for the
            // number: one per line plus one for the document without lines.
            Assert.Equal(3, Rows(form).Select("doc_num = '" + num + "'").Length);
            // The type_shp footer counts documents, so it must equal the number of distinct ids in
            // the whole table, not the number of rows.
            Assert.Equal(Rows(form).Rows.Cast<DataRow>().Select(r => r["id"]).Distinct().Count(), Convert.ToInt32(view.Columns["type_shp"].SummaryItem.SummaryValue));

            // Status 1 followed by a refresh keeps only shipped documents, so only the shipped
            // document's two line rows remain.
            Dialogs.Get<LookUpEdit>(form, "rle_Status").EditValue = "1";
            Dialogs.Call(form, "Refresh_Click", null, null);
            Assert.Equal(new[] { shipped, shipped }, Rows(form).Select("doc_num = '" + num + "'").Select(r => Convert.ToInt32(r["id"])));
            form.Close();
        }

        /// <summary>Picks the card in the host's search when it opens; another window (a refusal) is closed.</summary>
        static void PickCard(string fullId) => Dialogs.OnShown<Form>(f =>
        {
            if (!(f is SheBao_Search)) { f.Close(); return; }
            var grid = Dialogs.Get<DataGridView>(f, "grid");
            // The row whose first cell equals the card id becomes current before Choose, so that
            // card is the one picked.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => fullId.Equals(r.Cells[0].Value)).Cells[0];
            Dialogs.Call(f, "Choose");
        }, f => f is SheBao_Search || f.GetType().Name == "MessageBoxForm");

        /// <summary>Sets the city on the next card of the journal and confirms it; a refused card is closed.</summary>
        static void SaveCard(string city, Action<FManage> before = null) => Dialogs.OnShown<FManage>(card =>
        {
            // The before action runs first, so a caller can open other windows from the card
            // before the city is set and the card is confirmed.
            before?.Invoke(card);
            Dialogs.Get<ComboBoxEdit>(card, "cboCity").Text = city;
            Dialogs.Get<SimpleButton>(card, "btnOK").PerformClick();
            // A card that did not end with OK was refused. Closing it lets the journal's click
            // return.
            if (card.DialogResult != DialogResult.OK) card.Close();
        }, card => Dialogs.Get<Panel>(card, "pnlMessage") == null);

        [Fact]
        public void New_document_takes_the_found_card_and_is_edited_from_the_journal()
        {
            string fullId = Unique("SB"), regNo = null;
            Dialogs.Scalar("INSERT INTO SheBao (full_id, SB_RegNo) VALUES (@p0, @p1)", fullId, "R" + fullId);
            var form = Journal();
            // The card's own action registers the search pick, then its registry button opens the
            // search. The chosen card fills txtSB_From with that card's SB_RegNo.
            SaveCard("Улаанбаатар", card =>
            {
                PickCard(fullId);
                Dialogs.Get<SimpleButton>(card, "btnCrtRegNo").PerformClick();
                regNo = Dialogs.Get<TextEdit>(card, "txtSB_From").Text;
            });
            // Insert opens the card, and the handlers registered above run inside this click.
            Dialogs.Get<SimpleButton>(form, "sb_Ins").PerformClick();
            Assert.Equal("R" + fullId, regNo);
            Assert.Equal(fullId, Dialogs.Get<BandedGridView>(form, "gv_Main").GetFocusedDataRow()["full_id"]);
            // After the insert, the journal focuses the new document and marks itself changed.
            Assert.True(form.IsDBChanged);

            // Edit opens the card for the focused document, so the new city must reach the saved
            // row.
            SaveCard("Дархан");
            Dialogs.Get<SimpleButton>(form, "sb_Edit").PerformClick();
            Assert.Equal("Дархан", Dialogs.Scalar("SELECT City FROM T_W_J_ARRIVE WHERE full_id = @p0", fullId));
            form.Close();
        }

        [Fact]
        public void Only_a_shipped_document_can_be_deleted()
        {
            string num = Unique("D");
            int shipped = Arrival(num, true), open = Arrival(num, false);
            var form = Journal();
            // The delete button follows the focused row: it is disabled for an open document and
            // enabled for a shipped one.
            Focus(form, open);
            Assert.False(Dialogs.Get<SimpleButton>(form, "sb_Del").Enabled);
            Focus(form, shipped);
            Assert.True(Dialogs.Get<SimpleButton>(form, "sb_Del").Enabled);

            // The confirmation box is answered Yes so the delete goes ahead. Both the database row
            // and the journal's table row must then be gone.
            Dialogs.OnShown<Form>(box => box.DialogResult = DialogResult.Yes, box => box.GetType().Name == "MessageBoxForm");
            Dialogs.Get<SimpleButton>(form, "sb_Del").PerformClick();
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM T_W_J_ARRIVE WHERE id = @p0", shipped)));
            Assert.Empty(Rows(form).Select("id = " + shipped));
            form.Close();
        }

        [Fact]
        public void Escape_in_the_journal_grid_closes_the_journal()
        {
            PMain form = Journal();
            // HandleKeyDown is called directly with Escape, as the grid would call it on a key
            // press. The journal answers by setting DialogResult to Cancel.
            Dialogs.Call(Dialogs.Get<BandedGridView>(form, "gv_Main"), "HandleKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            form.Close();
        }

        [Fact]
        public void Journal_grid_is_exported_to_excel()
        {
            var form = Journal();
            Dialogs.Get<SimpleButton>(form, "sb_Excel").PerformClick();
            // The export file name carries this text, and the file must not be empty.
            Assert.Contains("Shipment_of_returnable_containers_Packages", FormPlugin.LastExcelFile);
            Assert.True(new FileInfo(FormPlugin.LastExcelFile).Length > 0);
            form.Close();
        }

        [Fact]
        public void Report_lists_the_documents_of_the_dates()
        {
            string num = Unique("R");
            Arrival(num, false, "Уут");
            var form = Journal();
            // The report must include the seeded document number and its line name.
            Dialogs.Get<SimpleButton>(form, "sb_Report").PerformClick();
            Assert.IsType<repList>(FormPlugin.LastReport);
            Assert.Contains(num, FormPlugin.LastReport.PrintedTexts);
            Assert.Contains("Уут", FormPlugin.LastReport.PrintedTexts);
            form.Close();
        }

        static FManage Card(params string[] fields)
        {
            // Fields are passed as strings to Ui.Create, which sets the card's public fields
            // before it is shown.
            var card = Ui.Create<FManage>("001_JournalZenrito", fields);
            Ui.Show(card);
            return card;
        }

        [Fact]
        public void Card_proposes_the_next_record_no_and_saves()
        {
            FormPlugin.DefaultSettings.active_warehouse_id = 1;
            // Document number 41 gives warehouse 1 a numeric number, so the card proposes MAX + 1;
            // for example 42 when 41 is the largest.
            Arrival("41", false);
            long max = Convert.ToInt64(Dialogs.Scalar("SELECT MAX(CAST(doc_num AS SIGNED)) FROM T_W_J_ARRIVE WHERE warehouse_id = 1"));
            string fullId = Unique("SB");
            var card = Card("full_id=" + fullId);
            var recordNo = Dialogs.Get<TextEdit>(card, "txtMRecordNo");
            Assert.Equal((max + 1).ToString(), recordNo.Text);
            Assert.Equal("门诊", Dialogs.Get<ComboBoxEdit>(card, "cboSB_UnitName").Text);
            Dialogs.Get<ComboBoxEdit>(card, "cboCity").Text = "Дархан";
            Dialogs.Get<SimpleButton>(card, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, card.DialogResult);
            // The saved row is found by card id, the proposed number and unit 1.
            Assert.Equal("Дархан", Dialogs.Scalar("SELECT City FROM T_W_J_ARRIVE WHERE full_id = @p0 AND doc_num = @p1 AND UnitID = 1", fullId, recordNo.Text));
            card.Close();
        }

        [Fact]
        public void Card_without_social_insurance_or_source_is_refused()
        {
            var card = Card();
            Dialogs.Get<SimpleButton>(card, "btnOK").PerformClick();
            // Both refusals are reported together in one message.
            Assert.Equal("缺少社保登记信息；请填写病例报告来源；", FormPlugin.LastErrorMessage);
            card.Close();
        }

        [Fact]
        public void Reg_no_fills_the_person_from_an_earlier_card_or_from_the_number()
        {
            // Two Cyrillic letters followed by eight digits from 10000000 to 99999999 pass
            // CheckRegno and are unlikely to match an existing row.
            string known = "ДА" + new Random().Next(10000000, 99999999);
            // An earlier row with this register number supplies the city and age that the card
            // copies.
            Dialogs.Scalar("INSERT INTO T_W_J_ARRIVE (doc_num, RegNo, County, City, Sex, Age, LiXian_ZengFachuliban) VALUES ('0', @p0, 'Сүхбаатар', 'Улаанбаатар', '女', 41, 'x')", known);
            var card = Card();
            var regNo = Dialogs.Get<ComboBoxEdit>(card, "txtRegNo");
            regNo.Text = known;
            Dialogs.Call(card, "FillBaseInformationByRegNo");
            Assert.Equal("Улаанбаатар", Dialogs.Get<ComboBoxEdit>(card, "cboCity").Text);
            Assert.Equal("41", Dialogs.Get<TextEdit>(card, "txtAge").Text);

            // With no earlier row for this number, age and sex are taken from the number itself;
            // the expected age is the current year minus 2005.
            regNo.Text = "УБ05270134";
            Dialogs.Call(card, "FillBaseInformationByRegNo");
            Assert.Equal((DateTime.Now.Year - 2005).ToString(), Dialogs.Get<TextEdit>(card, "txtAge").Text);
            Assert.Equal("男", Dialogs.Get<ComboBoxEdit>(card, "cboSex").Text);
            card.Close();
        }

        [Fact]
        public void Reg_no_is_two_letters_and_eight_digits()
        {
            // Two Cyrillic letters and eight digits are valid. Latin letters, seven digits or a
            // letter among the digits fail.
            Assert.True(FormPlugin.CheckRegno("УБ99010112"));
            Assert.False(FormPlugin.CheckRegno("UB99010112"));
            Assert.False(FormPlugin.CheckRegno("УБ9901011"));
            Assert.False(FormPlugin.CheckRegno("УБ9901011A"));
        }
    }
}
