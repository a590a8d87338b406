/*
 * Tests the EMD e-prescription client against the database and the EMD services. Login picks the
 * EMD version and gets a token, Bill writes a RECEIPT row with its RECEIPT_DETAIL lines, and Send
 * posts it inside a transaction that is committed only on success. Status reads the prescription's
 * state back after each send or return. xUnit creates a new instance for each test, so the EMD
 * version, PosAPI version and v3 token URL are captured before the test runs and restored in
 * Dispose.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using EMD_Staffs;
using PluginInterface;
using Xunit;
using Settings = PluginInterface.FormPlugin.DefaultSettings;

namespace Tests
{
    /// <summary>The EMD e-prescription client (018) and the example of its jobs: tokens, prescriptions, sending and returning bills,
    /// the drug list and the checks, against the database, the EMD stand-in and the Dravonix stand-in.</summary>
    [Collection("host")]
    public class EmdStaffsTests : IDisposable
    {
        /// <summary>
        /// Two patient register numbers used throughout; Regno100 is the one the full-discount
        /// check reports as true.
        /// </summary>
        const string Regno = "УБ99010112", Regno100 = "УБ85020233";
        /// <summary>
        /// Captured at construction, before the test body changes anything, so Dispose can put them
        /// back.
        /// </summary>
        readonly Settings.EMDJOR_VERSION emdjor = Settings.emdjor_Version;
        readonly Settings.POSAPI_VERSION posapi = Settings.posapi_Version;
        readonly string v3TokenUrl = Settings.emd_v3_token_URL_base;

        public void Dispose()
        {
            Settings.emdjor_Version = emdjor;
            Settings.posapi_Version = posapi;
            Settings.emd_v3_token_URL_base = v3TokenUrl;
        }

        static SqlConnection Conn => FormPlugin.DBRes.conn;

        static object Scalar(string sql, params object[] values)
        {
            using (var cmd = new SqlCommand(sql, Conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Chooses the EMD version and gets a token with the pharmacy's EMD user.</summary>
        static void Login(Settings.EMDJOR_VERSION version)
        {
            Settings.emdjor_Version = version;
            // The token is kept by Actions in the static emd_token, which later calls and the
            // asserts read.
            EMD_Common_Output t = Actions.EMD_Get_Token(Settings.nd_username, Settings.nd_password);
            Assert.True(t.is_succeeded, t.msg);
        }

        /// <summary>A sold bill for a prescription with its lines (name, EMD drug id or none, count, price, insurance part);
        /// closed with a POS receipt number unless closed is false.</summary>
        static string Bill(int prescription, bool closed, params (string name, int? tblt, decimal count, decimal price, decimal ins)[] lines)
        {
            // The next POS number is one above the highest in RECEIPT, so an empty table gives
            // 7001.
            string posNo = Scalar("SELECT IFNULL(MAX(CAST(POS_NO AS SIGNED)), 7000) + 1 FROM RECEIPT").ToString();
            // An unclosed bill gets a null INTERNAL_RCPT_NO, and a closed one gets "R" plus the
            // current ticks.
            Scalar("INSERT INTO RECEIPT (POS_NO, RECEIPT_ID, INTERNAL_RCPT_NO, RECEIPT_DATE) VALUES (@p0, @p1, @p2, @p3)",
                   posNo, prescription, closed ? "R" + DateTime.Now.Ticks : null, DateTime.Now);
            // TOTALAMT is count × price less the insurance part, and VATAMT is that total divided
            // by 11 and rounded to 2 places; for example, 15 × 200 − 1500 = 1500 gives VAT 136.36.
            foreach (var l in lines)
                Scalar("INSERT INTO RECEIPT_DETAIL (POS_NO, NAME, [COUNT], COSTAMT, TOTALAMT, INSAMT, VATAMT, TBLT_ID, PACK_GROUP) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 1)",
                       posNo, l.name, l.count, l.price, l.count * l.price - l.ins, l.ins, Math.Round((l.count * l.price - l.ins) / 11, 2), l.tblt);
            return posNo;
        }

        static EMD_Common_Output Send(string posNo)
        {
            SqlTransaction tran = Conn.BeginTransaction();
            EMD_Common_Output r = Actions.EMD_Send_Bill(posNo, Conn, tran);
            // A SqlTransaction whose Connection is null has already been completed, so it is
            // committed or rolled back only while it still has one.
            if (tran.Connection != null) { if (r.is_succeeded) tran.Commit(); else tran.Rollback(); }
            return r;
        }

        /// <summary>
        /// The prescription's state at EMD as an int; the tests expect 3 after a send and 2 after a
        /// return.
        /// </summary>
        static int Status(string number, string regno) => Convert.ToInt32(Actions.EMD_Get_Receipt(number, regno).status);

        [Fact]
        public void EMD_Get_Token_gets_a_token_from_the_v2_and_the_v3_token_service()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            // The v2 token is kept to show that the v3 login replaces it with a different token,
            // not one from the relay, lasting 3600 seconds.
            EMD_Token v2 = Actions.emd_token;
            Assert.False(string.IsNullOrEmpty(v2.access_token));
            Login(Settings.EMDJOR_VERSION.EMDJOR_3X);
            Assert.NotEqual(v2.access_token, Actions.emd_token.access_token);
            Assert.False(Actions.emd_token.is_from_dravonix);
            Assert.Equal(3600, Actions.emd_token.expires_in);
        }

        [Fact]
        public void Without_the_v3_token_service_the_Dravonix_relay_gives_the_token_and_carries_the_calls()
        {
            // Reflection resets the private static direct_token_loaded to false. With the v3 token
            // URL pointed at a closed port, the login is then expected to take its token from the
            // relay, and later calls go through it too.
            typeof(Actions).GetField("direct_token_loaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Settings.emd_v3_token_URL_base = "http://127.0.0.1:1";
            Login(Settings.EMDJOR_VERSION.EMDJOR_3X);
            Assert.True(Actions.emd_token.is_from_dravonix);

            EMD_Receipt r = Actions.EMD_Get_Receipt("25010002", Regno100);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal("Сарнай", r.patientFirstName);
            // The receipt-number check runs with PosAPI 3 selected, and an unknown number still
            // returns a successful call with status 404.
            Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_3X;
            EMD_Common_Output c = Actions.EMD_CheckPosRno("R-unknown");
            Assert.True(c.is_succeeded, c.msg);
            Assert.Equal(404, c.status_code);
        }

        [Fact]
        public void EMD_Get_Receipt_reads_a_prescription_by_number_and_register_number()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            // The register number is passed in lower case and still matches the prescription.
            EMD_Receipt r = Actions.EMD_Get_Receipt("25010001", "уб99010112");
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal("Бат", r.patientLastName);
            Assert.Equal("Энгийн жор", r.receiptTypeName.ToString());
            Assert.Equal(2, r.receiptDetails.Count);

            Login(Settings.EMDJOR_VERSION.EMDJOR_3X);
            // The v3 read of the same prescription also returns the number and each line's drug
            // name and id.
            r = Actions.EMD_Get_Receipt("25010001", "уб99010112");
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal("25010001", r.receiptNumber);
            Assert.Equal("Амоксициллин 250мг", r.receiptDetails[1].tbltName);
            Assert.Equal(5002, Convert.ToInt32(r.receiptDetails[1].tbltId));
        }

        [Fact]
        public void An_unknown_prescription_is_not_found_and_a_stale_v2_token_is_renewed()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            Assert.Equal("ZENRITO олдсонгүй.", Actions.EMD_Get_Receipt("25019999", Regno).msg);
            // Overwriting the access token makes the next v2 call use a token the service rejects.
            // The call must still succeed and leave a new token in place.
            Actions.emd_token.access_token = "stale";
            EMD_Receipt r = Actions.EMD_Get_Receipt("25010001", Regno);
            Assert.True(r.is_succeeded, r.msg);
            Assert.NotEqual("stale", Actions.emd_token.access_token);

            Login(Settings.EMDJOR_VERSION.EMDJOR_3X);
            // Under v3, the same prescription read with the other patient's register number
            // reports 404 in its message.
            Assert.Contains("404", Actions.EMD_Get_Receipt("25010001", Regno100).msg);
        }

        [Fact]
        public void EMD_Send_Bill_sends_a_sold_bill_or_shows_its_JSON()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            // Three lines, the last without an EMD drug id. The JSON preview counts only the two
            // drug lines (detCnt 2) and sums their insurance parts, 600 + 1500 = 2100.
            string pos = Bill(25010001, true, ("Парацетамол 500мг", 5001, 20, 60, 600), ("Амоксициллин 250мг", 5002, 15, 200, 1500), ("Уут", null, 1, 100, 0));
            // The fourth argument returns the JSON in msg instead of sending, and no transaction
            // is passed.
            string json = Actions.EMD_Send_Bill(pos, Conn, null, true).msg;
            Assert.Contains("\"detCnt\": 2", json);
            Assert.Contains("\"insAmt\": 2100.0", json);
            // The finally returns the bill even when an assert fails, so the prescription can be
            // sold again by later tests.
            try
            {
                EMD_Common_Output r = Send(pos);
                Assert.True(r.is_succeeded, r.msg);
                // A sent bill is flagged Y, gets a TTD_NUMBER, and its prescription moves to
                // status 3.
                Assert.Equal("Y", Scalar("SELECT EBARIMT_FLAG FROM RECEIPT WHERE POS_NO = @p0", pos));
                Assert.NotEqual(DBNull.Value, Scalar("SELECT TTD_NUMBER FROM RECEIPT WHERE POS_NO = @p0", pos));
                Assert.Equal(3, Status("25010001", Regno));
            }
            finally { Actions.EMD_Return_Bill(pos, Conn, null); }
        }

        [Fact]
        public void A_bill_not_closed_without_drug_lines_refused_by_EMD_or_in_v3_is_not_sent()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            // A bill without INTERNAL_RCPT_NO counts as not closed and is refused before anything
            // is sent.
            Assert.Equal("Баримт битүүлээгүй байна. Дамжуулах боломжгүй", Send(Bill(25010001, false, ("Парацетамол 500мг", 5001, 20, 60, 600))).msg);

            string noDrugs = Bill(25010001, true, ("Уут", null, 1, 100, 0));
            Assert.Equal("Дамжуулах баримтын мөр олдсонгүй.", Send(noDrugs).msg);
            // A bill with no drug lines is refused and logged in EBARIMT_MSG with warning type 11
            // under its POS number.
            Assert.Equal("11", Scalar("SELECT WARNING_TYPE FROM EBARIMT_MSG WHERE REFERENCE_NO = @p0", noDrugs));

            string dispensed = Bill(25010003, true, ("Парацетамол 500мг", 5001, 10, 60, 300));
            // Prescription 25010003 is already dispensed at EMD, so the service's 1001 error comes
            // back in the message and the bill stays flagged N.
            Assert.StartsWith("Get EMD response: \"1001: Prescription 25010003 was already dispensed", Send(dispensed).msg);
            Assert.Equal("N", Scalar("SELECT EBARIMT_FLAG FROM RECEIPT WHERE POS_NO = @p0", dispensed));

            Settings.emdjor_Version = Settings.EMDJOR_VERSION.EMDJOR_3X;
            // Under v3, the send is refused outright with the fixed message.
            Assert.Equal("Ebarimt v3 системэд POST биелүүлдэггүй!", Send(dispensed).msg);
        }

        [Fact]
        public void EMD_Return_Bill_returns_a_sent_bill_and_opens_its_prescription()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            string pos = Bill(25010002, true, ("Амлодипин 5мг", 5003, 30, 150, 3600));
            Assert.True(Send(pos).is_succeeded);
            Assert.Equal(3, Status("25010002", Regno100));

            EMD_Common_Output r = Actions.EMD_Return_Bill(pos, Conn, null);
            Assert.True(r.is_succeeded, r.msg);
            Assert.Equal(2, Status("25010002", Regno100));
            // A second return of the same bill gets EMD error 1004, and an unknown POS number is
            // refused with a message naming it.
            Assert.StartsWith("Return EMD response: \"1004", Actions.EMD_Return_Bill(pos, Conn, null).msg);
            Assert.Equal("999999  тийм баримт олдсонгүй", Actions.EMD_Return_Bill("999999", Conn, null).msg);
        }

        [Fact]
        public void EMD_Get_List_downloads_the_drug_list_and_EMD_Save_List_stores_it()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            var items = new EMD_List_items();
            Assert.True(Actions.EMD_Get_List(items));
            // The downloaded list has three items, and saving writes them to
            // EMD_GOODS_SERVICE_API, where they are read back by BILL_ID.
            Assert.Equal(3, items.data.Count);
            Assert.True(Actions.EMD_Save_List(items, Conn));
            Assert.Equal("Амлодипин", Scalar("SELECT TBLT_NAME_MON FROM EMD_GOODS_SERVICE_API WHERE BILL_ID = 5003"));
            Assert.Equal(new DateTime(2027, 1, 1, 8, 0, 0), Scalar("SELECT TBLT_LIFE_DATE FROM EMD_GOODS_SERVICE_API WHERE BILL_ID = 5001"));

            // Changing one item's tbltType makes the save fail, and the stored procedure's failure
            // is the newest row in INFO_CONN_LOG.
            items.data[0].tbltType = "эм";
            Assert.False(Actions.EMD_Save_List(items, Conn));
            Assert.StartsWith("SP_SAVE_EMD_GOODS_SERVICE_API болсонгүй", (string)Scalar("SELECT ERROR_MSG FROM INFO_CONN_LOG ORDER BY ID DESC LIMIT 1"));
        }

        [Fact]
        public void EMD_CheckPosRno_checks_a_sent_receipt_number_at_EMD()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_2X);
            string pos = Bill(25010001, true, ("Парацетамол 500мг", 5001, 20, 60, 600));
            string rno = Scalar("SELECT INTERNAL_RCPT_NO FROM RECEIPT WHERE POS_NO = @p0", pos).ToString();
            Assert.True(Send(pos).is_succeeded);
            try
            {
                // Under PosAPI 2, a sent receipt number gives 1000. Under PosAPI 3, it gives HTTP
                // 200 with a message ending in SENT.
                Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_2X;
                Assert.Equal(1000, Actions.EMD_CheckPosRno(rno).status_code);
                Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_3X;
                EMD_Common_Output c = Actions.EMD_CheckPosRno(rno);
                Assert.Equal(200, c.status_code);
                Assert.EndsWith("SENT", c.msg);
            }
            finally { Actions.EMD_Return_Bill(pos, Conn, null); }
            // Once the finally has returned the bill, the same number checked under PosAPI 2 gives
            // 1005.
            Settings.posapi_Version = Settings.POSAPI_VERSION.POSAPI_2X;
            Assert.Equal(1005, Actions.EMD_CheckPosRno(rno).status_code);
        }

        [Fact]
        public void EMD_CheckIs100percentPerson_tells_a_person_with_a_full_discount()
        {
            // Both EMD versions must give the same answer: a full discount for Regno100 and none
            // for Regno.
            foreach (var version in new[] { Settings.EMDJOR_VERSION.EMDJOR_2X, Settings.EMDJOR_VERSION.EMDJOR_3X })
            {
                Login(version);
                Assert.True(Actions.EMD_CheckIs100percentPerson(Regno100).bool_result);
                Assert.False(Actions.EMD_CheckIs100percentPerson(Regno).bool_result);
            }
        }

        [Fact]
        public void EMD3_CheckIfZenritoSent_tells_a_dispensed_prescription()
        {
            Login(Settings.EMDJOR_VERSION.EMDJOR_3X);
            // 25010003 is the prescription EMD already holds as dispensed, and 25010002 is one it
            // does not.
            EMD_Common_Output sent = Actions.EMD3_CheckIfZenritoSent("25010003", Regno);
            Assert.True(sent.is_succeeded, sent.msg);
            Assert.True(sent.bool_result);
            Assert.False(Actions.EMD3_CheckIfZenritoSent("25010002", Regno100).bool_result);
        }
    }
}
