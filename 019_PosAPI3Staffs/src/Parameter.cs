/*
 * Describes the lookup data that Service_Info exposes: merchants with their customers, payment
 * types, and a condition flag. Each property reads and writes one private field with no checks.
 * Strings and lists therefore start null, and isMedicine starts false.
 */
using System.Collections.Generic;

namespace PosAPI3_Staffs
{
    /// <summary>
    /// The public names tin and name differ from the backing fields _merTin and _merName. Code that
    /// reaches members by name sees only tin, name and customers.
    /// </summary>
    public class Service_Info_Merchant
    {
        private string _merTin;
        private string _merName;
        /// <summary>
        /// customers starts null, so a merchant without customers may hold null or an empty list
        /// depending on what was assigned, and readers should handle both.
        /// </summary>
        private List<Service_Info_Merchant_Customer> _merCustomers;
        /// <summary>
        /// Merchant's TIN No
        /// </summary>
        public string tin
        {
            get
            {
                return _merTin;
            }
            set
            {
                _merTin = value;
            }
        }
        /// <summary>
        /// Merchant name
        /// </summary>
        public string name
        {
            get
            {
                return _merName;
            }
            set
            {
                _merName = value;
            }
        }
        /// <summary>
        /// Customer's with different TIN
        /// </summary>
        public List<Service_Info_Merchant_Customer> customers
        {
            get
            {
                return _merCustomers;
            }
            set
            {
                _merCustomers = value;
            }
        }
    }

    /// <summary>
    /// A customer has the same tin and name pair as a merchant but no nested list, so nesting stops
    /// at this level.
    /// </summary>
    public class Service_Info_Merchant_Customer
    {
        private string _cusTin;
        private string _cusName;
        /// <summary>
        /// Customer TIN No
        /// </summary>
        public string tin
        {
            get
            {
                return _cusTin;
            }
            set
            {
                _cusTin = value;
            }
        }
        /// <summary>
        /// Customer name
        /// </summary>
        public string name
        {
            get
            {
                return _cusName;
            }
            set
            {
                _cusName = value;
            }
        }
    }

    public class Service_Info_PaymentTypes
    {
        /// <summary>
        /// code and name are independent strings. Nothing keeps codes unique across the
        /// paymentTypes list, so duplicates are kept as given.
        /// </summary>
        private string _ptCode;
        private string _ptName;
        /// <summary>
        /// Payment code
        /// </summary>
        public string code
        {
            get
            {
                return _ptCode;
            }
            set
            {
                _ptCode = value;
            }
        }
        /// <summary>
        /// Payment name
        /// </summary>
        public string name
        {
            get
            {
                return _ptName;
            }
            set
            {
                _ptName = value;
            }
        }
    }

    public class Service_Info_Condition
    {
        /// <summary>
        /// isMedicine is a public field, not a property, and it reads false until set.
        /// </summary>
        public bool isMedicine;
    }
}
