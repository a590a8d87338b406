/*
 * Holds shared result and configuration shapes. VAT_Common_Output is a small success, status and
 * message result. Service_Info gathers the operator, device, version and lottery details together
 * with the App_Info paths, payment types, merchants and condition. Delete_Receipt_Body pairs a
 * receipt id with a date string. The flag and message members are public fields, the rest are
 * properties over private fields, and none of them validates or derives anything.
 */
using System.Collections.Generic;

namespace PosAPI3_Staffs
{
    /// <summary>
    /// is_succeeded starts false and status_code starts 0, while msg starts as an empty string
    /// rather than null. A fresh instance therefore reads as failed, with code 0 and no message.
    /// </summary>
    public class VAT_Common_Output
    {
        public bool   is_succeeded;
        public int    status_code;
        public string msg = string.Empty;
    }

    public class Service_Info
    {
        /// <summary>
        /// errmsg starts empty, not null, so it can be compared or appended to without a null
        /// check. The other strings below start null.
        /// </summary>
        public bool   is_succeeded;
        public string errmsg = string.Empty;

        private string _operatorName;
        private string _operatorTIN;
        private string _posId;
        private string _posNo;
        private string _version;
        /// <summary>
        /// lastSentDate is kept as a string, so no date parsing or format check happens here.
        /// </summary>
        private string _lastSentDate;
        /// <summary>
        /// leftLotteries is an int that starts at 0, and nothing rejects a negative count.
        /// </summary>
        private int    _leftLotteries;


        /// <summary>
        /// The nested object and lists below all start null, so code that walks paymentTypes or
        /// merchants must handle a null list as well as an empty one.
        /// </summary>
        private App_Info _appInfo;
        private List<Service_Info_PaymentTypes> _paymentTypes;
        private List<Service_Info_Merchant> _merchants;
        private Service_Info_Condition _condition;

        /// <summary>
        /// Taxpayer current cashier 
        /// </summary>
        public string operatorName
        {
            get
            {
                return _operatorName;
            }
            set
            {
                _operatorName = value;
            }
        }

        /// <summary>
        /// Taxpayer  operator’s registration TIN No
        /// </summary>
        public string operatorTIN
        {
            get
            {
                return _operatorTIN;
            }
            set
            {
                _operatorTIN = value;
            }
        }

        /// <summary>
        /// Device ID, one of POS, PC，Mobile, E-commerce
        /// </summary>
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

        /// <summary>
        /// Device DIS number
        /// </summary>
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

        /// <summary>
        /// VAT3 latest version number
        /// </summary>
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

        /// <summary>
        /// The latest receipt issuing date
        /// </summary>
        public string lastSentDate
        {
            get
            {
                return _lastSentDate;
            }
            set
            {
                _lastSentDate = value;
            }
        }

        /// <summary>
        /// Remaining Lottery
        /// </summary>
        public int leftLotteries
        {
            get
            {
                return _leftLotteries;
            }
            set
            {
                _leftLotteries = value;
            }
        }

        /// <summary>
        /// Application directories and database
        /// </summary>
        public App_Info appInfo
        {
            get
            {
                return _appInfo;
            }
            set
            {
                _appInfo = value;
            }
        }

        /// <summary>
        /// Payment types
        /// </summary>
        public List<Service_Info_PaymentTypes> paymentTypes
        {
            get
            {
                return _paymentTypes;
            }
            set
            {
                _paymentTypes = value;
            }
        }

        /// <summary>
        /// Merchants
        /// </summary>
        public List<Service_Info_Merchant> merchants
        {
            get
            {
                return _merchants;
            }
            set
            {
                _merchants = value;
            }
        }

        /// <summary>
        /// Condition
        /// </summary>
        public Service_Info_Condition condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
            }
        }
        
    }
    /// <summary>
    /// id and date are both plain strings. The date is never parsed, so whoever fills this object
    /// decides its format.
    /// </summary>
    public class Delete_Receipt_Body
    {
        private string _id;
        private string _date;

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
        public string date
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
    }
}
