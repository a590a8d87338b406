/*
 * Data shapes exchanged with the EMD services and the point-of-sale database. Newtonsoft.Json
 * fills them from JSON or writes them to JSON by property name, and the result wrappers carry
 * is_succeeded and msg back to callers. List items mirror the parameters of the goods-saving
 * stored procedure, bills form the v2 receipt upload body, and receipts hold both v2 answers and
 * mapped v3 ones.
 */
using System;
using System.Collections.Generic;
namespace EMD_Staffs
{
    /// <summary>
    /// Татагдсан жагсаалт.
    /// EMD_List_items tmp1 = JsonConvert.DeserializeObject<EMD_List_items>(serverAnswer);
    /// </summary>
    public class EMD_List_items
    {
        public bool is_succeeded { get; set; }
        public string msg { get; set; }
        public int status_code { get; set; }

        /// <summary>
        /// Read from the first page only; it bounds the paging loop in emdv2_EMD_Get_List.
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// Receives each page's items; the caller's instance accumulates every page.
        /// </summary>
        public List<EMD_List_item> data { get; set; }
    }

    /// <summary>
    /// One downloaded goods record. The save routine sends each property except action_mode to its
    /// own stored procedure parameter, with values listed in FormPlugin.NULL sent as DBNull.
    /// </summary>
    public class EMD_List_item
    {
        public class EMD_List_Message_ListItemResponseModel
        {//Мессежийн жагсаалт
            public int id { get; set; }
            public string WARNING_TYPE { get; set; }
            public string REFERENCE_NO { get; set; }
            public string REFERENCE_TEXT { get; set; }
            public DateTime GIVEN_DATE_TIME { get; set; }
            public int GIVEN_USER_ID { get; set; }
            public int BSV_CONS_ID { get; set; }
            public bool IS_DANGER { get; set; }
        }
        public int action_mode { get; set; }
        public int id { get; set; }
        public string tbltNameMon { get; set; }
        public string tbltNameInter { get; set; }
        public string tbltNameSales { get; set; }
        public int? tbltType { get; set; }//1:Эм; 2:Тос; 3:Эмнэлэгийн хувцас, хэрэгсэл; 4:Бусад
        public int? tbltSizeUnit { get; set; }
        public string tbltSizeMixture { get; set; }
        public string tbltManufacture { get; set; }
        public int? tbltCountryId { get; set; }
        public string tbltBarCode { get; set; }
        /// <summary>
        /// Kept as text because the save routine turns it into a date only when it parses as a
        /// number.
        /// </summary>
        public string tbltLifeDate { get; set; }//Хүчинтэй хугацаа
        public int? tbltIsDiscount { get; set; }
        public int? status { get; set; }
        public double? tbltDiscountPerc { get; set; }//Хөнгөлөлтийн хувь
        public string tbltPackingCnt { get; set; }//Сав баглаа боодлын тоо хэмжээ
        public double? tbltMaxPrice { get; set; }
        public double? tbltDiscountAmt { get; set; }//Хөнгөлөлтийн дүн
        public string tbltTypeName { get; set; }//Төрлийн тайлбар
        public int? tbltGroup { get; set; }//Эм, бүтээгдэхүүний бүлэг
        public string tbltDiagnosis { get; set; }
        public string tbltMaxDay { get; set; }
        public string description { get; set; }
        public string groupCode { get; set; }//Эм, бүтээгдэхүүний бүлгийн код
        public double? costValue { get; set; }
        public int? tbltBCode { get; set; }
        public int? tbltSCode { get; set; }
        public int? tbltCode { get; set; }
        public double? tbltUnitDisAmt { get; set; }
        public string tbltUpdatedDesc { get; set; }
        /// <summary>
        /// Sent to the database unchanged as a BigInt.
        /// </summary>
        public Int64? tbltUpdatedDate { get; set; }
        public string tbltRegCode { get; set; }// Регистрийн дугаар
        public int? PACK_GROUP { get; set; }
        public double? tbltUnitPrice { get; set; } // Нэгж үнэ

        public int? isBc { get; set; }
    }

    /// <summary>
    /// Posted as the list request body; the list download sends a fresh instance with every field
    /// at its default.
    /// </summary>
    public class EMD_List_Param
    {
        public string version { get; set; }
        public string locale { get; set; }
        public int skip_count { get; set; }
        public int offset { get; set; }
        public string filter_id { get; set; }
        public string tbltType { get; set; }//Бүтээгдэхүүний төрөл: 1:Эм; 2:Тос; 3:Эмнэлэгийн хувцас, хэрэгсэл; 4:Бусад
        public string tbltSizeUnit { get; set; }
        public string pageSize { get; set; }
        public string from_date { get; set; }
        public string to_date { get; set; }
    }

    /// <summary>
    /// Body of the v2 putReceipt upload, built by EMD_Load_Bill. Serialization also writes
    /// is_succeeded, msg and the fields that method never sets.
    /// </summary>
    public class EMD_Bill
    {
        public bool is_succeeded { get; set; }
        public string msg { get; set; }

        public string posRno { get; set; }
        /// <summary>
        /// Milliseconds since the Unix epoch, as text.
        /// </summary>
        public string salesDate { get; set; }
        public double totalAmt { get; set; }
        public int status { get; set; }
        public double insAmt { get; set; }
        public double vatAmt { get; set; }
        public double netAmt { get; set; }
        public int receiptId { get; set; }
        /// <summary>
        /// Filled from RECEIPT_ID, while receiptId holds POS_NO.
        /// </summary>
        public int? receiptNumber { get; set; }
        public int detCnt { get; set; }
        public List<EMD_BillDetails> ebarimtDetails { get; set; }

        public string receiptType { get; set; }
        public string receiptTypeName { get; set; }
        public int skipCnt { get; set; }
        public int tbltCnt { get; set; }
        public List<EMD_msg_Res> msgs { get; set; }
        public string custRno { get; set; }
    }

    public class EMD_BillDetails
    {
        public string barCode { get; set; }
        public string productName { get; set; }
        public double? quantity { get; set; }
        public double? insAmt { get; set; }
        public double? totalAmt { get; set; }
        public double? price { get; set; }
        public int? tbltId { get; set; }
        public int? packGroup { get; set; }
        public int? detailId { get; set; }
    }

    /// <summary>
    /// General result wrapper returned by most calls. It is also the target when helper API answers
    /// are deserialized, which is why it carries token, data and checkposrno_data.
    /// </summary>
    public class EMD_Common_Output
    {
        public bool is_succeeded { get; set; }
        public string msg { get; set; }
        public int status_code { get; set; }
        public EMD_Token token { get; set; }
        /// <summary>
        /// Raw JSON text for receipt fetches, the result list for the direct checkPosRno, or
        /// whatever the helper sends.
        /// </summary>
        public object data { get; set; }
        public List<EMD_msg_Res> msgs { get; set; }
        public object receipt_data { get; set; }
        public object checkposrno_data { get; set; }
        /// <summary>
        /// Yes-or-no answer of the check calls, kept apart from is_succeeded, which only reports
        /// that the call worked.
        /// </summary>
        public bool bool_result { get; set; }
    }

    /// <summary>
    /// Token as returned by EMD or copied from the helper's answer. access_token goes into query
    /// strings or into the guid field of helper requests.
    /// </summary>
    public class EMD_Token
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string refresh_token { get; set; }
        public string scope { get; set; }
        public string token_type { get; set; }
        public DateTime loaded_date { get; set; }//Токен авсан цаг
        /// <summary>
        /// True when the token came through the helper; it routes v3 receipt and check calls
        /// through the helper API.
        /// </summary>
        public bool is_from_dravonix { get; set; }
    }

    public class EMD_msg_Res
    {
        public string WARNING_TYPE { get; set; }
        public string REFERENCE_NO { get; set; }
        public string REFERENCE_TEXT { get; set; }
        public DateTime GIVEN_DATE_TIME { get; set; }
        public int GIVEN_USER_ID { get; set; }
        public bool IS_DANGER { get; set; }
    }

    public class EMD_msg_result
    {
        /// <summary>
        /// v2 calls compare its text with "1000", and the v3 checks compare its integer value with
        /// 200.
        /// </summary>
        public Int16? code { get; set; }
        public string description { get; set; }
        public string msg { get; set; }
        public DateTime? date { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Filled by the v3 checkPosRno answer; the first element's checkStatus is added to the
        /// message.
        /// </summary>
        public List<CHECK_DATA_RES> result { get; set; }
    }

    public class CHECK_DATA_RES
    {
        public int? REMAIN_COUNT { get; set; }
        public string checkStatus { get; set; }
    }

    public class EMD_check100person
    {
        /// <summary>
        /// Typed object so the code can arrive as a number or as text; it is compared as trimmed
        /// text.
        /// </summary>
        public object code { get; set; }
        public int? receiptId { get; set; }
        public bool checkStatus { get; set; }
    }

    /// <summary>
    /// Receipt result. The v2 fetch deserializes the server JSON straight into it, and the v3 fetch
    /// fills it from the response envelope in emdv3_EMD3_ReadJson.
    /// </summary>
    public class EMD_Receipt
    {
        public bool is_succeeded { get; set; }
        public string msg { get; set; }

        public int id { get; set; }
        public string receiptType { get; set; }
        public string receiptTypeName { get; set; }
        public string receiptNumber { get; set; }
        public string receiptDate { get; set; }
        public string receiptDiag { get; set; }
        public string receiptExpireDate { get; set; }
        public string receiptPrintedDate { get; set; }
        public int status { get; set; }
        public string hosOfficeName { get; set; }
        public string hosSubOffName { get; set; }
        public string hosName { get; set; }
        public string cipherCode { get; set; }
        public int tbltCount { get; set; }
        public string patientRegNo { get; set; }
        public string patientLastName { get; set; }
        public string patientFirstName { get; set; }
        public List<EMD_ReceiptDetail> receiptDetails { get; set; }

        /// <summary>
        /// Raw response text of the fetch that produced this receipt.
        /// </summary>
        public string nd_json { get; set; }
        /// <summary>
        /// Copied from the argument of EMD3_ReadJson; v2 fetches leave it false.
        /// </summary>
        public bool is_turshilt { get; set; }
    }

    /// <summary>
    /// One receipt line copied from a v3 receipt detail; id and status are converted to int only
    /// when present.
    /// </summary>
    public class EMD_ReceiptDetail
    {
        public int id { get; set; }
        public int tbltId { get; set; }
        public string tbltName { get; set; }
        public double? tbltSize { get; set; }
        public string tbltDesc { get; set; }
        public int status { get; set; }
        public int isDiscount { get; set; }
        public int packGroup { get; set; }
        public string dailyCount { get; set; }
        public int totalDays { get; set; }
        public string oneTimeDose { get; set; }
        public string dailyTimes { get; set; }
        public string icdCode { get; set; }
        public string tbltNameGroup { get; set; }
    }
}
