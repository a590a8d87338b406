/*
 * Describes a receipt and its detail lines. EMD_Receipt holds patient, hospital and date text, a
 * block of untyped fields, a List of EMD_ReceiptDetail, and the outcome fields is_succeeded and
 * msg. EMD_ReceiptDetail mixes untyped fields with string, double and decimal ones, so some values
 * are ready for arithmetic while others need converting first.
 */
using EMD_Staffs;
using Newtonsoft.Json;
using PluginInterface;
using System.Collections.Generic;

namespace EMD_Staffs
{
    public class EMD_Receipt
    {
        public object id;
        public string receiptNumber;
        public string receiptDate;
        public object receiptType;
        public object receiptTypeName;
        public string receiptDiag;
        public string receiptExpireDate;
        public string receiptPrintedDate;
        public string hosOfficeName;
        public string hosSubOffName;
        public string cipherCode;
        public object tbltCount;

        public string hosName;
        public string patientLastName;
        public string patientFirstName;
        public string patientRegNo;

        public object receivedHosId;
        public object receivedDate;
        public object diagCodeUsed;
        public object receivedHosName;
        public object outDate;
        public object groupCode;
        /// <summary>
        /// status is object and holds a boxed int 1 by default. A later assignment can replace it
        /// with any type, so reading it as a number needs a cast or conversion.
        /// </summary>
        public object status = 1;
        public object updatedDate;
        public object updatedBy;

        public List<EMD_ReceiptDetail> receiptDetails;
        public string nd_json;
        /// <summary>
        /// is_turshilt starts false, like is_succeeded, so both flags stay cleared until explicitly
        /// set.
        /// </summary>
        public bool is_turshilt = false;
        private bool _is_succeeded = false;
        private string _msg;
        public bool is_succeeded { get => _is_succeeded; set => _is_succeeded = value; }
        public string msg { get => _msg; set => _msg = value; }

        public object buyType;
        public object buyerId;
        public object issuerId;
    }

    public class EMD_ReceiptDetail
    {
        public int id;
        public string tbltName;
        public object tbltSize;

        public object isDiscount;
        public string tbltDesc;
        public object tbltType;
        public object tbltTypeName;
        public object tbltId;
        /// <summary>
        /// Unlike the header's object status, the detail status is an int that defaults to 1.
        /// </summary>
        public int status = 1;
        public object packGroup;
        public object dailyCount;
        public object totalDays;
        public object oneTimeDose;
        public object dailyTimes;
        public object icdCode;
        public object tbltNameGroup;
        public string group_num;
        /// <summary>
        /// deed_une and daatgal are double and size_changed is decimal, so using them together in
        /// arithmetic needs an explicit conversion. All three start at 0.
        /// </summary>
        public double deed_une;
        public double daatgal;
        public decimal size_changed;
    }
}
