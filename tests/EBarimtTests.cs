/*
 * Exercises the e-receipt facade end to end. Each test builds its own invoice or return rows
 * through PosApi3Tests.Document and Dialogs.Scalar, then calls an Actions method. It checks the
 * returned output, the static results Actions keeps afterwards (vatDataResult, vatData) and the
 * rows written back to the database. Tests that change a shared DefaultSettings value or a static
 * Actions field restore it in a finally block, because tests in the "host" collection run one
 * after another on the same static state. The exchange-URL, pharmacy-flag and service-setup tests
 * call the PosAPI 3.0 service at posapi3_URL_base directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EBarimt_Staffs;
using PluginInterface;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    /// <summary>The e-receipt facade (004) as the slips, 018 and the installer call it, against the database and the PosAPI 3.0 and tax-authority stand-ins.</summary>
    [Collection("host")]
    public class EBarimtTests
    {
        static SqlConnection Conn => FormPlugin.DBRes.conn;
        /// <summary>
        /// Both properties read the live shared value on each use, so changing posapi3_URL_base
        /// also changes what Url returns afterwards.
        /// </summary>
        static string Url => Settings.posapi3_URL_base;

        /// <summary>A sale invoice of one VAT line (019's tables) and its order move.</summary>
        static int SaleMove()
        {
            // Document writes the invoice header and one line for the active warehouse's merchant
            // TIN, and its id becomes the key of the order move below.
            int id = PosApi3Tests.Document("Erp_Invoice", "invoice_order_id", Settings.active_warehouse_merchantTin, 0, PosApi3Tests.Paracetamol);
            // @p0 appears twice, so the same id fills move_id and baka_hd_row_id, and "B" + id
            // gives each run its own store-out number.
            Dialogs.Scalar("INSERT INTO Hawb_mn_orderMove (move_id, baka_hd_row_id, warehouse_id, store_out_no, total_vat) VALUES (@p0, @p0, 1, @p1, 200)", id, "B" + id);
            return id;
        }

        [Fact]
        public void PUT_VAT_issues_the_receipt_of_a_sale_move()
        {
            int id = SaleMove();
            // A successful issue leaves its result in the static Actions.vatDataResult, which the
            // asserts read after the call.
            VAT_Common_Output r = Actions.PUT_VAT(id.ToString(), Conn, null);
            Assert.True(r.is_succeeded, r.msg);
            Assert.True(Actions.vatDataResult.success);
            Assert.NotEmpty(Actions.vatDataResult.lottery);
            Assert.NotEmpty(Actions.vatDataResult.qrData);
            // The package bill id and the bill id are written back to the invoice header as
            // VAT_BillId and VAT_Id respectively.
            Assert.Equal(Actions.vatDataResult.billId_bagts, Dialogs.Scalar("SELECT VAT_BillId FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
            Assert.Equal(Actions.vatDataResult.billId, Dialogs.Scalar("SELECT VAT_Id FROM Erp_Invoice_h WHERE invoice_order_id = @p0", id));
        }

        [Fact]
        public void PUT_VAT_refuses_without_a_version_an_open_move_or_with_another_merchant_TIN()
        {
            int id = SaleMove();
            // posapi_Version is global, so the finally puts POSAPI_3X back and later tests in the
            // collection can still issue receipts.
            Settings.posapi_Version = Settings.POSAPI_VERSION.none;
            try { Assert.StartsWith("PosAPI3_хувилбар сонгоогүй", Actions.PUT_VAT(id.ToString(), Conn, null).msg); }
            finally { Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_3X; }

            // An id with no move row is refused with the fixed message checked here.
            Assert.Equal("БК үүсгэхэд ddtd суурь өгөгдөл олдсонгүй", Actions.PUT_VAT("-1", Conn, null).msg);

            // A PosAPI 2 customer of another TIN: the bill of a move with a customer TIN is marked non-VAT.
            Dialogs.Scalar("INSERT INTO Hawb_mn_orderMove_Vat_BillData (move_id, cust_regno, cust_regno_TIN) VALUES (@p0, 'УБ99112233', '7654321')", id);
            // These static PosAPI 2 customer fields get the same register number and TIN as the
            // bill-data row above, and they are cleared in the finally so they don't carry into
            // other tests.
            Actions.posapi2_regno = "УБ99112233";
            Actions.posapi2_regno_TIN = "7654321";
            try
            {
                // Called as SALE_RET with an empty return bill id. The refusal must also set
                // is_noat to 1 on the bill-data row and leave vatDataResult null, so no receipt
                // result remains.
                VAT_Common_Output r = Actions.PUT_VAT(id.ToString(), Conn, null, string.Empty, "SALE_RET");
                Assert.False(r.is_succeeded);
                Assert.Contains("Энэ ДДТД-р БАРИМТ үүсгэхийг зөвшөөрөхгүй", r.msg);
                Assert.Equal(1, Convert.ToInt32(Dialogs.Scalar("SELECT is_noat FROM Hawb_mn_orderMove_Vat_BillData WHERE move_id = @p0", id)));
                Assert.Null(Actions.vatDataResult);
            }
            finally { Actions.posapi2_regno = Actions.posapi2_regno_TIN = string.Empty; }
        }

        [Fact]
        public void A_customer_return_logs_in_to_the_data_station_and_registers_its_exchange_URL()
        {
            int sale = SaleMove();
            Assert.True(Actions.PUT_VAT(sale.ToString(), Conn, null).is_succeeded);
            // The sale's package bill id is kept so the return below can name the bill it
            // reverses.
            string billId = Actions.vatDataResult.billId_bagts;
            // Deleting the exchange URL first lets the final assert show that the return itself
            // registered one.
            Actions.Api3_DeleteExchangeURL(Url);

            // The return uses the same Document helper with the return table and key. Its move row
            // has no store-out number or VAT, and its bill data carries a customer TIN and a
            // writer id.
            int ret = PosApi3Tests.Document("Erp_Return", "return_order_id", Settings.active_warehouse_merchantTin, 0, PosApi3Tests.Paracetamol);
            Dialogs.Scalar("INSERT INTO Hawb_mn_orderMove (move_id, warehouse_id) VALUES (@p0, 1)", ret);
            Dialogs.Scalar("INSERT INTO Hawb_mn_orderMove_Vat_BillData (move_id, cust_regno, cust_regno_TIN, writer_id) VALUES (@p0, 'УБ99112233', '7654321', 'W1')", ret);

            // Passing billId with SALE_RET makes this a return of the earlier sale, and
            // Actions.vatData then holds that id as returnBillId.
            VAT_Common_Output r = Actions.PUT_VAT(ret.ToString(), Conn, null, billId, "SALE_RET");
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(billId, Actions.vatData.returnBillId);
            // Single() also fails unless exactly one exchange URL is listed after the return.
            Assert.Equal("https://dtap.tax.gov.mn/data_station/sendApi", Actions.Api3_GetExchangeURLs(Url).Single().exchangeUrl);
        }

        [Fact]
        public void PUT_VAT_Offline_issues_a_receipt_from_sale_rows()
        {
            // The offline path takes a sale row and its lines rather than a move id, and the POS
            // number is read from host settings into Actions.posNo_3 before the call.
            var (row, lines) = PosApi3Tests.OfflineSale();
            Actions.posNo_3 = HostSettings.Get("PosApi3.PosNo");
            VAT_Common_Output r = Actions.PUT_VAT_Offline(row, lines);
            Assert.True(r.is_succeeded, r.msg);
            Assert.True(Actions.vatDataResult.success);
            // The issued bill id is written into the passed row's VAT_Id column, so the row itself
            // carries the result.
            Assert.Equal(row["VAT_Id"], Actions.vatDataResult.billId);
        }

        [Fact]
        public void A_receipt_is_cancelled_by_its_id_and_a_later_cancel_of_its_document_is_harmless()
        {
            int id = SaleMove();
            Assert.True(Actions.PUT_VAT(id.ToString(), Conn, null).is_succeeded);
            // Cancelling by bill id and date succeeds once. A second cancel returns a message
            // about a delete already done, and a cancel by document id afterwards still succeeds.
            VAT_Common_Output r = Actions.ReturnBill_ByDDTD(Actions.vatDataResult.billId, Actions.vatDataResult.date);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Contains("Delete already done", Actions.ReturnBill_ByDDTD(Actions.vatDataResult.billId, Actions.vatDataResult.date).msg);
            Assert.True(Actions.ReturnBill(id.ToString(), Conn, null).is_succeeded);
        }

        [Fact]
        public void SendData_sends_the_kept_receipts()
        {
            // One second of slack keeps a send made within the same second counting, since
            // lastSentDate from the service info must be at or after this time.
            DateTime before = DateTime.Now.AddSeconds(-1);
            SendData_Output r = Actions.SendData();
            Assert.True(r.success, r.message);
            Assert.True(Convert.ToDateTime(Actions.API_getInformation().extraInfo.lastSentDate) >= before);
            // With no PosAPI version chosen, the send fails.
            Assert.False(Actions.SendData(Settings.POSAPI_VERSION.none).success);
        }

        [Fact]
        public void API_getInformation_reads_the_service_and_reports_one_that_does_not_answer()
        {
            API_Info info = Actions.API_getInformation();
            Assert.True(info.is_succeeded, info.errmsg);
            // json is the raw service answer. It must contain the operator TIN from host settings
            // and must not contain the paymentTypes text given here.
            Assert.Contains(HostSettings.Get("PosApi3.OperatorTIN"), info.json);
            Assert.DoesNotContain("paymentTypes\": [", info.json);
            Assert.True(info.extraInfo.countLottery > 0);

            // Down: the service does not run (its port is closed) and can't be started here.
            Settings.posapi3_URL_base = "http://127.0.0.1:1";
            try
            {
                info = Actions.API_getInformation();
                Assert.False(info.is_succeeded);
                Assert.Contains("үйлчилгээ HTTP-хүсэлт timeout", info.errmsg);
            }
            finally { Settings.posapi3_URL_base = HostSettings.Get("DefaultSettings.posapi3_URL_base"); }
        }

        [Fact]
        public void The_exchange_URL_is_listed_created_once_and_deleted()
        {
            // Starting with no exchange URL shows that create and delete each succeed once and
            // fail the second time.
            Actions.Api3_DeleteExchangeURL(Url);
            Assert.Empty(Actions.Api3_GetExchangeURLs(Url));
            Assert.True(Actions.Api3_CreateExchangeURL(Url).is_succeeded);
            Assert.False(Actions.Api3_CreateExchangeURL(Url).is_succeeded);
            Assert.Equal("TAXPAYER", Actions.Api3_GetExchangeURLs(Url).Single().type);
            Assert.True(Actions.Api3_DeleteExchangeURL(Url).is_succeeded);
            Assert.False(Actions.Api3_DeleteExchangeURL(Url).is_succeeded);
        }

        [Fact]
        public void The_pharmacy_flag_is_set_and_read()
        {
            Assert.True(Actions.Api3_SetEmiinsanBox(Url, true).is_succeeded);
            Assert.True(Actions.Api3_CheckEmiinsanBox(Url).bool_result);
            Assert.True(Actions.Api3_SetEmiinsanBox(Url, false).is_succeeded);
            Assert.False(Actions.Api3_CheckEmiinsanBox(Url).bool_result);
        }

        [Fact]
        public void The_service_is_set_up_with_an_ITC_token_and_the_merchant_added_to_the_POS()
        {
            // Api3_CheckExits returns an HTTP status: 200 from the running service and 0 when
            // nothing answers.
            Assert.Equal(200, Actions.Api3_CheckExits(Url));
            Assert.Equal(0, Actions.Api3_CheckExits("http://127.0.0.1:1"));
            // An empty token is refused before any service is created.
            Assert.False(Actions.Api3_CreateService(string.Empty, Url).is_succeeded);

            VAT_Common_Output token = Actions.Api3_Get_Token(Url, "operator", "secret");
            Assert.True(token.is_succeeded, token.msg);
            Assert.StartsWith("0x", token.data.ToString());
            Assert.True(Actions.Api3_CreateService(token.data.ToString(), Url).is_succeeded);
            Assert.True(Actions.Api3_SendData(Url).is_succeeded);

            PosAPI3_ServiceInfo service = Actions.Api3_GetServiceInfo(Url);
            // Appending the current ticks to the service's posId gives a POS id no earlier run
            // used, so the merchant starts out not added to it.
            string tin = service.merchants[0].tin, pos = service.posId + DateTime.Now.Ticks;
            Assert.Equal(false, Actions.Api3_CheckMerchantOnOperator(token.data.ToString(), tin, pos).data);
            VAT_Common_Output merchant = Actions.Api3_GetMerchantID(token.data.ToString(), tin);
            Assert.True(merchant.is_succeeded, merchant.msg);
            Assert.True(Actions.Api3_AddMerchantOnOperator(token.data.ToString(), merchant.data.ToString(), pos).is_succeeded);
            Assert.Equal(true, Actions.Api3_CheckMerchantOnOperator(token.data.ToString(), tin, pos).data);
            // An unknown TIN and a malformed token are both refused.
            Assert.False(Actions.Api3_GetMerchantID(token.data.ToString(), "X1").is_succeeded);
            Assert.False(Actions.Api3_AddMerchantOnOperator("0xbad", merchant.data.ToString(), pos).is_succeeded);
        }
    }
}
