/*
 * Tests QueryForm of 006_part, a form that runs one SQL command against a connection string typed
 * into it and shows the result on a second tab page. Open creates and shows the form and fills its
 * connection and command fields. Buttons are then clicked, or F5 is sent as a key message. Box
 * catches any message box an action raises, records its text and closes it. Assertions check the
 * selected tab page, the grid's DataSource and the row-count label.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>006_part, the stand-alone SQL query program: its QueryForm as its Main opens it.</summary>
    [Collection("host")]
    public class PartTests
    {
        static QueryForm Open(string connection, string sql)
        {
            var form = new QueryForm();
            Ui.Show(form);
            Dialogs.Get<TextEdit>(form, "textEdit1").Text = connection;
            Dialogs.Get<MemoEdit>(form, "memoEdit1").Text = sql;
            return form;
        }

        /// <summary>Runs the action and returns the text of the message box it shows (closed with OK), or null.</summary>
        static string Box(Action action)
        {
            string text = null;
            // Idle fires while a modal box runs its own message loop, so this handler sees the box
            // while the action is still waiting on it.
            EventHandler idle = (s, e) =>
            {
                Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // The box text is read from its private msgbox_text field by reflection. Setting
                // DialogResult closes the modal box and lets the action continue.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.DialogResult = DialogResult.OK;
            };
            Application.Idle += idle;
            // The handler is removed even when the action throws, so it cannot answer boxes raised
            // by later tests.
            try { action(); }
            finally { Application.Idle -= idle; }
            return text;
        }

        static void Click(Form form, string button) => Dialogs.Get<Button>(form, button).PerformClick();

        static void F5(Form form)
        {
            var memo = Dialogs.Get<MemoEdit>(form, "memoEdit1");
            // 0x0100 is WM_KEYDOWN. Passing it through PreProcessMessage lets the form's key
            // handling see F5 as if it came from a real key press.
            Message msg = Message.Create(memo.Handle, 0x0100, (IntPtr)Keys.F5, IntPtr.Zero);
            memo.PreProcessMessage(ref msg);
        }

        static XtraTabPage Page(Form form) => Dialogs.Get<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage;

        /// <summary>
        /// Two rows with n 1 and 2; the N literals keep the names as Unicode.
        /// </summary>
        const string TwoRows = "SELECT 1 AS n, N'一' AS name UNION ALL SELECT 2, N'二'";

        [Fact]
        public void Connection_test_reports_success()
        {
            var form = Open(HostSettings.ConnectionString, "");
            Assert.Equal("数据库可以连接成功！", Box(() => Click(form, "button1")));
            form.Close();
        }

        [Fact]
        public void Connection_test_reports_the_error_of_an_unreachable_server()
        {
            // Port 1 with a two-second timeout fails fast, and the error text must begin with the
            // connection error prefix.
            var form = Open("Data Source=127.0.0.1,1;User ID=sa;Password=sa;Connect Timeout=2", "");
            Assert.StartsWith("数据库(连接)时出错。", Box(() => Click(form, "button1")));
            form.Close();

            // A mistyped keyword is reported the same way by the test and by a query.
            form = Open("Data Sorce=127.0.0.1", "SELECT 1");
            Assert.StartsWith("数据库(连接)时出错。", Box(() => Click(form, "button1")));
            Assert.StartsWith("数据库(连接)时出错。", Box(() => Click(form, "simpleButton1")));
            form.Close();
        }

        [Fact]
        public void Query_shows_its_rows_and_row_count_on_the_result_page()
        {
            var form = Open(HostSettings.ConnectionString, "SELECT STG_ID, STG_name FROM m_StockGroup");
            // A successful query shows no box, and the label shows the same count as the table's
            // rows.
            Assert.Null(Box(() => Click(form, "simpleButton1")));
            var table = (DataTable)Dialogs.Get<GridControl>(form, "gridControl1").DataSource;
            Assert.Equal(Convert.ToInt32(Dialogs.Scalar("SELECT COUNT(*) FROM m_StockGroup")), table.Rows.Count);
            Assert.Equal(new[] { "STG_ID", "STG_name" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(table.Rows.Count.ToString(), Dialogs.Get<LabelControl>(form, "labelControl2").Text);
            Assert.Same(Dialogs.Get<XtraTabPage>(form, "xtraTabPage2"), Page(form));
            form.Close();
        }

        [Fact]
        public void F5_runs_the_command_and_on_the_result_page_goes_back()
        {
            var form = Open(HostSettings.ConnectionString, TwoRows);
            F5(form);
            Assert.Same(Dialogs.Get<XtraTabPage>(form, "xtraTabPage2"), Page(form));
            Assert.Equal(2, Dialogs.Get<GridView>(form, "gridView1").RowCount);
            Assert.Equal("二", Dialogs.Get<GridView>(form, "gridView1").GetRowCellValue(1, "name"));
            // A second F5 on the result page returns to the command page, and the label keeps the
            // count of 2.
            F5(form);
            Assert.Same(Dialogs.Get<XtraTabPage>(form, "xtraTabPage1"), Page(form));
            Assert.Equal("2", Dialogs.Get<LabelControl>(form, "labelControl2").Text);
            form.Close();
        }

        [Fact]
        public void Bad_sql_reports_the_server_error_and_keeps_the_command_page()
        {
            var form = Open(HostSettings.ConnectionString, "SELECT * FROM no_such_table_006");
            // The server error names the missing table. The command page stays selected and no
            // grid data is set.
            Assert.Contains("no_such_table_006", Box(() => Click(form, "simpleButton1")));
            Assert.Same(Dialogs.Get<XtraTabPage>(form, "xtraTabPage1"), Page(form));
            Assert.Null(Dialogs.Get<GridControl>(form, "gridControl1").DataSource);
            form.Close();
        }

        [Fact]
        public void Command_without_result_set_clears_the_grid_and_says_so()
        {
            var form = Open(HostSettings.ConnectionString, TwoRows);
            // A first query fills the grid and F5 returns to the command page, so the later
            // command must clear data that is already there.
            Click(form, "simpleButton1");
            F5(form);
            // WHERE 1 = 0 makes the update touch no rows and return no result set.
            Dialogs.Get<MemoEdit>(form, "memoEdit1").Text = "UPDATE m_StockGroup SET STG_name = STG_name WHERE 1 = 0";
            Assert.Equal("行数不能为零。", Box(() => Click(form, "simpleButton1")));
            Assert.Null(Dialogs.Get<GridControl>(form, "gridControl1").DataSource);
            Assert.Equal("命令为：", Dialogs.Get<LabelControl>(form, "labelControl2").Text);
            form.Close();
        }

        [Fact]
        public void Blank_command_does_nothing()
        {
            // A whitespace-only command shows no box even with an invalid connection string, so
            // the blank check comes before any connection is made.
            var form = Open("not a connection string", "  \r\n ");
            Assert.Null(Box(() => Click(form, "simpleButton1")));
            Assert.Same(Dialogs.Get<XtraTabPage>(form, "xtraTabPage1"), Page(form));
            form.Close();
        }

        [Fact]
        public void Print_preview_shows_the_result_rows()
        {
            var form = Open(HostSettings.ConnectionString, TwoRows);
            Click(form, "simpleButton1");
            // The preview window is closed as soon as it shows, so the print button's click
            // returns. GridExport.LastPrint still holds the pages.
            Dialogs.OnShown<Form>(preview => preview.Close(), f => f.GetType().Name == "GridPreviewForm");
            Click(form, "simpleButton2");
            Assert.Equal(1, GridExport.LastPrint.PageCount);
            Assert.Contains("一", GridExport.LastPrint.Pages[0]);
            Assert.Contains("二", GridExport.LastPrint.Pages[0]);
            form.Close();
        }
    }
}
