/*
 * Builds JSON requests for the sale, sale-confirm, cash-sale-complete, void and settlement calls,
 * posts each one over HTTP, and turns the reply into a DTBSaleResp. Each static method on
 * DTBConnClient fills a request wrapper, serializes it with Newtonsoft.Json, hands the text to
 * HTTP_POST_Request and deserializes whatever text comes back. A wrapper holds a service_name set
 * by its own field initializer plus a service_params object. HTTP_POST_Request sends every request
 * to the shared static service_url with the shared MSP_AUTH_KEY header, so changing either static
 * field affects all later calls. Failures raised as WebException become a JSON DTBSaleResp with
 * status false and an error in response.Exception, so callers read success and failure the same
 * way.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using EBarimt_Staffs;

namespace PluginForms
{
    /// <summary>
    /// Serves only as an outer class grouping the nested request, response and parameter types; it
    /// has no state of its own.
    /// </summary>
    public class DTBStruct
    {
        public DTBStruct()
        {
        }

        /// <summary>
        /// Payload for DTBCashSaleComplete. Newtonsoft writes the public properties under their own
        /// names; the private backing fields are not written because they are non-public.
        /// </summary>
        public class CashSaleCompleteParams
        {
            private string dbRefNo;
            private List<JObject> vatpsData;
            private JObject loyaltyData;

            public CashSaleCompleteParams() { }
            /// <summary>
            /// Without an attribute the property name itself, db_ref_no, becomes the JSON key.
            /// </summary>
            public string db_ref_no { get => dbRefNo; set => dbRefNo = value; }

            [JsonProperty("vatps_data")]
            public List<JObject> vatps_data { get => vatpsData; set => vatpsData = value; }

            [JsonProperty("loyalty_data")]
            public JObject loyalty_data { get => loyaltyData; set => loyaltyData = value; }
        }
        public class CashSaleCompleteReq
        {
            /// <summary>
            /// Each request wrapper sets its service_name through a field initializer, so a freshly
            /// built request already names its service; the public setter still lets a caller
            /// replace it before serialization.
            /// </summary>
            private string serviceName = j.bg(-587285199);
            private CashSaleCompleteParams serviceParams;

            public CashSaleCompleteReq() { }
            public string service_name { get => serviceName; set => serviceName = value; }
            public CashSaleCompleteParams service_params { get => serviceParams; set => serviceParams = value; }
        }

        public class DTBConnClient
        {
            public DTBConnClient() { }

            /// <summary>
            /// service_url and MSP_AUTH_KEY are public, static and writable, so every call shares
            /// them. HTTP_POST_Request reads both when it sends, so any reassignment takes effect
            /// on the next request.
            /// </summary>
            public static string service_url = j.bg(-587285208);
            static public string MSP_AUTH_KEY = j.bg(-587285233);

            /// <summary>
            /// Posts a sale for amount under db_ref_no and returns the reply parsed as DTBSaleResp.
            /// Amount travels as a string exactly as given; nothing here parses or formats it.
            /// Exceptions other than WebException while sending, and JSON errors while parsing the
            /// reply, are not caught here and reach the caller.
            /// </summary>
            static public DTBSaleResp DTBdoSaleTransaction(string db_ref_no, string amount, string bill_type = "1", JObject loyalty_data = null)
            {
                DTBSaleReq req = new DTBSaleReq();
                req.service_params = new SaleParams();
                req.service_params.db_ref_no = db_ref_no;
                req.service_params.amount = amount;

                // Only a non-empty bill_type replaces the value from SaleParams' initializer. For
                // example, bill_type "3" is sent as "3", while null or an empty string keeps the
                // initializer's value rather than sending nothing.
                if (bill_type != string.Empty && bill_type != null)
                {
                    req.service_params.vatps_bill_type = bill_type;
                }

                // When loyalty_data is null the property stays null, and under Newtonsoft's
                // default settings it is still written to the JSON as null.
                if(loyalty_data != null)
                {
                    req.service_params.loyalty_data = loyalty_data;
                }

                string sReq = Newtonsoft.Json.JsonConvert.SerializeObject(req);

                string sResp = HTTP_POST_Request(j.bg(-587285135), sReq);

                // After a WebException the text here is the JSON built by treatException2String.
                // Deserializing it gives status false with response.Exception set, rather than a
                // thrown error.
                DTBSaleResp resp = Newtonsoft.Json.JsonConvert.DeserializeObject<DTBSaleResp>(sResp);

                return resp;
            }

            /// <summary>
            /// Confirms a completed sale by sending ddtd, trace_no, the is_vatps flag and a single
            /// VAT bill amount and lottery as flat fields; vatps_data is left null.
            /// </summary>
            static public DTBSaleResp DTBconfirmSaleCompleted(
                string db_ref_no, string ddtd, string trace_no, string is_vatps,
                string vatps_bill_amount, string vatps_lottery, List<JObject> ebarimt_data)
            {
                DTBSaleConfirmReq req = new DTBSaleConfirmReq();
                req.service_params = new SaleCompleteParams();
                req.service_params.db_ref_no = db_ref_no;
                req.service_params.ddtd = ddtd;
                req.service_params.is_vatps = is_vatps;
                req.service_params.trace_no = trace_no;
                req.service_params.vatps_bill_amount = vatps_bill_amount;
                req.service_params.vatps_lottery = vatps_lottery;
                // ebarimt_data passes through as raw JObject items, so its shape is whatever the
                // caller built; a null list leaves the property null.
                if (ebarimt_data != null)
                {
                    req.service_params.ebarimt_data = ebarimt_data;
                }

                string sReq = Newtonsoft.Json.JsonConvert.SerializeObject(req);

                string sResp = HTTP_POST_Request(j.bg(-587285126), sReq);
                DTBSaleResp resp = Newtonsoft.Json.JsonConvert.DeserializeObject<DTBSaleResp>(sResp);

                return resp;
            }
            /// <summary>
            /// Carries VAT details as a list of JsonVatpsData entries, each with its own ddtd, bill
            /// amount and lottery, instead of the flat fields. Here ddtd, vatps_bill_amount and
            /// vatps_lottery on SaleCompleteParams stay null and are serialized as null. Both
            /// overloads post with the same service argument and with DTBSaleConfirmReq's
            /// service_name.
            /// </summary>
            static public DTBSaleResp DTBconfirmSaleCompleted(
                string db_ref_no, string trace_no, string is_vatps,List<JsonVatpsData> vatps_data, List<JObject> ebarimt_data)
            {
                DTBSaleConfirmReq req = new DTBSaleConfirmReq();
                req.service_params = new SaleCompleteParams();
                req.service_params.db_ref_no = db_ref_no;
                req.service_params.is_vatps = is_vatps;
                req.service_params.trace_no = trace_no;
                req.service_params.vatps_data = vatps_data;
                if (ebarimt_data != null)
                {
                    req.service_params.ebarimt_data = ebarimt_data;
                }

                string sReq = Newtonsoft.Json.JsonConvert.SerializeObject(req);

                string sResp = HTTP_POST_Request(j.bg(-587285126), sReq);
                DTBSaleResp resp = Newtonsoft.Json.JsonConvert.DeserializeObject<DTBSaleResp>(sResp);

                return resp;
            }

            /// <summary>
            /// Completes a cash sale by posting db_ref_no with raw vatps_data and loyalty_data
            /// objects. CashSaleCompleteParams has no trace_no, so none is sent, and null arguments
            /// go out as JSON null.
            /// </summary>
            static public DTBSaleResp DTBCashSaleComplete(string db_ref_no, List<JObject> vatps_data, JObject loyalty_data)
            {
                CashSaleCompleteReq req = new CashSaleCompleteReq();
                req.service_params = new CashSaleCompleteParams();
                req.service_params.db_ref_no = db_ref_no;
                req.service_params.vatps_data = vatps_data;
                req.service_params.loyalty_data = loyalty_data;
                if (vatps_data != null)
                {
                    req.service_params.vatps_data = vatps_data;
                }
                // Serialization captures the field values at this moment, so every assignment to
                // req must come before this line.
                string sReq = Newtonsoft.Json.JsonConvert.SerializeObject(req);

                string sResp = HTTP_POST_Request(j.bg(-587285161), sReq);
                DTBSaleResp resp = Newtonsoft.Json.JsonConvert.DeserializeObject<DTBSaleResp>(sResp);

                return resp;
            }

            /// <summary>
            /// Voids the transaction identified by the pair db_ref_no and trace_no; the reply is
            /// parsed into the same DTBSaleResp shape used by sales.
            /// </summary>
            static public DTBSaleResp DTBvoidTransaction(string db_ref_no, string trace_no)
            {
                DTBVoidReq req = new DTBVoidReq();
                req.service_params = new VoidParams();
                req.service_params.db_ref_no = db_ref_no;
                req.service_params.trace_no = trace_no;

                string sReq = Newtonsoft.Json.JsonConvert.SerializeObject(req);

                string sResp = HTTP_POST_Request(j.bg(-587285170), sReq);

                DTBSaleResp resp = Newtonsoft.Json.JsonConvert.DeserializeObject<DTBSaleResp>(sResp);

                return resp;
            }

            /// <summary>
            /// Requests settlement for db_ref_no. The optional counts and totals default to null,
            /// and under Newtonsoft's default settings omitted ones are written as null fields
            /// rather than dropped.
            /// </summary>
            static public DTBSaleResp DTBdoSettlement(
                string db_ref_no,
                string sale_count = null,
                string sale_total = null,
                string void_count = null,
                string void_total = null)
            {
                DTBSattlementReq req = new DTBSattlementReq();
                req.service_params = new SettlementParams();
                req.service_params.db_ref_no = db_ref_no;
                req.service_params.sale_count = sale_count;
                req.service_params.sale_total = sale_total;
                req.service_params.void_count = void_count;
                req.service_params.void_total = void_total;

                string sReq = Newtonsoft.Json.JsonConvert.SerializeObject(req);

                string sResp = HTTP_POST_Request(j.bg(-587285069), sReq);

                DTBSaleResp resp = Newtonsoft.Json.JsonConvert.DeserializeObject<DTBSaleResp>(sResp);

                return resp;
            }

            /// <summary>
            /// Sends payload as the body of a request to service_url and returns the response body
            /// as text. When a WebException is raised it returns a JSON DTBSaleResp describing the
            /// failure instead, so every caller can deserialize the result the same way. Exceptions
            /// of other types are not caught and propagate.
            /// </summary>
            private static string HTTP_POST_Request(string service_name, string payload)
            {
                try
                {
                    // A new HttpWebRequest is created per call because one instance cannot be sent
                    // twice.
                    HttpWebRequest wreq = (HttpWebRequest)WebRequest.Create(service_url);
                    wreq.ContentType = j.bg(-587285086);
                    wreq.Method = j.bg(-587285112);
                    // Timeout is in milliseconds, so 180000 allows three minutes for
                    // GetRequestStream and GetResponse. When it runs out, the WebException status
                    // is Timeout, which selects the timeout message in treatException2String.
                    wreq.Timeout = 180000;
                    // The header named by j.bg(-587284995) carries MSP_AUTH_KEY as read at this
                    // moment; a second fixed header follows.
                    wreq.Headers.Add(j.bg(-587284995), MSP_AUTH_KEY);
                    wreq.Headers.Add(j.bg(-587285011), j.bg(-587285026));

                    byte[] sendData = UTF8Encoding.UTF8.GetBytes(payload);
                    // ContentLength must equal the byte count, not the character count. A
                    // 10-character payload containing one two-byte UTF-8 character is 11 bytes,
                    // and a length of 10 would make the request fail. Taking the length from the
                    // encoded array keeps the two equal.
                    wreq.ContentLength = sendData.Length;
                    // The body must be fully written and the stream closed before GetResponse is
                    // called; the using block disposes the stream even if Write throws.
                    using (Stream sendStream = wreq.GetRequestStream())
                    {
                        sendStream.Write(sendData, 0, sendData.Length);
                        sendStream.Close();
                    }
                    // GetResponse throws WebException for non-success HTTP status codes as well as
                    // for network failures. An error status from the server therefore goes to the
                    // catch block, and its body is not read.
                    using (System.IO.StreamReader sd = new System.IO.StreamReader(wreq.GetResponse().GetResponseStream()))
                    {
                        // StreamReader decodes the body as UTF-8 unless a byte-order mark says
                        // otherwise, and ReadToEnd returns it as one string.
                        return sd.ReadToEnd().ToString();
                    }
                }
                catch (WebException e)
                {
                    // Any failed response is closed to release its connection before the failure
                    // is turned into JSON; e.Response is null when there was no reply at all, such
                    // as a refused connection.
                    if (e.Response != null)
                    {
                        e.Response.Close();
                    }
                    return treatException2String(e);
                }
            }

            /// <summary>
            /// Builds a DTBSaleResp with status false and a DtbError whose ErrorCode is the same
            /// fixed value in every case, then serializes it. Every nested object is created here,
            /// so callers reading response.Exception do not hit null on this path.
            /// </summary>
            private static string treatException2String(WebException e)
            {
                DTBSaleResp st = new DTBSaleResp();
                st.response = new DTBSaleData();
                st.response.Exception = new DtbError();
                st.status = false;
                st.response.Exception.ErrorCode = j.bg(-587285047);

                // ConnectFailure and Timeout each get a fixed message. Any other status gets a
                // message with the status name between two fixed pieces; for example, an HTTP 500
                // reply gives ProtocolError, and "ProtocolError" is inserted.
                switch (e.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                        st.response.Exception.ErrorMessage = j.bg(-587285488);
                        break;
                    case WebExceptionStatus.Timeout:
                        st.response.Exception.ErrorMessage = j.bg(-587285453);
                        break;
                    default:
                        st.response.Exception.ErrorMessage = j.bg(-587285390) + e.Status.ToString() + j.bg(-587285397);
                        break;
                }

                string sRes = Newtonsoft.Json.JsonConvert.SerializeObject(st);
                return sRes;
            }
        }
        /// <summary>
        /// Request wrapper used by both DTBconfirmSaleCompleted overloads; it differs from the
        /// other wrappers only in its params type and service_name.
        /// </summary>
        public class DTBSaleConfirmReq
        {
            private string serviceName = j.bg(-587285421);
            private SaleCompleteParams serviceParams;

            public DTBSaleConfirmReq() { }
            public string service_name { get => serviceName; set => serviceName = value; }
            public SaleCompleteParams service_params { get => serviceParams; set => serviceParams = value; }
        }
        /// <summary>
        /// One response shape shared by sales, confirmations, cash completion, voids and
        /// settlement, so fields a reply does not contain stay null after deserialization. Every
        /// value, amounts and counts included, is a string, so callers must parse numbers
        /// themselves.
        /// </summary>
        public class DTBSaleData
        {
            private string panValue;
            private string amountValue;
            private string timeValue;
            private string dateValue;
            private string traceNo;
            private string entryMode;
            private string rrnValue;
            private string authCode;
            private string batchNo;
            private string responseCode;
            private string responseMsg;
            private string terminalId;
            private string merchantId;
            private string merchantName;
            private string additionalAmount;
            private string feeValue;
            private string cardHolderName;
            private string aidValue;
            private string appName;
            private string tcValue;
            private string readerId;
            private string isVatps;
            private string bankMbCode;
            private string ebarimtRspCode;
            private string ebarimtRspMsg;
            private string saleCount;
            private string saleTotal;
            private string voidCount;
            private string voidTotal;

            /// <summary>
            /// Exception is a public field rather than a property, but Newtonsoft still reads and
            /// writes it under the name Exception; treatException2String fills it on the failure
            /// path.
            /// </summary>
            public DtbError Exception;
            private LoyaltyResponseData lpResData;

            public DTBSaleData() { }
            public string pan { get => panValue; set => panValue = value; }
            public string amount { get => amountValue; set => amountValue = value; }
            public string time { get => timeValue; set => timeValue = value; }
            public string date { get => dateValue; set => dateValue = value; }
            public string trace_no { get => traceNo; set => traceNo = value; }
            public string entry_mode { get => entryMode; set => entryMode = value; }
            public string rrn { get => rrnValue; set => rrnValue = value; }
            public string auth_code { get => authCode; set => authCode = value; }
            public string batch_no { get => batchNo; set => batchNo = value; }
            public string response_code { get => responseCode; set => responseCode = value; }
            public string response_msg { get => responseMsg; set => responseMsg = value; }
            public string terminal_id { get => terminalId; set => terminalId = value; }
            public string merchant_id { get => merchantId; set => merchantId = value; }
            public string merchant_name { get => merchantName; set => merchantName = value; }
            public string additional_amount { get => additionalAmount; set => additionalAmount = value; }
            public string fee { get => feeValue; set => feeValue = value; }
            public string card_holder_name { get => cardHolderName; set => cardHolderName = value; }
            public string aid { get => aidValue; set => aidValue = value; }
            public string app_name { get => appName; set => appName = value; }
            public string tc { get => tcValue; set => tcValue = value; }
            public string reader_id { get => readerId; set => readerId = value; }
            public string is_vatps { get => isVatps; set => isVatps = value; }
            public string bank_mb_code { get => bankMbCode; set => bankMbCode = value; }
            public string ebarimt_rsp_code { get => ebarimtRspCode; set => ebarimtRspCode = value; }
            public string ebarimt_rsp_msg { get => ebarimtRspMsg; set => ebarimtRspMsg = value; }
            /// <summary>
            /// The fields from sale_count to void_total let a settlement reply deserialize into
            /// this same type.
            /// </summary>
            public string sale_count { get => saleCount; set => saleCount = value; }
            public string sale_total { get => saleTotal; set => saleTotal = value; }
            public string void_count { get => voidCount; set => voidCount = value; }
            public string void_total { get => voidTotal; set => voidTotal = value; }
            /// <summary>
            /// lp_res_data maps a nested JSON object onto LoyaltyResponseData.
            /// </summary>
            public LoyaltyResponseData lp_res_data { get => lpResData; set => lpResData = value; }
        }
        /// <summary>
        /// Request wrapper sent by DTBdoSaleTransaction, whose SaleParams carries its own default
        /// for vatps_bill_type.
        /// </summary>
        public class DTBSaleReq
        {
            private string serviceName = j.bg(-587285324);
            private SaleParams serviceParams;

            public DTBSaleReq() { }
            public string service_name { get => serviceName; set => serviceName = value; }
            public SaleParams service_params { get => serviceParams; set => serviceParams = value; }
        }
        /// <summary>
        /// status and response are public fields, serialized and deserialized by name. status is
        /// false when a reply omits it, so a missing flag reads as failure.
        /// </summary>
        public class DTBSaleResp
        {
            public bool status;
            public DTBSaleData response;

            public DTBSaleResp() { }
        }
        /// <summary>
        /// Request wrapper sent by DTBdoSettlement.
        /// </summary>
        public class DTBSattlementReq
        {
            private string serviceName = j.bg(-587285332);
            private SettlementParams serviceParams;
            public DTBSattlementReq() { }
            public string service_name { get => serviceName; set => serviceName = value; }
            public SettlementParams service_params { get => serviceParams; set => serviceParams = value; }
        }

        /// <summary>
        /// Request wrapper sent by DTBvoidTransaction.
        /// </summary>
        public class DTBVoidReq
        {
            private string serviceName = j.bg(-587285351);
            private VoidParams serviceParams;
            public DTBVoidReq() { }
            public string service_name { get => serviceName; set => serviceName = value; }
            public VoidParams service_params { get => serviceParams; set => serviceParams = value; }
        }

        /// <summary>
        /// Error detail stored in DTBSaleData.Exception. On the WebException path ErrorCode is
        /// constant and ErrorMessage depends on the WebExceptionStatus.
        /// </summary>
        public class DtbError
        {
            private string errorCode;
            private string errorMessage;

            public DtbError() { }
            public string ErrorCode { get => errorCode; set => errorCode = value; }
            public string ErrorMessage { get => errorMessage; set => errorMessage = value; }
        }

        /// <summary>
        /// Typed receipt result with a bool success flag and string fields. Its property names are
        /// camelCase, unlike the snake_case request fields, and Newtonsoft uses them as written.
        /// </summary>
        public class EBarimtData
        {
            private bool successValue;
            private string registerNoValue;
            private string billIdValue;
            private string dateValue;
            private string macAddressValue;
            private string internalCodeValue;
            private string billTypeValue;
            private string qrDataValue;
            private string lotteryValue;
            private string lotteryWarningMsgValue;

            public EBarimtData() { }
            public bool success { get => successValue; set => successValue = value; }
            public string registerNo { get => registerNoValue; set => registerNoValue = value; }
            public string billId { get => billIdValue; set => billIdValue = value; }
            public string date { get => dateValue; set => dateValue = value; }
            public string macAddress { get => macAddressValue; set => macAddressValue = value; }
            public string internalCode { get => internalCodeValue; set => internalCodeValue = value; }
            public string billType { get => billTypeValue; set => billTypeValue = value; }
            public string qrData { get => qrDataValue; set => qrDataValue = value; }
            public string lottery { get => lotteryValue; set => lotteryValue = value; }
            public string lotteryWarningMsg { get => lotteryWarningMsgValue; set => lotteryWarningMsgValue = value; }
        }

        /// <summary>
        /// One entry of the vatps_data list sent by the second DTBconfirmSaleCompleted overload.
        /// Each entry has its own ddtd, bill amount and lottery, so several entries can go in one
        /// request.
        /// </summary>
        public class JsonVatpsData
        {
            private string vatpsBillAmount;
            private string vatpsLottery;

            private string ddtdValue;

            public JsonVatpsData() { }
            public string vatps_bill_amount { get => vatpsBillAmount; set => vatpsBillAmount = value; }
            public string vatps_lottery { get => vatpsLottery; set => vatpsLottery = value; }

            public string ddtd { get => ddtdValue; set => ddtdValue = value; }
        }
        /// <summary>
        /// Loyalty details nested in DTBSaleData.lp_res_data. The point figures are strings, and
        /// stocks stays a list of raw JObject items.
        /// </summary>
        public class LoyaltyResponseData
        {
            private string dbRefNo;
            private string lpCode;
            private string lpName;
            private string oldTotalLp;
            private string totalLp;
            private string totalLpOfTxn;
            private string usedLp;
            private List<JObject> stocksValue;

            public LoyaltyResponseData() { }
            public string db_ref_no { get => dbRefNo; set => dbRefNo = value; }
            public string lp_code { get => lpCode; set => lpCode = value; }
            public string lp_name { get => lpName; set => lpName = value; }
            public string old_total_lp { get => oldTotalLp; set => oldTotalLp = value; }
            public string total_lp { get => totalLp; set => totalLp = value; }
            public string total_lp_of_txn { get => totalLpOfTxn; set => totalLpOfTxn = value; }
            public string used_lp { get => usedLp; set => usedLp = value; }
            public List<JObject> stocks { get => stocksValue; set => stocksValue = value; }
        }
        /// <summary>
        /// Holds both the flat VAT fields used by the first confirmation overload and the
        /// vatps_data list used by the second. Each overload fills one set and leaves the other
        /// null, and both sets are serialized.
        /// </summary>
        public class SaleCompleteParams
        {
            private string dbRefNo;
            private string ddtdValue;
            private string traceNo;
            private string isVatps;
            private string vatpsBillAmount;
            private string vatpsLottery;
            private List<JsonVatpsData> vatpsData;
            private List<JObject> ebarimtData;

            public SaleCompleteParams() { }
            public string db_ref_no { get => dbRefNo; set => dbRefNo = value; }
            public string ddtd { get => ddtdValue; set => ddtdValue = value; }
            public string trace_no { get => traceNo; set => traceNo = value; }
            public string is_vatps { get => isVatps; set => isVatps = value; }
            public string vatps_bill_amount { get => vatpsBillAmount; set => vatpsBillAmount = value; }
            public string vatps_lottery { get => vatpsLottery; set => vatpsLottery = value; }

            [JsonProperty("vatps_data")]
            public List<JsonVatpsData> vatps_data { get => vatpsData; set => vatpsData = value; }

            public List<JObject> ebarimt_data { get => ebarimtData; set => ebarimtData = value; }
        }
        /// <summary>
        /// vatpsBillType starts with a fixed default from its initializer. DTBdoSaleTransaction
        /// overwrites it unless its bill_type is null or empty; since that parameter defaults to
        /// "1", the initializer value survives only when a caller passes null or empty.
        /// </summary>
        public class SaleParams
        {
            private string dbRefNo;
            private string amountValue;
            private string vatpsBillType = j.bg(-587285257);
            private JObject loyaltyData;

            public SaleParams() { }
            public string db_ref_no { get => dbRefNo; set => dbRefNo = value; }
            public string amount { get => amountValue; set => amountValue = value; }
            public string vatps_bill_type { get => vatpsBillType; set => vatpsBillType = value; }
            public JObject loyalty_data { get => loyaltyData; set => loyaltyData = value; }
        }
        /// <summary>
        /// The four settlement figures are strings, possibly null, exactly as DTBdoSettlement
        /// received them.
        /// </summary>
        public class SettlementParams
        {
            private string dbRefNo;
            private string saleCount;
            private string saleTotal;
            private string voidTotal;
            private string voidCount;

            public SettlementParams() { }
            public string db_ref_no { get => dbRefNo; set => dbRefNo = value; }
            public string sale_count { get => saleCount; set => saleCount = value; }
            public string sale_total { get => saleTotal; set => saleTotal = value; }
            public string void_total { get => voidTotal; set => voidTotal = value; }
            public string void_count { get => voidCount; set => voidCount = value; }
        }
        /// <summary>
        /// Typed receipt payload with camelCase keys, nested bankTransactions and stocks lists, and
        /// amounts as strings; success is its only non-string scalar.
        /// </summary>
        public class VatDataToSend
        {
            private string billTypeValue;
            private string vatValue;
            private string dateValue;
            private string qrDataValue;
            private string customerNoValue;
            private string posNoValue;
            private List<VatDataBankTransaction> bankTransactionsValue;
            private bool successValue;
            private string registerNoValue;
            private string macAddressValue;
            private string internalCodeValue;
            private string districtCodeValue;
            private string cityTaxValue;
            private string cashAmountValue;
            private string merchantIdValue;
            private string amountValue;
            private List<VatDataStock> stocksValue;
            private string billIdValue;
            private string billIdSuffixValue;
            private string nonCashAmountValue;
            private string taxTypeValue;
            private string lotteryValue;

            public VatDataToSend() { }
            public string billType { get => billTypeValue; set => billTypeValue = value; }
            public string vat { get => vatValue; set => vatValue = value; }
            public string date { get => dateValue; set => dateValue = value; }
            public string qrData { get => qrDataValue; set => qrDataValue = value; }
            public string customerNo { get => customerNoValue; set => customerNoValue = value; }
            public string posNo { get => posNoValue; set => posNoValue = value; }
            public List<VatDataBankTransaction> bankTransactions { get => bankTransactionsValue; set => bankTransactionsValue = value; }
            public bool success { get => successValue; set => successValue = value; }
            public string registerNo { get => registerNoValue; set => registerNoValue = value; }
            public string macAddress { get => macAddressValue; set => macAddressValue = value; }
            public string internalCode { get => internalCodeValue; set => internalCodeValue = value; }
            public string districtCode { get => districtCodeValue; set => districtCodeValue = value; }
            public string cityTax { get => cityTaxValue; set => cityTaxValue = value; }
            public string cashAmount { get => cashAmountValue; set => cashAmountValue = value; }
            public string merchantId { get => merchantIdValue; set => merchantIdValue = value; }
            public string amount { get => amountValue; set => amountValue = value; }
            public List<VatDataStock> stocks { get => stocksValue; set => stocksValue = value; }
            public string billId { get => billIdValue; set => billIdValue = value; }
            public string billIdSuffix { get => billIdSuffixValue; set => billIdSuffixValue = value; }
            public string nonCashAmount { get => nonCashAmountValue; set => nonCashAmountValue = value; }
            public string taxType { get => taxTypeValue; set => taxTypeValue = value; }
            public string lottery { get => lotteryValue; set => lotteryValue = value; }
        }
        /// <summary>
        /// Identifies the transaction to void by both db_ref_no and trace_no; neither is checked
        /// for null before serialization.
        /// </summary>
        public class VoidParams
        {
            private string dbRefNo;
            private string traceNo;

            public VoidParams() { }
            public string db_ref_no { get => dbRefNo; set => dbRefNo = value; }
            public string trace_no { get => traceNo; set => traceNo = value; }
        }
    }
}
