/*
 * Runs each report class through the host's print path and checks the text and images that end up
 * on its pages, and runs SharedActions routines whose effects are read back from the database.
 * Print clears FormPlugin.LastReport, calls ShowPrint and returns what was recorded there, so each
 * assertion sees the rendered report. Tests that need a fresh sale call Sale, which inserts
 * matching header, detail, order-move, slip and item rows under the next free id. Static settings
 * such as IsShortBarimt or posapi_Version are restored in finally blocks because all tests share
 * one host set up by the collection fixture. The date dialog is answered in advance by registering
 * a handler with Dialogs.OnShown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using EBarimt_Staffs;
using PluginForms;
using PluginInterface;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    /// <summary>014's receipts, invoices and vouchers as the host prints them (ShowPrint builds the report, its BeforePrint
    /// loads the data) and SharedActions' routines, against the database and the PosAPI 3.0, tax and web-API stand-ins.</summary>
    [Collection("host")]
    public class PluginFormsReportsTests
    {
        /// <summary>
        /// Returns LastReport rather than the argument, so the test checks what ShowPrint printed.
        /// Clearing it first means that if ShowPrint records nothing, the result is null instead of
        /// an earlier test's report.
        /// </summary>
        static XtraReport Print(XtraReport report)
        {
            FormPlugin.LastReport = null;
            FormPlugin.ShowPrint(report);
            return FormPlugin.LastReport;
        }

        /// <summary>
        /// Joins the printed texts with newlines, so expectations such as "Бэлэн\n1,300.00₮" match
        /// neighbouring cells in the order PrintedTexts gives them. Text that wraps inside a cell
        /// can split there, which is why some tests collapse whitespace before matching.
        /// </summary>
        static string Texts(XtraReport report) => string.Join("\n", report.PrintedTexts);

        /// <summary>
        /// True when any brick on any page comes from a picture box that holds an image. The VAT
        /// and offline slips use this to check that the receipt's image was drawn.
        /// </summary>
        static bool HasImage(XtraReport report) => report.Pages.SelectMany(p => p.Bricks).Any(b => b.Control is XRPictureBox pic && pic.Image != null);

        /// <summary>A sale of two 1100 items: 019's invoice, 004's order move and the slip's rows, all under one id.</summary>
        static string Sale(string buyerRegno = null)
        {
            // The new id is one past the largest header id, or 1 on an empty table, so repeated
            // sales in one run don't collide. The same id keys all five inserts, is passed as a
            // string to talon and so_item, and also makes the bill number "B" + id.
            int id = Convert.ToInt32(Dialogs.Scalar("SELECT IFNULL(MAX(invoice_order_id), 0) + 1 FROM Erp_Invoice_h"));
            // The totals agree with the rows below: 2 × 1100 = 2200, paid fully in cash, and the
            // order move and the slip both carry 200 VAT.
            Dialogs.Scalar("INSERT INTO Erp_Invoice_h (invoice_order_id, BillNo, BillDate, Business_Unit_Id, Merchant_TIN, CashPaidAmount, CardPaidAmount) VALUES (@p0, @p1, NOW(), 1, @p2, 2200, 0)",
                           id, "B" + id, Settings.active_warehouse_merchantTin);
            Dialogs.Scalar("INSERT INTO Erp_Invoice_d (invoice_order_id, Group_Num, SubjectName, Qty, UnitPrice) VALUES (@p0, '1', 'Парацетамол', 2, 1100)", id);
            Dialogs.Scalar("INSERT INTO Hawb_mn_orderMove (move_id, baka_hd_row_id, warehouse_id, store_out_no, total_vat) VALUES (@p0, @p0, 1, @p1, 200)", id, "B" + id);
            // A null buyerRegno is passed as DBNull so that the column gets SQL NULL. The cast to
            // object lets ?? combine a string with DBNull.
            Dialogs.Scalar("INSERT INTO talon (full_id, bill_no, sale_date, warehouse_id, cashier_id, amount, vat, cash_paid, buyer_regno) VALUES (@p0, @p1, NOW(), 1, 1, 2200, 200, 2200, @p2)",
                           id.ToString(), "B" + id, (object)buyerRegno ?? DBNull.Value);
            Dialogs.Scalar("INSERT INTO so_item (full_id, product_name, qty, price) VALUES (@p0, 'Парацетамол', 2, 1100)", id.ToString());
            Actions.vatDataResult = null;                                         // no receipt of an earlier call pending
            return id.ToString();
        }

        /// <summary>The receipt 019 builds for a sale, as it is sent.</summary>
        static PosAPI3_Staffs.Vat3_Bagts Receipt(string id)
        {
            // Load_Barimt takes a connection and a transaction. The transaction is committed
            // before returning, so none stays open on the shared connection for later tests.
            var tran = FormPlugin.DBRes.conn.BeginTransaction();
            PosAPI3_Staffs.Vat3_Bagts v = PosAPI3_Staffs.Actions.Load_Barimt(id, FormPlugin.DBRes.conn, tran, "", "SALE_INV");
            tran.Commit();
            return v;
        }

        /// <summary>Answers the e-receipt date dialog with OK (the date it proposes, today).</summary>
        static void AcceptDate() => Dialogs.OnShown<FEBarimtDate>(f => f.DialogResult = DialogResult.OK);

        [Fact]
        public void The_75mm_slip_prints_the_sale_its_totals_payments_card_and_bank_section()
        {
            // Reads fixed rows stored under full_id 7001 instead of creating a Sale, so these
            // expected strings follow that data.
            string text = Texts(Print(new repTalon75mm { full_id = "7001" }));
            Assert.Contains("Баримт №: B7001", text);
            Assert.Contains("ТТӨ-ний нэр  : Эрүүл Эм ХХК", text);
            Assert.Contains("Витамин C", text);                                  // the discounted item (sale detail)
            Assert.Contains("НӨАТ өмнөх төлөв:\n3,300.00", text);                // totals in Mongolian
            Assert.Contains("Хөнгөлөлт:\n200.00\n6.06%", text);                   // 200 of 3300
            Assert.Contains("Бэлэн\n1,300.00₮\nКарт\n2,000.00₮", text);
            Assert.Contains("612345678901", text);                                // bank section
            Assert.Contains("88001234", text);                                    // discount card
        }

        [Fact]
        public void The_75mm_VAT_slip_issues_the_receipt_and_prints_its_lottery_and_QR()
        {
            string id = Sale();
            XtraReport report = Print(new repTalon75mmVAT { full_id = id });
            Assert.Contains("ДУГААР: ", Texts(report));
            Assert.True(HasImage(report));
            // A VAT_Id on the header shows that printing issued the receipt. A null vatDataResult
            // shows that nothing is left pending for the next sale.
            Assert.NotNull(Dialogs.Scalar("SELECT VAT_Id FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
            Assert.Null(Actions.vatDataResult);

        }

        [Fact]
        public void The_56mm_VAT_slip_issues_the_receipt_and_prints_its_lottery()
        {
            string id = Sale();
            XtraReport report = Print(new repTalon56mmVAT { full_id = id });
            string text = Texts(report);
            Assert.Contains("Сугалааны дугаар: ", text);
            // 2200 is Sale's 2 × 1100, printed on this slip without grouping or decimals.
            Assert.Contains("Төлөх дүн: 2200", text);
            Assert.Contains("Парацетамол", text);
            Assert.True(HasImage(report));
        }

        [Fact]
        public void The_offline_slip_prints_sale_rows_in_memory_with_the_receipt_issued_for_them()
        {
            var move = new DataTable();
            foreach (string c in new[] { "BillDate", "AmountByTaxGrid", "TotalVAT5RateAmount", "TotalCityTaxAmountPrc", "VAT_Id", "kkh", "vat", "other_hasah", "nottotalamount", "movedesc" })
                move.Columns.Add(c, typeof(object));
            // Values follow the order of the columns. VAT_Id starts as null and is expected to be
            // filled in on this same row by the offline call.
            DataRow row = move.Rows.Add(DateTime.Now, 1100m, 100m, 0m, null, 0m, null, null, 1100m, "Офлайн борлуулалт");
            var lines = new DataTable();
            foreach (string c in new[] { "SubjectName", "Barcode_TX", "Tax_Product_Code_VAT_Prc", "Qty", "UnitPrice", "Amount", "TotalVAT5RateAmount", "TotalCityTaxAmountPrc" }) lines.Columns.Add(c, typeof(object));
            lines.Rows.Add("Парацетамол", "4006381333931", "", 1m, 1100m, 1100m, 100m, 0m);
            List<DataRow> rows = lines.Rows.Cast<DataRow>().ToList();
            Actions.posNo_3 = HostSettings.Get("PosApi3.PosNo");
            // Issues the receipt from the in-memory rows only. The slip check below looks for this
            // row's VAT_Id, so the call has to write the id back into the row.
            Assert.True(Actions.PUT_VAT_Offline(row, rows).is_succeeded);

            // The slip is given the row and the line list themselves instead of a full_id.
            XtraReport report = Print(new repTalon56mmOffline { row_move = row, row_lines = rows });
            string text = Texts(report);
            Assert.Contains(row["VAT_Id"].ToString(), text);
            Assert.Contains("Парацетамол\n1\n1,100.00\n1,100.00", text);
            Assert.Contains("НӨАТ:\n100.00", text);
            Assert.Contains("Офлайн борлуулалт", text);
            Assert.True(HasImage(report));
            Assert.Null(Actions.vatDataResult);
        }

        [Fact]
        public void The_slip_sections_list_the_discounted_items_and_the_totals_in_the_receipt_format()
        {
            string text = Texts(Print(new repTalon75_DetailSale { full_id = "7001", country_code = "MN" }));
            Assert.Contains("B7001\nВитамин C", text);
            Assert.Contains("1,100.00", text);

            // The expected 8,500.00 equals val_niit_dun 10000 minus val_drarevex 1500. The
            // discount prints as 500.00 and the percentage as 5.00%.
            var totals = new repTalon75_Dunguud { val_niit_dun = 10000, val_hungulult = 500, percent_hungulult = 5, val_drarevex = 1500 };
            // IsShortBarimt is static, so it is reset in finally to keep a failing Equal from
            // leaving the short format on for other tests. Equal compares the whole text, so the
            // short format must print exactly these five cells.
            Settings.IsShortBarimt = true;
            try { Assert.Equal("НӨАТ өмнөх төлөв:\n8,500.00\nХөнгөлөлт:\n500.00\n5.00%", Texts(Print(totals))); }
            finally { Settings.IsShortBarimt = false; }
        }

        [Fact]
        public void The_bank_sections_print_the_card_payment_and_the_customer_copy()
        {
            string text = Texts(Print(new repTalonBankSection75 { full_id = "7001" }));
            Assert.Contains("612345678901", text);
            Assert.Contains("2,000", text);
            Assert.Contains("Дорж", text);

            // Turns the 7001 bank row into a customer-VAT copy for the 56 mm section and undoes it
            // in finally, because the same row feeds the 75 mm slip tests.
            Dialogs.Scalar("UPDATE talon_bank SET is_customer_vat = 1, customer_tin = '7654321' WHERE full_id = '7001'");
            try
            {
                text = Texts(Print(new repTalonBankSection56 { full_id = "7001" }));
                Assert.Contains("2,000.00₮", text);
                Assert.Contains("7654321\n2000.00", text);                        // the customer copy: TIN, then the amount
                Assert.Contains("5012345678", text);
            }
            finally { Dialogs.Scalar("UPDATE talon_bank SET is_customer_vat = 0, customer_tin = NULL WHERE full_id = '7001'"); }
        }

        [Fact]
        public void The_terminal_settlement_and_void_slips_print_the_transaction()
        {
            string text = Texts(Print(new repBankTalon56Settle { epos_id = 9001 }));
            Assert.Contains("Касс Дорж", text);
            Assert.Contains("2501", text);
            // Builds the expectation with the current culture's currency format, so it follows the
            // machine's culture rather than a fixed symbol.
            Assert.Contains(string.Format("{0:C}", 32000m), text);

            text = Texts(Print(new repBankTalon56Void { epos_id = 9001 }));
            Assert.Contains("Харъяалагдах байгууллагын код: 00000042", text);
            Assert.Contains("Нэхэмжлэх: B7001", text);
            Assert.Contains("Нийлүүлэгч: Хаан банк", text);
        }

        [Fact]
        public void The_cash_voucher_prints_the_accounts_and_the_amount_in_digits_and_words()
        {
            // 12500.50 is expected to print its whole part as "12,500.00" and its fraction
            // separately as "50", with the unit words between them.
            var voucher = new repCashZarlaga76 { line_id = 501, account_id_cash = 101, Dugaar = "КЗ-501", PrintAmount = 12500.50m, Note = "Түрээсийн төлбөр", date = DateTime.Today };
            string text = Texts(Print(voucher));
            Assert.Contains("КЗ-501", text);
            Assert.Contains("12,500.00\nXXX\n50\nХаан", text);                  // the bank's unit words around the fraction
            // The words wrap over three cells where the installed fonts make them break.
            Assert.Contains("арван хоёр мянга таван зуун XXX тавин", System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " "));
            Assert.Contains("1010", text);                                        // the cash account of the posting
            Assert.Contains("3110", text);                                        // its contra account
            Assert.Contains("5012345678", text);                                  // config 205
            Assert.Contains("Түрээсийн төлбөр", text);

            // A note over several lines that repeats itself flows over the rows once, in order; an amount with one decimal prints its fraction as 50.
            voucher = new repCashZarlaga76 { line_id = 501, account_id_cash = 101, PrintAmount = 7.5m, Note = "Түрээсийн төлбөр\r\nТүрээсийн төлбөр, 1-р сар\nТүрээсийн төлбөр, 2-р сар", date = DateTime.Today };
            // Whitespace is collapsed so that text wrapped over several cells compares as
            // single-spaced text.
            text = System.Text.RegularExpressions.Regex.Replace(Texts(Print(voucher)), @"\s+", " ");
            // Each of the three note lines starts with this word, so exactly three matches means
            // no line was printed twice or dropped.
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(text, "Түрээсийн").Count);
            Assert.Contains("Түрээсийн төлбөр Түрээсийн төлбөр, 1-р сар Түрээсийн төлбөр, 2-р сар", text);
            // The whole part again prints with .00, as 12500.50 did above.
            Assert.Contains("7.00 XXX 50 Хаан", text);
        }

        [Fact]
        public void The_compact_invoice_prints_the_company_customer_accounts_lines_and_amount_in_words()
        {
            // Like the 7001 slips, this reads rows already stored under full_id 7101.
            string text = Texts(Print(new repNehemjlehSmall { full_id = "7101" }));
            Assert.Contains("Байгууллагын нэр: Эрүүл Эм ХХК/5012345", text);
            Assert.Contains("Нэхэмжлэгч: Сайн Эм ХХК/6001234", text);
            Assert.Contains("Хаан банк\n5012345678", text);
            Assert.Contains("(бичиг үсгээр) Хорин мянган төгрөг", text);
            // The line's date is expected to be today's, formatted yyyy-MM-dd.
            Assert.Contains("4006381333948\n2,000.00\n" + DateTime.Today.ToString("yyyy-MM-dd") + "\n20,000.00", text);   // a line: code, price, date, amount
        }

        [Fact]
        public void A_sale_prints_in_the_paper_size_after_its_date_is_asked_and_a_VAT_buyer_gets_its_TIN()
        {
            string id = Sale();
            AcceptDate();
            // Width 56 selects repTalon56mmVAT for a new sale. The date dialog must be answered
            // first because the print asks for it.
            SharedActions.ShowPosMoveBarimt(id, false, false, 56);
            Assert.IsType<repTalon56mmVAT>(FormPlugin.LastReport);
            // The slip row's on_attribute02 has a value after this print.
            Assert.NotNull(Dialogs.Scalar("SELECT on_attribute02 FROM talon WHERE full_id = @p0", id));

            // Printing the stored 7001 sale with the third flag set at width 76 gives the plain
            // repTalon75mm, not a VAT slip.
            SharedActions.ShowPosMoveBarimt("7001", false, true, 76);
            Assert.IsType<repTalon75mm>(FormPlugin.LastReport);

            // A VAT buyer without a TIN (e-barimt app): the tax office's look-up finds it and it is kept for the sale.
            id = Sale("6092888");
            // Width 0 here is not followed by a report check. This call is only expected to look
            // up and store buyer_tin for the registration "6092888", and the version is restored
            // in finally.
            Settings.posapi_Version = Settings.POSAPI_VERSION.EBarimtApp;
            try { SharedActions.ShowPosMoveBarimt(id, true, false, 0); }
            finally { Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_3X; }
            Assert.Equal("5012345", Dialogs.Scalar("SELECT buyer_tin FROM talon WHERE full_id = @p0", id));

            // The organisation's receipt prints it.
            AcceptDate();
            // With the second flag set and width 76, the organisation slip repTalon75mmVAT_Org is
            // printed.
            SharedActions.ShowPosMoveBarimt(id, true, false, 76);
            Assert.IsType<repTalon75mmVAT_Org>(FormPlugin.LastReport);
            Assert.Contains("ТТД: 5012345", Texts(FormPlugin.LastReport));
            PosAPI3_Staffs.Vat3_Bagts receipt = Receipt(id);                     // and its receipt is the buyer's
            // Joining type and customerTin lets one Equal check both.
            Assert.Equal("B2B_RECEIPT|5012345", receipt.type + "|" + receipt.customerTin);
        }

        [Fact]
        public void The_e_receipt_date_changes_once_and_not_into_an_unsent_past_month()
        {
            string id = Sale();
            DateTime day = DateTime.Today.AddMonths(-1);                         // a past month is open under PosAPI 3.0
            Dialogs.OnShown<FEBarimtDate>(f => { f.deDate.EditValue = day; f.DialogResult = DialogResult.OK; });
            // The dialog handler sets a past date and accepts it, so the call writes that date to
            // talon and the receipt built afterwards reports in that month.
            FormPlugin.Common_Output r = SharedActions.AskAndSetEBarimtDate(id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(day, Convert.ToDateTime(Dialogs.Scalar("SELECT ebarimt_date FROM talon WHERE full_id = @p0", id)));
            Assert.Equal(day.ToString("yyyy-MM-dd"), Receipt(id).reportMonth);   // the receipt is reported in that month

            // The second call on the same sale still succeeds, but its message is the one for a
            // date already changed, so the date is set only once.
            r = SharedActions.AskAndSetEBarimtDate(id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
            Assert.True(r.is_succeeded);
            Assert.Contains("өмнө нь солигддож байсан", r.msg);

            // Under the e-barimt app a month not yet sent can't be chosen.
            id = Sale();
            Settings.posapi_Version = Settings.POSAPI_VERSION.EBarimtApp;
            try
            {
                Dialogs.OnShown<FEBarimtDate>(f => { f.deDate.EditValue = DateTime.Today.AddMonths(-1); f.DialogResult = DialogResult.OK; });
                // The dialog proposes a past month again, but under the e-barimt app the call
                // refuses it.
                r = SharedActions.AskAndSetEBarimtDate(id, Electronic.barimt_org_vat_khereglegch_mdrh_Resource_ug);
            }
            finally { Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_3X; }
            Assert.False(r.is_succeeded);
            Assert.StartsWith("Сарыг солиход", r.msg);
            // On that refusal ebarimt_date stays NULL, so nothing is written.
            Assert.Equal(DBNull.Value, Dialogs.Scalar("SELECT ebarimt_date FROM talon WHERE full_id = @p0", id));
        }

        [Fact]
        public void The_cart_threshold_promotion_is_saved_with_its_message()
        {
            // The cart id is one past the largest one, giving 1 on an empty table.
            int cart = Convert.ToInt32(Dialogs.Scalar("SELECT IFNULL(MAX(cart_id), 0) + 1 FROM password_orlogo_cart"));
            // Inserted by column position, so the values follow the table's column order: 3, the
            // amount 1500 and the message the call is expected to return.
            Dialogs.Scalar("INSERT INTO password_orlogo_cart VALUES (@p0, 3, 1500, 'Босго урамшуулал хадгалагдлаа')", cart);
            FormPlugin.Common_Output r = SharedActions.CheckAndUpdateCartBosgo(cart, FormPlugin.DBRes.conn);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal("Босго урамшуулал хадгалагдлаа", r.msg);
            // The 1500 from the cart row is saved per cart. It has to come back as a decimal for
            // Equal against 1500m to pass.
            Assert.Equal(1500m, Dialogs.Scalar("SELECT kind_wizard_max_discount_amount FROM password_orlogo_kind_max_discount WHERE cart_id = @p0", cart));

            // A cart without a threshold promotion saves nothing.
            Dialogs.Scalar("INSERT INTO password_orlogo_cart VALUES (@p0, NULL, 800, NULL)", cart + 1);
            Assert.True(SharedActions.CheckAndUpdateCartBosgo(cart + 1, FormPlugin.DBRes.conn).is_succeeded);
            // A null result means no row was saved for this cart.
            Assert.Null(Dialogs.Scalar("SELECT id FROM password_orlogo_kind_max_discount WHERE cart_id = @p0", cart + 1));
        }

        [Fact]
        public void A_warehouse_is_registered_in_and_removed_from_the_medicine_availability_service()
        {
            // Registers and then removes the same regno and warehouse pair, so the table ends as
            // it began for that pair. Convert.ToInt64 lets the count match whatever integer type
            // COUNT(*) returns.
            Assert.True(SharedActions.RegisterWarehouseToEmBainuu("5012345", "erp", 7));
            Assert.Equal(1L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM em_bainuu_warehouse WHERE regno = '5012345' AND warehouse_id = 7")));
            Assert.True(SharedActions.RemoveWarehouseFromEmBainuu("5012345", "erp", 7));
            Assert.Equal(0L, Convert.ToInt64(Dialogs.Scalar("SELECT COUNT(*) FROM em_bainuu_warehouse WHERE regno = '5012345' AND warehouse_id = 7")));
        }
    }
}
