/*
 * Defines the nested shapes of a bill and of its result. Vat3_Bagts is the root: it holds a list
 * of Vat3_Receipt, each receipt holds a list of Vat3_Receipt_Item, and the bill also holds a list
 * of Vat3_Payment and an exchangeData chain that ends in a list of access tokens. Vat3_ResultBagts
 * carries the reply fields and reuses Vat3_Receipt for its receipts. Every member is a plain
 * getter/setter or auto-property with no checks, so each value stays at its default (0, null or
 * false) until assigned. Nothing here computes sums, so the code that fills these objects must
 * keep the bill, receipt and item totals consistent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace PosAPI3_Staffs
{
    public class Vat3_Bagts
    {
        /// <summary>
        /// The bill totals are independent of the receipts list. For example, assigning two
        /// receipts with totalAmount 100 and 50 leaves this bill's totalAmount at 0 until the
        /// caller sets it to 150.
        /// </summary>
        private Decimal _totalAmount;
        private Decimal _totalVAT;
        private Decimal _totalCityTax;
        private string _districtCode;
        private string _merchantTin;
        private string _posNo;
        private string _customerTin;
        private string _consumerNo;
        private string _branchNo;
        /// <summary>
        /// type, inactiveId and reportMonth are stored as free text, and no format or allowed value
        /// is checked here.
        /// </summary>
        private string _type;
        private string _inactiveId;
        private string _reportMonth;
        /// <summary>
        /// Both lists start null, not empty, so code that adds to receipts or payments must first
        /// assign a list.
        /// </summary>
        private List<Vat3_Receipt> _receipts;
        private List<Vat3_Payment> _payments;
        /// <summary>
        /// This is the first link of the chain
        /// exchangeData.EMD_ZENRITO_SHIDEH.queryParams.access_token. Each link is null until it is
        /// created, so storing a token needs every level assigned in order, from the outside in.
        /// </summary>
        private EMD3_Send_exchangeData _exchangeData;

        public Decimal totalAmount
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                _totalAmount = value;
            }
        }

        public Decimal totalVAT
        {
            get
            {
                return _totalVAT;
            }
            set
            {
                _totalVAT = value;
            }
        }

        public Decimal totalCityTax
        {
            get
            {
                return _totalCityTax;
            }
            set
            {
                _totalCityTax = value;
            }
        }

        public string districtCode
        {
            get
            {
                return _districtCode;
            }
            set
            {
                _districtCode = value;
            }
        }

        public string merchantTin
        {
            get
            {
                return _merchantTin;
            }
            set
            {
                _merchantTin = value;
            }
        }

        public string posNo
        {
            get
            {
                return _posNo;
            }
            set
            {
                _posNo = value;
            }
        }

        public string customerTin
        {
            get
            {
                return _customerTin;
            }
            set
            {
                _customerTin = value;
            }
        }

        public string consumerNo
        {
            get
            {
                return _consumerNo;
            }
            set
            {
                _consumerNo = value;
            }
        }

        public string branchNo
        {
            get
            {
                return _branchNo;
            }
            set
            {
                _branchNo = value;
            }
        }

        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string inactiveId
        {
            get
            {
                return _inactiveId;
            }
            set
            {
                _inactiveId = value;
            }
        }

        public string reportMonth
        {
            get
            {
                return _reportMonth;
            }
            set
            {
                _reportMonth = value;
            }
        }

        public List<Vat3_Receipt> receipts
        {
            get
            {
                return _receipts;
            }
            set
            {
                _receipts = value;
            }
        }

        public List<Vat3_Payment> payments
        {
            get
            {
                return _payments;
            }
            set
            {
                _payments = value;
            }
        }

        public EMD3_Send_exchangeData exchangeData
        {
            get
            {
                return _exchangeData;
            }
            set
            {
                _exchangeData = value;
            }
        }

        /// <summary>
        /// These public auto-properties start with an underscore, unlike the private backing fields
        /// above, but they still belong to the class's public members. The strings start null and
        /// the bools start false.
        /// </summary>
        public string _billid { get; set; }
        public string _errmsg { get; set; }
        /// <summary>
        /// _is_succeeded defaults to false, so a bill whose outcome was never recorded reads as not
        /// succeeded, while _errmsg stays null rather than empty in that case.
        /// </summary>
        public bool _is_succeeded { get; set; }
        public string _nd_receipt_number { get; set; }
        public string _billno { get; set; }
        /// <summary>
        /// Both flags start false and change only through their setters, because no member of this
        /// class reads or writes them.
        /// </summary>
        public bool _is_dalrirex_Zenrito { get; set; }
        public bool _has_epos_kart_guilgee { get; set; }
    }

    /// <summary>
    /// Vat3_Receipt is one receipt inside a bill. Its totals and merchantTin are separate from the
    /// bill's, and nothing ties them together. Vat3_ResultBagts reuses this class, so any member
    /// added here also appears on result receipts.
    /// </summary>
    public class Vat3_Receipt
    {
        /// <summary>
        /// Receipt totals are not derived from items. For example, items with totalAmount 30 and 20
        /// leave this receipt's totalAmount at 0 until it is set to 50.
        /// </summary>
        private Decimal _totalAmount;
        private Decimal _totalVAT;
        private Decimal _totalCityTax;
        private string _taxType;
        private string _merchantTin;
        /// <summary>
        /// items starts null, so a list must be assigned before any line is added.
        /// </summary>
        private List<Vat3_Receipt_Item> _items;
        /// <summary>
        /// data holds extra receipt data whose members are all public fields of type Object, so any
        /// value can be stored there and readers must check its type before use.
        /// </summary>
        private EMD3_Send_Receipt_Data _data;
        /// <summary>
        /// No uniqueness is enforced, so duplicate ids across receipts are stored exactly as given.
        /// </summary>
        private string _id;

        public Decimal totalAmount
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                _totalAmount = value;
            }
        }

        public Decimal totalVAT
        {
            get
            {
                return _totalVAT;
            }
            set
            {
                _totalVAT = value;
            }
        }

        public Decimal totalCityTax
        {
            get
            {
                return _totalCityTax;
            }
            set
            {
                _totalCityTax = value;
            }
        }

        public string taxType
        {
            get
            {
                return _taxType;
            }
            set
            {
                _taxType = value;
            }
        }

        public string merchantTin
        {
            get
            {
                return _merchantTin;
            }
            set
            {
                _merchantTin = value;
            }
        }

        public List<Vat3_Receipt_Item> items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        public EMD3_Send_Receipt_Data data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int _nn { get; set; }
    }

    /// <summary>
    /// Vat3_Receipt_Item is one line of a receipt, and its totalAmount is not computed from qty and
    /// unitPrice. For example, qty 2 at unitPrice 15 still reads 0 in totalAmount until 30 or
    /// another value is assigned.
    /// </summary>
    public class Vat3_Receipt_Item
    {
        private string _name;
        /// <summary>
        /// barCode and barCodeType are independent free-text strings, so nothing checks that a
        /// barcode matches its stated type.
        /// </summary>
        private string _barCode;
        private string _barCodeType;
        private string _classificationCode;
        /// <summary>
        /// taxProductCode and classificationCode are plain strings with no format or length check.
        /// </summary>
        private string _taxProductCode;
        private string _measureUnit;
        /// <summary>
        /// qty and unitPrice are decimals, so fractional quantities such as 0.5 are accepted, and
        /// nothing rejects zero or negative values.
        /// </summary>
        private Decimal _qty;
        private Decimal _unitPrice;
        /// <summary>
        /// Per-line tax amounts are stored as given, and their sum is never compared with the
        /// receipt's totalVAT or totalCityTax.
        /// </summary>
        private Decimal _totalVAT;
        private Decimal _totalCityTax;
        private Decimal _totalAmount;
        /// <summary>
        /// data is the line's extra data of Object-typed fields, and it is null until assigned.
        /// </summary>
        private EMD3_Send_Receipt_Item_Data _data;

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string barCode
        {
            get
            {
                return _barCode;
            }
            set
            {
                _barCode = value;
            }
        }

        public string barCodeType
        {
            get
            {
                return _barCodeType;
            }
            set
            {
                _barCodeType = value;
            }
        }

        public string classificationCode
        {
            get
            {
                return _classificationCode;
            }
            set
            {
                _classificationCode = value;
            }
        }

        public string taxProductCode
        {
            get
            {
                return _taxProductCode;
            }
            set
            {
                _taxProductCode = value;
            }
        }

        public string measureUnit
        {
            get
            {
                return _measureUnit;
            }
            set
            {
                _measureUnit = value;
            }
        }

        public Decimal qty
        {
            get
            {
                return _qty;
            }
            set
            {
                _qty = value;
            }
        }

        public Decimal unitPrice
        {
            get
            {
                return _unitPrice;
            }
            set
            {
                _unitPrice = value;
            }
        }

        public Decimal totalVAT
        {
            get
            {
                return _totalVAT;
            }
            set
            {
                _totalVAT = value;
            }
        }

        public Decimal totalCityTax
        {
            get
            {
                return _totalCityTax;
            }
            set
            {
                _totalCityTax = value;
            }
        }

        public Decimal totalAmount
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                _totalAmount = value;
            }
        }

        public EMD3_Send_Receipt_Item_Data data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// _group_num is a string, so any comparison of group values is textual. In ordinal order,
        /// for example, "10" sorts before "9".
        /// </summary>
        public string _group_num { get; set; }
    }

    /// <summary>
    /// Vat3_Payment is one payment entry of a bill. paidAmount is independent of the bill's
    /// totalAmount, so nothing checks that the payments add up to the bill.
    /// </summary>
    public class Vat3_Payment
    {
        private string _code;
        private Decimal _paidAmount;
        /// <summary>
        /// status is free text, and data is typed Object, so it can hold any payload and readers
        /// must check its type.
        /// </summary>
        private string _status;
        private Object _data;

        public string code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        public Decimal paidAmount
        {
            get
            {
                return _paidAmount;
            }
            set
            {
                _paidAmount = value;
            }
        }

        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public Object data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }

    /// <summary>
    /// Vat3_ResultBagts is the reply shape. Its status is a string rather than a bool like
    /// Vat3_Bagts._is_succeeded, so success is recognised by comparing text.
    /// </summary>
    public class Vat3_ResultBagts
    {
        private string _posId;
        private string _id;
        private string _status;
        private string _message;
        /// <summary>
        /// qrData and lottery are kept as plain strings with no length or format check.
        /// </summary>
        private string _qrData;
        private string _lottery;
        /// <summary>
        /// date is typed Object, not DateTime, so it keeps whatever value is assigned, and readers
        /// must convert it themselves.
        /// </summary>
        private Object _date;
        /// <summary>
        /// receipts reuses Vat3_Receipt and is null until assigned, so code that walks it must
        /// handle a missing list.
        /// </summary>
        private List<Vat3_Receipt> _receipts;
        private string _version;

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string posId
        {
            get
            {
                return _posId;
            }
            set
            {
                _posId = value;
            }
        }

        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string qrData
        {
            get
            {
                return _qrData;
            }
            set
            {
                _qrData = value;
            }
        }

        public string lottery
        {
            get
            {
                return _lottery;
            }
            set
            {
                _lottery = value;
            }
        }

        public Object date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        public List<Vat3_Receipt> receipts
        {
            get
            {
                return _receipts;
            }
            set
            {
                _receipts = value;
            }
        }

        public string version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
    }
}
