/*
 * Exercises the PosAPI3_Staffs Actions client directly. Test documents are written into the Erp_*
 * header and line tables on the host fixture's connection, then passed to PUT_VAT, Load_Barimt,
 * Delete_VAT or the offline path. Results are compared with the static Actions.vatData and
 * vatDataResult, the service state from GetAPI_Info, and the ids written back to the tables. Put
 * wraps PUT_VAT in a transaction and commits or rolls back by its result. Settings aliases the
 * static FormPlugin.DefaultSettings, and the "host" collection keeps test classes that share this
 * connection and static state from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using PluginInterface;
using PosAPI3_Staffs;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    /// <summary>The PosAPI 3.0 client (019) as 004 calls it, against the database and the PosAPI 3.0 stand-in.</summary>
    [Collection("host")]
    public class PosApi3Tests
    {
        static SqlConnection Conn => FormPlugin.DBRes.conn;

        static object Scalar(string sql, params object[] values)
        {
            using (var cmd = new SqlCommand(sql, Conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A new document (Erp_Invoice / Erp_Return / Erp_VatBarimt) with its lines: (group, name, barcode, tax type, qty, price).</summary>
        internal static int Document(string table, string idColumn, string tin, decimal card, params (string grp, string name, string barcode, string taxType, decimal qty, decimal price)[] lines)
        {
            // The next id is the table's largest plus one, or 1 for an empty table. The table name
            // is the prefix of both the _h and the _d table.
            int id = Convert.ToInt32(Scalar("SELECT IFNULL(MAX(" + idColumn + "), 0) + 1 FROM " + table + "_h"));
            // The total splits into cash and card: with card 0 it is all cash, for example 2 ×
            // 1100 + 1 × 800 = 3000.
            decimal total = lines.Sum(l => l.qty * l.price);
            // Only Erp_VatBarimt dates its header with Created_At; the other tables use BillDate.
            string date = table == "Erp_VatBarimt" ? "Created_At" : "BillDate";
            Scalar("INSERT INTO " + table + "_h (" + idColumn + ", BillNo, " + date + ", Merchant_TIN, CashPaidAmount, CardPaidAmount) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                   id, "B" + id, DateTime.Now, tin, total - card, card);
            // Each line takes a VAT rate of 10 when its tax type is VAT_ABLE, and 0 otherwise.
            foreach (var l in lines)
                Scalar("INSERT INTO " + table + "_d (" + idColumn + ", Group_Num, SubjectName, Barcode, TaxType, Vat_Prc, Qty, UnitPrice) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                       id, l.grp, l.name, l.barcode, l.taxType, l.taxType == "VAT_ABLE" ? 10 : 0, l.qty, l.price);
            return id;
        }

        /// <summary>
        /// Card 0 makes an invoice all cash, under the active warehouse's merchant TIN.
        /// </summary>
        static int Invoice(params (string, string, string, string, decimal, decimal)[] lines) => Document("Erp_Invoice", "invoice_order_id", Settings.active_warehouse_merchantTin, 0, lines);

        internal static readonly (string, string, string, string, decimal, decimal) Paracetamol = ("1", "Парацетамол", "4006381333931", "VAT_ABLE", 2, 1100);

        /// <summary>PUT_VAT inside a transaction that is committed when it succeeds, as 004 does.</summary>
        static VAT_Common_Output Put(object id, string fromWhere, string editBillId = "")
        {
            // PUT_VAT writes its ids inside this transaction, so they are kept only if it is
            // committed.
            SqlTransaction tran = Conn.BeginTransaction();
            VAT_Common_Output r = Actions.PUT_VAT(id.ToString(), Conn, tran, editBillId, fromWhere, false);
            // A transaction that has already ended has a null Connection, so the rollback is
            // skipped when PUT_VAT has ended the transaction itself.
            if (r.is_succeeded) tran.Commit(); else if (tran.Connection != null) tran.Rollback();
            return r;
        }

        [Fact]
        public void GetAPI_Info_reads_the_service_state()
        {
            Service_Info info = Actions.GetAPI_Info();
            Assert.True(info.is_succeeded, info.errmsg);
            Assert.Equal(HostSettings.Get("PosApi3.OperatorTIN"), info.operatorTIN);
            Assert.Equal(HostSettings.Get("PosApi3.PosNo"), info.posNo);
            Assert.Contains(info.merchants, m => m.tin == Settings.active_warehouse_merchantTin);
            Assert.True(info.leftLotteries > 0);
        }

        [Fact]
        public void SendData_checks_the_service_and_sends_the_kept_receipts()
        {
            // One second of slack before the call lets a send time stored without fractions of a
            // second still compare as not earlier.
            DateTime before = DateTime.Now.AddSeconds(-1);
            VAT_Common_Output r = Actions.SendData();
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(200, r.status_code);
            Assert.True(Convert.ToDateTime(Actions.GetAPI_Info().lastSentDate) >= before);
        }

        [Fact]
        public void PUT_VAT_issues_a_sale_receipt_and_records_its_ids()
        {
            // The lottery count is read first, because a sale receipt uses one.
            int lotteries = Actions.GetAPI_Info().leftLotteries;
            int id = Invoice(Paracetamol, ("2", "Витамин C", "", "VAT_ABLE", 1, 800));
            VAT_Common_Output r = Put(id, "SALE_INV");
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal("SUCCESS", Actions.vatDataResult.status);
            // Both lines are VAT_ABLE, so they share one receipt: 2 × 1100 + 800 = 3000, and both
            // line rows carry that receipt's id.
            Assert.Equal(3000m, Actions.vatData.totalAmount);
            // The bill id and the first receipt id are written back to the invoice header.
            Assert.Equal(Actions.vatDataResult.id, Scalar("SELECT VAT_BillId FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
            Assert.Equal(Actions.vatDataResult.receipts[0].id, Scalar("SELECT VAT_Id FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Erp_Invoice_d WHERE invoice_order_id = @p0 AND VAT_Row_Id = @p1", id, Actions.vatDataResult.receipts[0].id)));
            Assert.NotEmpty(Actions.vatDataResult.lottery);
            Assert.Equal(lotteries - 1, Actions.GetAPI_Info().leftLotteries);
        }

        [Fact]
        public void Load_Barimt_builds_the_receipt_without_sending_it()
        {
            int id = Invoice(Paracetamol, ("2", "Эмийн ус", "123", "VAT_FREE", 1, 500));
            // Cash 1700 plus card 1000 equals the total, 2200 + 500 = 2700.
            Scalar("UPDATE Erp_Invoice_h SET CashPaidAmount = 1700, CardPaidAmount = 1000 WHERE invoice_order_id = @p0", id);
            SqlTransaction tran = Conn.BeginTransaction();
            // Load_Barimt builds the receipt inside the transaction but sends nothing, so
            // VAT_BillId stays empty.
            Vat3_Bagts v = Actions.Load_Barimt(id.ToString(), Conn, tran, "", "SALE_INV");
            tran.Commit();
            Assert.True(v._is_succeeded, v._errmsg);
            Assert.Equal(2700m, v.totalAmount);
            // VAT is included in the price, and only the 2200 VAT_ABLE line bears it: 2200 × 10 /
            // 110 = 200.
            Assert.Equal(200m, v.totalVAT);
            Assert.Equal("B2C_RECEIPT", v.type);
            // The POS number is the warehouse id in two digits; for example, 1 gives 01.
            Assert.Equal(Settings.active_warehouse_id.ToString("00"), v.posNo);
            // There is one receipt per tax type. The 13-digit barcode is typed EAN13, and 123 is
            // typed OTHER.
            Assert.Equal(new[] { "VAT_ABLE", "VAT_FREE" }, v.receipts.Select(x => x.taxType));
            Assert.Equal("EAN13", v.receipts[0].items[0].barCodeType);
            Assert.Equal("OTHER", v.receipts[1].items[0].barCodeType);
            Assert.Equal(new[] { "CASH", "PAYMENT_CARD" }, v.payments.Select(p => p.code));
            // Without a token, no exchange data is added.
            Assert.Null(v.exchangeData);
            Assert.Equal(DBNull.Value, Scalar("SELECT VAT_BillId FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
        }

        [Fact]
        public void Load_Barimt_adds_the_prescription_and_token_for_a_prescription_sale()
        {
            int id = Invoice(Paracetamol);
            // The invoice's prescription number R-77 matches the Erp_Vat_Emd_h row, whose detail
            // for group 1 carries an insurance amount of 1000.
            Scalar("UPDATE Erp_Invoice_h SET ND_Receipt_Number = 'R-77' WHERE invoice_order_id = @p0", id);
            Scalar("INSERT INTO Erp_Vat_Emd_h (invoice_order_id, ReceiptId, ReceiptNumber, PaidAmount) VALUES (@p0, 'E1', 'R-77', 1200)", id);
            Scalar("INSERT INTO Erp_Vat_Emd_d (invoice_order_id, Group_Num, InsAmount, DetailId) VALUES (@p0, '1', 1000, 'D1')", id);
            SqlTransaction tran = Conn.BeginTransaction();
            // The token passed last becomes the only access_token in exchangeData.
            Vat3_Bagts v = Actions.Load_Barimt(id.ToString(), Conn, tran, "", "SALE_INV", "token-1");
            tran.Commit();
            Assert.True(v._is_succeeded, v._errmsg);
            Assert.Equal("R-77", v.receipts[0].data.receiptNumber);
            Assert.Equal(1000m, v.receipts[0].data.insAmount);
            Assert.Equal("D1", v.receipts[0].items[0].data.detailId);
            Assert.Equal(new List<string> { "token-1" }, v.exchangeData.EMD_ZENRITO_SHIDEH.queryParams.access_token);
        }

        /// <summary>A cash sale of one line as a POS holds it in memory: the move row and its line rows.</summary>
        internal static (DataRow move, List<DataRow> lines) OfflineSale()
        {
            // Only the columns the offline path reads are built, all typed as object. VAT_Id
            // starts null and receives the receipt id.
            var move = new DataTable();
            foreach (string c in new[] { "BillDate", "AmountByTaxGrid", "TotalVAT5RateAmount", "TotalCityTaxAmountPrc", "VAT_Id" }) move.Columns.Add(c, typeof(object));
            // Amount 1100 includes VAT of 100, as 1100 × 10 / 110.
            DataRow row = move.Rows.Add(DateTime.Now, 1100m, 100m, 0m, null);
            var lines = new DataTable();
            foreach (string c in new[] { "SubjectName", "Barcode_TX", "Tax_Product_Code_VAT_Prc", "Qty", "UnitPrice", "Amount", "TotalVAT5RateAmount", "TotalCityTaxAmountPrc" }) lines.Columns.Add(c, typeof(object));
            lines.Rows.Add("Парацетамол", "4006381333931", "", 1m, 1100m, 1100m, 100m, 0m);
            return (row, lines.Rows.Cast<DataRow>().ToList());
        }

        [Fact]
        public void PUT_VAT_Offline_issues_a_cash_receipt_from_rows()
        {
            var (row, lines) = OfflineSale();
            // The POS number for the offline path is set on Actions before the call.
            Actions.posNo = HostSettings.Get("PosApi3.PosNo");
            VAT_Common_Output r = Actions.PUT_VAT_Offline(row, lines);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(Actions.vatDataResult.receipts[0].id, row["VAT_Id"]);
            // The whole 1100 is paid in a single payment.
            Assert.Equal(1100m, Actions.vatData.payments.Single().paidAmount);
        }

        [Fact]
        public void Delete_VAT_cancels_the_recorded_receipt_once_and_a_repeat_is_harmless()
        {
            int id = Invoice(Paracetamol);
            Assert.True(Put(id, "SALE_INV").is_succeeded);
            string billId = Actions.vatDataResult.id;
            // Delete_VAT runs here without a transaction.
            VAT_Common_Output r = Actions.Delete_VAT(id.ToString(), Conn, null, "SALE_INV");
            Assert.True(r.is_succeeded, r.msg);
            // The same cancel sent straight to the service is refused as already done, yet a
            // second Delete_VAT still reports success.
            VAT_Common_Output again = Actions.DeleteReceiptToService("{\"id\":\"" + billId + "\",\"date\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}");
            Assert.False(again.is_succeeded);
            Assert.Contains("Delete already done", again.msg);
            Assert.True(Actions.Delete_VAT(id.ToString(), Conn, null, "SALE_INV").is_succeeded);
        }

        [Fact]
        public void A_return_replaces_the_sale_receipt_and_a_replaced_receipt_cannot_be_replaced_again()
        {
            int sale = Invoice(Paracetamol, ("2", "Витамин C", "", "VAT_ABLE", 1, 800));
            Assert.True(Put(sale, "SALE_INV").is_succeeded);
            string billId = Actions.vatDataResult.id;
            // The return passes the sale's bill id, which becomes the inactiveId of the new
            // receipt.
            int ret = Document("Erp_Return", "return_order_id", Settings.active_warehouse_merchantTin, 0, Paracetamol);
            VAT_Common_Output r = Put(ret, "SALE_RET", billId);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(billId, Actions.vatData.inactiveId);
            Assert.Equal(Actions.vatDataResult.id, Scalar("SELECT VAT_BillId FROM Erp_Return_h WHERE return_order_id = @p0", ret));

            // A second return against the already replaced bill is refused with status 400, and
            // Put's rollback leaves its VAT_BillId empty.
            int ret2 = Document("Erp_Return", "return_order_id", Settings.active_warehouse_merchantTin, 0, Paracetamol);
            r = Put(ret2, "SALE_RET", billId);
            Assert.False(r.is_succeeded);
            Assert.StartsWith("#VAT_Status: 400.", r.msg);
            Assert.Equal(DBNull.Value, Scalar("SELECT VAT_BillId FROM Erp_Return_h WHERE return_order_id = @p0", ret2));
        }

        [Fact]
        public void A_VAT_document_receipt_allows_the_document_to_be_deleted()
        {
            int id = Document("Erp_VatBarimt", "full_id", Settings.active_warehouse_merchantTin, 0, Paracetamol);
            // BARIMT_VOID on a VAT document records the bill id in BillId and sets Allow_Delete to
            // 1.
            VAT_Common_Output r = Put(id, "BARIMT_VOID");
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT Allow_Delete FROM Erp_VatBarimt_h WHERE full_id = @p0", id)));
            Assert.Equal(Actions.vatDataResult.id, Scalar("SELECT BillId FROM Erp_VatBarimt_h WHERE full_id = @p0", id));
        }

        [Fact]
        public void A_refused_receipt_rolls_back_and_is_logged()
        {
            // TIN 999 is not one of the service's merchants, so the receipt is refused.
            int id = Document("Erp_Invoice", "invoice_order_id", "999", 0, Paracetamol);
            VAT_Common_Output r = Put(id, "SALE_INV");
            Assert.False(r.is_succeeded);
            Assert.Contains("Merchant 999 is not registered", r.msg);
            Assert.Equal(DBNull.Value, Scalar("SELECT VAT_BillId FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
            // The refusal is logged once, with a message that starts with the bill number B{id}
            // and status 400.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Erp_Vat_Log WHERE Msg LIKE @p0", "B" + id + "; 400.%")));
        }

        [Fact]
        public void A_sent_sale_is_not_sent_again()
        {
            int id = Invoice(Paracetamol);
            Assert.True(Put(id, "SALE_INV").is_succeeded);
            string billId = Actions.vatDataResult.id;
            // Lotteries are counted after the first send. A second PUT_VAT of the same invoice
            // succeeds without using one or changing the bill id.
            int lotteries = Actions.GetAPI_Info().leftLotteries;
            Assert.True(Put(id, "SALE_INV").is_succeeded);
            Assert.Equal(lotteries, Actions.GetAPI_Info().leftLotteries);
            Assert.Equal(billId, Scalar("SELECT VAT_BillId FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
        }

        [Fact]
        public void A_document_without_lines_is_refused_before_sending()
        {
            // With no lines the total is 0, and Load_Barimt refuses the document with its #2 error
            // before anything is sent.
            int id = Invoice();
            VAT_Common_Output r = Put(id, "SALE_INV");
            Assert.False(r.is_succeeded);
            Assert.StartsWith("Load_Barimt Алдаа гарлаа #2.", r.msg);
        }

        [Fact]
        public void With_the_service_down_the_calls_report_an_error()
        {
            string url = Settings.posapi3_URL_base;
            // Port 1 on the loopback address makes each call fail to connect. The setting is
            // static, so the finally block restores it for later tests.
            Settings.posapi3_URL_base = "http://127.0.0.1:1";
            try
            {
                Service_Info info = Actions.GetAPI_Info();
                Assert.False(info.is_succeeded);
                Assert.StartsWith("ERR...", info.errmsg);
                Assert.False(Actions.SendData().is_succeeded);
                VAT_Common_Output r = Put(Invoice(Paracetamol), "SALE_INV");
                Assert.False(r.is_succeeded);
                // No HTTP reply arrives, so the status code stays 0 and the message names
                // CreateReceipt.
                Assert.Equal(0, r.status_code);
                Assert.StartsWith("CreateReceipt Error", r.msg);
            }
            finally { Settings.posapi3_URL_base = url; }
        }
    }
}
