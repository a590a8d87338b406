/*
 * Describes a bill header with its detail lines: EMD_Bill carries totals, identifiers and a List
 * of EMD_BillDetails, plus an is_succeeded flag and msg text that report the outcome to the
 * caller.
 */
using EMD_Staffs;
using Newtonsoft.Json;
using PluginInterface;
using System.Collections.Generic;

namespace EMD_Staffs
{
    public class EMD_Bill
    {
        /// <summary>
        /// A new bill starts as not succeeded with a null msg, so only an explicit assignment marks
        /// it successful.
        /// </summary>
        private bool _is_succeeded = false;
        private string _msg;
        public bool is_succeeded { get => _is_succeeded; set => _is_succeeded = value; }
        public string msg { get => _msg; set => _msg = value; }
        public int receiptId;
        public string posRno;
        /// <summary>
        /// status starts at 1, not 0, on every new instance.
        /// </summary>
        public int status = 1;
        public string salesDate;
        public double totalAmt;
        public double insAmt;
        public double vatAmt;
        public double netAmt;
        public int receiptNumber;
        public int detCnt;
        public List<EMD_BillDetails> ebarimtDetails;
    }

    public class EMD_BillDetails
    {
        public string barCode;
        public string productName;
        public double quantity;
        public double insAmt;
        public double totalAmt;
        public double price;
        public int detailId;
        public int tbltId;
        public int packGroup;
    }
}
