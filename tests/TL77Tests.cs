/*
 * Exercises the tL77 lending panels UCRequestLend and UCManageLend. Each test builds a panel from
 * "name=value" field strings followed by method names, works its editors and buttons, and checks
 * the panel's state and the rows read back through Dialogs.Scalar. Dialogs that a click will open
 * are handled ahead of time. Dialogs.OnShown receives the steps to run in the expected form plus a
 * condition on that form, and ComSettingsTests.Answer presets the reply to a message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using tL77;
using Xunit;

namespace Tests
{
    [Collection("host")]
    public class TL77Tests
    {
        /// <summary>
        /// Base buyer fields used by every test. order_id_from_outside=1 is why a prepared request
        /// starts with order ids [1].
        /// </summary>
        static readonly string[] Buyer = { "db_name_buyer=b2s_buyer", "regno_buyer=5012399", "partner_id_seller=1", "order_id_from_outside=1", "isEditable=true" };

        /// <summary>A control created as the Host creates it (fields, then its load calls), shown in a window.</summary>
        static T Show<T>(params string[] fields) where T : UserControl
        {
            var uc = Ui.Create<T>("020_tL77", fields);
            // The window's client area takes the panel's size so the panel fits it.
            Ui.Show(new Form { ClientSize = uc.Size, Controls = { uc } });
            return uc;
        }

        /// <summary>
        /// Extra fields are placed between the base fields and the two calls, so they are set
        /// before LoadLenderProduct and Prepare run.
        /// </summary>
        static UCRequestLend Request(params string[] more) =>
            Show<UCRequestLend>(Buyer.Concat(new[] { "lend_amount_from_outside=300000" }).Concat(more).Concat(new[] { "LoadLenderProduct", "Prepare" }).ToArray());

        /// <summary>
        /// The product lookup holds ids, so tests pick a product by the id found for its name.
        /// </summary>
        static int Product(string name) => Convert.ToInt32(Dialogs.Scalar("SELECT id FROM tL77 WHERE product_name = @p0", name));

        /// <summary>
        /// Reads the owner column of the partner row with the lowest id, which the prepared request
        /// is expected to show.
        /// </summary>
        static object Owner(string column) => Dialogs.Scalar("SELECT " + column + " FROM tL_partner_b2s ORDER BY id LIMIT 1");

        [Fact]
        public void Seller_products_are_loaded_and_a_choice_shows_its_terms()
        {
            var uc = Request();
            // The seller has two products, and none is selected until the test sets EditValue.
            Assert.Equal(2, uc.lender_product_count);
            Assert.Null(uc.lueLenderProduct.EditValue);
            uc.lueLenderProduct.EditValue = Product("상품대출 A");
            Assert.Equal(12.5m, Dialogs.Get<CalcEdit>(uc, "spin_rate").Value);
            Assert.Equal(50000000m, Dialogs.Get<CalcEdit>(uc, "spin_limit").Value);
            Assert.Equal("월 상환, 담보 없음", Dialogs.Get<MemoEdit>(uc, "GB_lender_or_borrower_producer_info").Text);
            Assert.True(uc.btOpenGeree.Visible);
        }

        [Fact]
        public void Prepared_request_has_the_buyer_server_and_owner_data()
        {
            var uc = Request();
            Assert.Equal("DBSRV01", uc.db_server_name_buyer);
            Assert.Equal(Owner("ownerRegno"), uc.tbOwnerRegno.Text);
            Assert.Equal(Owner("ownerFirstName"), uc.tbOwnerFirstName.Text);
            Assert.Equal(300000m, Dialogs.Get<CalcEdit>(uc, "spin_amount").Value);
            Assert.Equal(new[] { 1 }, uc.order_ids);
            Assert.True(uc.btCreateLend.Enabled);
        }

        [Theory]
        [InlineData("partner_id_seller=99", "매입처 유통설정에 문제가 있습니다.", true)]
        [InlineData("db_name_buyer=", "매입처 DB명이 없습니다.", true)]
        [InlineData("is_db_online_buyer=false", "매입처가 \"zero_transfomation\"", true)]
        [InlineData("db_name_buyer=unknown_db", "매입처 DB \"unknown_db\" 는(은) 서버의 저장공간이 가득차서", false)]
        public void Prepare_stops_for_a_buyer_it_cannot_serve(string field, string message, bool canceled)
        {
            // Clearing the last message makes StartsWith check only what this Prepare call
            // reports. Prepare is called directly rather than listed in the fields, so the cancel
            // handler is attached first. Each case's field comes after the base fields and
            // overrides or adds one setting. In the last case, the test expects an error without a
            // cancel.
            FormPlugin.LastErrorMessage = null;
            var uc = Ui.Create<UCRequestLend>("020_tL77", Buyer.Concat(new[] { field, "LoadLenderProduct" }).ToArray());
            bool raised = false;
            uc.onLendCanceled += () => raised = true;
            uc.Prepare();
            Assert.StartsWith(message, FormPlugin.LastErrorMessage);
            Assert.Equal(canceled, raised);
        }

        [Fact]
        public void Chosen_orders_replace_the_list_and_the_outside_order_is_added_back()
        {
            var uc = Request();
            // The condition waits until the order grid is bound before rows 1 and 2 are selected
            // and OK is clicked. The test expects the chosen orders 2 and 3 first, then the
            // outside order 1 appended, for a total of 650000.
            Dialogs.OnShown<FChooseOrders>(f =>
            {
                var view = Dialogs.Get<GridView>(f, "viewOrders");
                view.ClearSelection();
                view.SelectRow(1);
                view.SelectRow(2);
                Dialogs.Get<SimpleButton>(f, "btOk").PerformClick();
            }, f => Dialogs.Get<GridControl>(f, "dgOrders").DataSource != null);
            // The button is made visible before the click so that its click handler is reached.
            uc.btChooseOrders.Visible = true;
            uc.btChooseOrders.PerformClick();
            Assert.Equal(new[] { 2, 3, 1 }, uc.order_ids);
            Assert.Equal(650000m, uc.lend_amount);
        }

        [Fact]
        public void Request_is_created_with_the_changed_owner_data_or_canceled()
        {
            var uc = Request();
            bool created = false, canceled = false;
            uc.onLendCreated += () => created = true;
            uc.onLendCanceled += () => canceled = true;
            uc.lueLenderProduct.EditValue = Product("상품대출 B");
            // The phone is "9" plus the time as HHmmssf. For example, 13:05:07.4 gives "91305074",
            // so each run stores a new owner phone.
            string phone = "9" + DateTime.Now.ToString("HHmmssf");
            uc.tbOwnerPhone.Text = phone;
            ComSettingsTests.Answer(DialogResult.Yes);
            uc.btCreateLend.PerformClick();
            Assert.True(created && uc.IsDBChanged);
            // The expected row joins status, buyer and seller regno, database, partner, order ids,
            // amount, product B's 9.80 rate, the new phone and the user.
            Assert.Equal("대출요청|5012399|5012345|b2s_buyer|1|1|300000|9.80|" + phone + "|admin", Dialogs.Scalar(
                "SELECT CONCAT_WS('|', status_name, regno_buyer, regno_seller, db_name_buyer, partner_id_seller, order_ids, lend_amount, loan_rate_year, ownerPhone, user_name) FROM tbl_lend WHERE lend_id = @p0", uc.lend_id));
            Assert.Equal(phone, Owner("ownerPhone"));
            // After creation, the panel empties its order list.
            Assert.Empty(uc.order_ids);
            uc.btCancel.PerformClick();
            Assert.True(canceled);
        }

        [Fact]
        public void Request_lists_what_is_missing_and_creates_nothing()
        {
            var uc = Request();
            // With the phone cleared and no product chosen, two messages are expected in this
            // order, each ending in "\n". The unchanged count shows that no row was added.
            uc.tbOwnerPhone.Text = "";
            object before = Dialogs.Scalar("SELECT COUNT(*) FROM tbl_lend");
            string text = null;
            ComSettingsTests.Answer(DialogResult.OK, t => text = t);
            uc.btCreateLend.PerformClick();
            Assert.Equal("대부업체 대표자 전화번호가 누락되었습니다.\n대부상품 선택이 필요합니다.\n", text);
            Assert.Equal(before, Dialogs.Scalar("SELECT COUNT(*) FROM tbl_lend"));
        }

        /// <summary>
        /// The seller regno and requested amount precede the caller's fields, and Prepare and
        /// SetLendStaffs(false) run after them.
        /// </summary>
        static UCManageLend Manage(params string[] fields) =>
            Show<UCManageLend>(Buyer.Concat(new[] { "regno_seller=5012345", "lend_amount_on_request=300000" }).Concat(fields).Concat(new[] { "Prepare", "SetLendStaffs(false)" }).ToArray());

        [Fact]
        public void Loan_shows_its_terms_and_staff_rows()
        {
            // lend_id=1 is an existing loan, so its terms and two staff rows load and the create
            // button stays hidden.
            var uc = Manage("lend_id=1");
            Assert.Equal("L-2026-001", Dialogs.Get<TextEdit>(uc, "txLendNum").Text);
            Assert.Equal(12.5m, Dialogs.Get<CalcEdit>(uc, "calcLoanRateYear").Value);
            Assert.Equal(new DateTime(2027, 5, 19), Dialogs.Get<TextEdit>(uc, "txDueDate").EditValue);
            Assert.Equal(2, ((DataTable)Dialogs.Get<GridControl>(uc, "dgLend").DataSource).Rows.Count);
            Assert.False(Dialogs.Get<SimpleButton>(uc, "btCreateLend").Visible);

            // A loan id with no row opens the panel without terms.
            uc = Manage("lend_id=999999");
            Assert.Equal("", Dialogs.Get<TextEdit>(uc, "txLendNum").Text);
        }

        [Fact]
        public void New_request_from_the_loan_panel_is_shown_there()
        {
            var uc = Manage();
            bool created = false;
            uc.onLendCreated += () => created = true;
            Dialogs.OnShown<FRequestLend>(f =>
            {
                f.ucLanrorioLendRequest.lueLenderProduct.EditValue = Product("상품대출 A");
                ComSettingsTests.Answer(DialogResult.Yes);
                f.ucLanrorioLendRequest.btCreateLend.PerformClick();
            }, f => f.ucLanrorioLendRequest.lender_product_count > 0 && f.ucLanrorioLendRequest.btCreateLend.Enabled);
            Dialogs.Get<SimpleButton>(uc, "btCreateLend").PerformClick();
            Assert.True(created && uc.IsDBChanged);
            // After creation, the panel switches to the newest lend_id and shows product A's 12.5
            // rate.
            Assert.Equal(Convert.ToInt32(Dialogs.Scalar("SELECT MAX(lend_id) FROM tbl_lend")), uc.lend_id);
            Assert.Equal(12.5m, Dialogs.Get<CalcEdit>(uc, "calcLoanRateYear").Value);
            Assert.False(Dialogs.Get<SimpleButton>(uc, "btCreateLend").Visible);
        }
    }
}
