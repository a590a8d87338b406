using System.Collections.Generic;

namespace EBarimt_Staffs
{
    /// <summary>
    /// Result of every call of this library. data carries a call's value (a token, an id, a flag)
    /// and bool_result a yes/no answer.
    /// </summary>
    public class VAT_Common_Output
    {
        public bool is_succeeded;
        public int status_code;
        public string msg = string.Empty;
        public object data;
        public bool bool_result;

        public VAT_Common_Output() { }

        public VAT_Common_Output(bool is_succeeded, int status_code, string msg)
        {
            this.is_succeeded = is_succeeded;
            this.status_code = status_code;
            this.msg = msg;
        }
    }

    /// <summary>The bill that was sent last, in the form callers read it.</summary>
    public class VatData
    {
        public string districtCode;
        public string posNo;
        public string reportMonth;
        public string returnBillId;
        public string nd_receipt_number = string.Empty;
        public string nd_cust_regno = string.Empty;
        public string nd_json_to_send_first = string.Empty;
    }

    /// <summary>The answer to the bill that was sent last.</summary>
    public class VatDataResult
    {
        public bool success;
        public string billId = string.Empty;
        public string billId_bagts = string.Empty;
        public string sub_receipt_id = string.Empty;
        public string lottery = string.Empty;
        public string qrData;
        public string message;
        public object date;
    }

    /// <summary>A stock line of a bill.</summary>
    public class VatDataStock
    {
    }

    public class SendData_Output
    {
        public bool success;
        public string message;
        public int errorCode;
    }

    public class API_Info
    {
        public bool is_succeeded;
        public string errmsg = string.Empty;
        public string json = string.Empty;
        public string branchNo;
        public string posId;
        public string registerNo;
        public API_InfoExtra extraInfo;
    }

    public class API_InfoExtra
    {
        public int countLottery;
        public string lastSentDate;
        public string posVersion;
    }

    /// <summary>The local service's /info answer.</summary>
    public class PosAPI3_ServiceInfo : PosAPI3_Staffs.Service_Info
    {
    }

    /// <summary>An exchange (data-station) URL registered on the local service.</summary>
    public class PosAPI3_ExchangeURL
    {
        public int order;
        public string name;
        public string status;
        public string type;
        public string exchangeUrl;
        public int timeOut;
    }

    /// <summary>The operator's POS list with the merchants registered on each.</summary>
    public class PosAPI3_Merchants_On_Op
    {
        public List<PosAPI3_Merchants_Pos_On_Op> data;
    }

    public class PosAPI3_Merchants_Pos_On_Op
    {
        public List<PosAPI3_Merchants_Merchant_On_Op> details;
    }

    public class PosAPI3_Merchants_Merchant_On_Op
    {
        public string mrchTin;
    }

    /// <summary>The tax office's answer about a merchant: status 200 with its account id.</summary>
    public class PosAPI3_MerchantInfo
    {
        public int status;
        public string msg;
        public PosAPI3_MerchantInfo_Data data;
    }

    public class PosAPI3_MerchantInfo_Data
    {
        public string accSid;
    }
}
