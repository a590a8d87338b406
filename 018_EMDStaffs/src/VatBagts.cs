/*
 * Plain data holders with no behaviour: each public property reads and writes its own private
 * field directly, with no checks or conversion. InvoiceInput carries one string. VatBagts is a
 * header record whose bills list nests VatBagtsData entries, and each of those nests a stocks list
 * of EBarimt_Staffs.VatDataStock. VatInvoiceResult carries a bool flag, a request id, a message
 * and a string payload. No class here calls another, so properties may be set in any order.
 * Nothing is initialized, so every reference property starts null and each bool starts false.
 */
using System.Collections.Generic;

namespace EMD_Staffs
{
    /// <summary>
    /// Holds a single string kept exactly as assigned, so null or empty text passes through
    /// unchanged.
    /// </summary>
    public class InvoiceInput
    {
        string _json;
        public string json
        {
            get { return _json; }
            set { _json = value; }
        }
    }
    /// <summary>
    /// Amounts, vat and ids are kept as strings, so a caller must parse them itself, and nothing
    /// checks that they are numeric.
    /// </summary>
    public class VatBagts
    {//ammount vat billType ? group ? taxtype billid merchantid success message errorcode
        string _amount;
        string _vat;
        string _billType;

        string _billIdSuffix;
        bool _group;
        /// <summary>
        /// Starts null rather than empty, so a caller must assign a list before adding to it or
        /// iterating it.
        /// </summary>
        List<VatBagtsData> _bills;

        string _taxType;

        string _billId;
        string _lottery;
        /// <summary>
        /// Typed as object, so any value, including a string, a DateTime or null, is accepted;
        /// readers must check the runtime type before using it.
        /// </summary>
        object _date;
        string _macAddress;
        string _internalCode;
        string _qrData;
        string _merchantId;
        /// <summary>
        /// Object-typed, unlike VatInvoiceResult.success, which is a bool, so a reader must cast
        /// and handle whatever type was stored.
        /// </summary>
        object _success;
        string _message;
        string _errorCode;

        public string amount { get { return _amount; } set { _amount = value; } }
        public string vat { get { return _vat; } set { _vat = value; } }
        public string billType { get { return _billType; } set { _billType = value; } }

        public string billIdSuffix { get { return _billIdSuffix; } set { _billIdSuffix = value; } }
        public bool group { get { return _group; } set { _group = value; } }
        public List<VatBagtsData> bills { get { return _bills; } set { _bills = value; } }

        public string taxType { get { return _taxType; } set { _taxType = value; } }

        public string billId { get { return _billId; } set { _billId = value; } }
        public string lottery { get { return _lottery; } set { _lottery = value; } }
        public object date { get { return _date; } set { _date = value; } }
        public string macAddress { get { return _macAddress; } set { _macAddress = value; } }
        public string internalCode { get { return _internalCode; } set { _internalCode = value; } }
        public string qrData { get { return _qrData; } set { _qrData = value; } }
        public string merchantId { get { return _merchantId; } set { _merchantId = value; } }
        public object success { get { return _success; } set { _success = value; } }
        public string message { get { return _message; } set { _message = value; } }
        public string errorCode { get { return _errorCode; } set { _errorCode = value; } }


    }
    /// <summary>
    /// Per-bill record nested under VatBagts.bills, and it repeats many of the header's fields so
    /// each bill can hold its own values. Like the header, its amounts and tax figures are strings
    /// with no parsing or range checks.
    /// </summary>
    public class VatBagtsData
    {//internalid registerno customerno billidsuffix amount vat citytax nonCashAmount cashAmount districtCode stocks billType taxType billId macAddress date lottery qrData

        string _internalId;
        string _registerNo;
        string _customerNo;
        string _billIdSuffix;
        string _amount;
        string _vat;
        string _cityTax;
        string _nonCashAmount;
        string _cashAmount;
        string _districtCode;
        /// <summary>
        /// Starts null, like VatBagts.bills, and must be assigned before items are added or read.
        /// </summary>
        List<EBarimt_Staffs.VatDataStock> _stocks;
        string _billType;
        string _taxType;
        string _billId;
        string _macAddress;
        /// <summary>
        /// Object-typed like VatBagts.date, so callers must check the runtime type before use.
        /// </summary>
        object _date;
        string _lottery;
        string _qrData;

        public string internalId { get { return _internalId; } set { _internalId = value; } }
        public string registerNo { get { return _registerNo; } set { _registerNo = value; } }
        public string customerNo { get { return _customerNo; } set { _customerNo = value; } }
        public string billIdSuffix { get { return _billIdSuffix; } set { _billIdSuffix = value; } }
        public string amount { get { return _amount; } set { _amount = value; } }
        public string vat { get { return _vat; } set { _vat = value; } }
        public string cityTax { get { return _cityTax; } set { _cityTax = value; } }
        public string nonCashAmount { get { return _nonCashAmount; } set { _nonCashAmount = value; } }
        public string cashAmount { get { return _cashAmount; } set { _cashAmount = value; } }
        public string districtCode { get { return _districtCode; } set { _districtCode = value; } }
        public List<EBarimt_Staffs.VatDataStock> stocks { get { return _stocks; } set { _stocks = value; } }
        public string billType { get { return _billType; } set { _billType = value; } }
        public string taxType { get { return _taxType; } set { _taxType = value; } }
        public string billId { get { return _billId; } set { _billId = value; } }
        public string macAddress { get { return _macAddress; } set { _macAddress = value; } }
        public object date { get { return _date; } set { _date = value; } }
        public string lottery { get { return _lottery; } set { _lottery = value; } }
        public string qrData { get { return _qrData; } set { _qrData = value; } }
    }
    /// <summary>
    /// success is a real bool that defaults to false, while data is a plain string, so any
    /// structured payload it carries stays unparsed here.
    /// </summary>
    public class VatInvoiceResult
    {
        bool _success;
        string _requestid;
        string _message;
        string _data;
        public bool success { get { return _success; } set { _success = value; } }
        public string requestid { get { return _requestid; } set { _requestid = value; } }
        public string message { get { return _message; } set { _message = value; } }
        public string data { get { return _data; } set { _data = value; } }
    }
}
