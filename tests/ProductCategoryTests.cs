/*
 * Drives the category form and the dialogs it opens in xUnit tests, checking the outcome with
 * direct queries on m_StockGroup. Dialogs reads private fields and calls private methods by
 * reflection, and runs SQL with positional @p parameters. OnShown must be armed before the click
 * that opens a modal dialog, because that click blocks inside the dialog's own loop and only
 * Application.Idle reaches code there. Each test opens the form with an id argument, -1 for a new
 * category, edits controls, presses buttons, then compares form state and stored rows.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Minovio_Product_Category;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>Reaches a form's own controls and handles the modal dialogs it opens.</summary>
    public static class Dialogs
    {
        /// <summary>
        /// Lets Get and Call reach private and public instance members alike.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A missing field name makes GetField return null, so the test fails with a
        /// NullReferenceException.
        /// </summary>
        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        /// <summary>
        /// The method is picked by name and argument count only; among overloads with equal counts
        /// the first one found is invoked.
        /// </summary>
        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        /// <summary>Runs the action on the next shown form of type T (that is ready), inside its modal loop.</summary>
        public static void OnShown<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
        {
            // Declared first so the lambda can refer to itself and unhook.
            EventHandler idle = null;
            // The handler runs on every idle pass until a visible form of type T that passes ready
            // appears, including idle passes inside a modal loop.
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
                if (form == null) return;
                // Unhooked before the action, so an action that pumps messages or opens another
                // dialog cannot run this handler again.
                Application.Idle -= idle;
                action(form);
            };
            Application.Idle += idle;
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var cmd = new SqlCommand(sql, FormPlugin.DBRes.conn))
            {
                // Values bind in order as @p0, @p1, …; one value may appear several times in the
                // SQL, as @p0 does in the account insert.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Tests in one xUnit collection run one after another, which the shared Application.Idle hooks
    /// and static settings rely on.
    /// </summary>
    [Collection("host")]
    public class ProductCategoryTests
    {
        /// <summary>
        /// Appends a space and six hex digits of a new GUID, giving a name like "Ангилал 3f9a1c"
        /// that no earlier run has stored.
        /// </summary>
        static string Unique(string s) => s + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        static ManageCategory Open(int id)
        {
            var form = Ui.Create<ManageCategory>("002_MinovioProductCategory", "iCategory_ID=" + id);
            Ui.Show(form);
            return form;
        }

        [Fact]
        public void New_category_gets_proposed_code_and_parent_and_is_saved()
        {
            // Read before the form opens: the form is expected to propose the group with the
            // highest STG_ID as parent.
            int newest = Convert.ToInt32(Dialogs.Scalar("SELECT MAX(STG_ID) FROM m_StockGroup"));
            var form = Open(-1);
            string code = Dialogs.Get<TextEdit>(form, "txtCategoryCode").Text;
            // The proposed code is the highest numeric code plus one, e.g. highest "41" gives
            // "42".
            Assert.Equal(Convert.ToInt32(Dialogs.Scalar("SELECT MAX(CAST(STG_Code AS UNSIGNED)) FROM m_StockGroup")) + 1, int.Parse(code));
            Assert.Equal(Dialogs.Scalar("SELECT STG_name FROM m_StockGroup WHERE STG_ID = @p0", newest), Dialogs.Get<ButtonEdit>(form, "beParrentCategory").Text);

            string name = Unique("Ангилал");
            Dialogs.Get<TextEdit>(form, "txtCategory_name").Text = name;
            Dialogs.Get<SimpleButton>(form, "btnSave").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The saved row must keep both the typed name and the proposed code, under the
            // proposed parent.
            Assert.Equal(newest, Convert.ToInt32(Dialogs.Scalar("SELECT STG_Parent_id FROM m_StockGroup WHERE STG_name = @p0 AND STG_Code = @p1", name, code)));
            // After saving, the form holds the new row's id in iCategory_ID.
            Assert.Equal(form.iCategory_ID, Convert.ToInt32(Dialogs.Scalar("SELECT STG_ID FROM m_StockGroup WHERE STG_name = @p0", name)));
            form.Close();
        }

        [Fact]
        public void Parent_is_chosen_from_the_list_and_cleared()
        {
            var form = Open(-1);
            var parent = Dialogs.Get<ButtonEdit>(form, "beParrentCategory");
            // Armed before the button click, which blocks while ChooseCateg is shown.
            Dialogs.OnShown<ChooseCateg>(c =>
            {
                Dialogs.Get<ListBoxControl>(c, "lbCategory").SelectedValue = 1;
                Dialogs.Get<SimpleButton>(c, "btnOk").PerformClick();
            });
            // The first button opens the chooser; the second one clears the parent.
            parent.PerformClick(parent.Properties.Buttons[0]);
            Assert.Equal("Эм", parent.Text);
            // AssignId returns the chosen parent id, or -1 when none is set.
            Assert.Equal(1, Dialogs.Call(form, "AssignId"));

            parent.PerformClick(parent.Properties.Buttons[1]);
            Assert.Equal("", parent.Text);
            Assert.Equal(-1, Dialogs.Call(form, "AssignId"));
            form.Close();
        }

        [Fact]
        public void Template_needs_the_password_and_reaches_the_sub_categories()
        {
            string name = Unique("Эцэг");
            // A parent and a child row are seeded so that saving a template can be checked on the
            // child.
            int id = Convert.ToInt32(Dialogs.Scalar("INSERT INTO m_StockGroup (STG_name, STG_Code) VALUES (@p0, 'T1'); SELECT LAST_INSERT_ID()", name));
            int child = Convert.ToInt32(Dialogs.Scalar("INSERT INTO m_StockGroup (STG_name, STG_Code, STG_Parent_id) VALUES ('Хүү', 'T2', @p0); SELECT LAST_INSERT_ID()", id));
            var form = Open(id);
            Assert.Equal(name, Dialogs.Get<TextEdit>(form, "txtCategory_name").Text);
            // A template typed over the chosen one, with a backspace, is taken as the editor shows it when the list closes.
            var template = Dialogs.Get<LookUpEdit>(form, "lueDocumentTemplate");
            template.EditValue = "501";
            template.SelectAll();
            // Trace: "501" is selected, '7' replaces it to give "7", 'x' gives "7x", backspace
            // removes the last character giving "7", and '9' gives "79".
            foreach (char key in "7x\b9")
            {
                // The handler is called directly, so the text itself is then changed by hand as
                // typing would.
                Dialogs.Call(form, "lueDocumentTemplate_KeyPress", template, new KeyPressEventArgs(key));
                if (key == '\b') template.Select(template.Text.Length - 1, 1);
                template.SelectedText = key == '\b' ? "" : key.ToString();
            }
            Dialogs.Call(form, "lueDocumentTemplate_Closed", template, new DevExpress.XtraEditors.Controls.ClosedEventArgs(DevExpress.XtraEditors.Controls.PopupCloseMode.Normal));
            Assert.Equal("79", template.EditValue);
            // Reset so the saves below write the known template.
            template.EditValue = "501";
            var save = Dialogs.Get<SimpleButton>(form, "btnSave");

            // With a wrong password the prompt stays open, so this handler closes it; the save
            // then stores nothing on the child.
            Dialogs.OnShown<FPasswordPromt>(p => { p.txtPassword.Text = "wrong" + HostSettings.Get("UserPassword"); p.Confirm(); p.Close(); });
            save.PerformClick();
            Assert.Equal(DBNull.Value, Dialogs.Scalar("SELECT DOCT_NAME FROM m_StockGroup WHERE STG_ID = @p0", child));

            // The correct password lets the save finish and carry the template down to the
            // sub-category.
            Dialogs.OnShown<FPasswordPromt>(p => { p.txtPassword.Text = HostSettings.Get("UserPassword"); p.Confirm(); });
            save.PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("501", Dialogs.Scalar("SELECT DOCT_NAME FROM m_StockGroup WHERE STG_ID = @p0", child));
            form.Close();
        }

        [Fact]
        public void Empty_name_and_code_are_refused_together()
        {
            var form = Open(-1);
            // The proposed code is cleared and no name is typed, so both checks fail on one save.
            Dialogs.Get<TextEdit>(form, "txtCategoryCode").Text = "";
            Dialogs.Get<SimpleButton>(form, "btnSave").PerformClick();
            // Both messages come in one text, name first, each ended by \n.
            Assert.Equal("Category name cannot empty!\nCategory Code cannot empty!\n", FormPlugin.LastErrorMessage);
            Assert.Equal(-1, form.iCategory_ID);
            form.Close();
        }
    }
}
