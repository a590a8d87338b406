/*
 * Describes a receipt, its detail lines and a head wrapper. EMD3_Receipt_Head carries code and
 * description next to an EMD3_Receipt in result, and that receipt holds a List of
 * EMD3_Receipt_Detail. Nearly every field is object, so values keep whatever runtime type was
 * assigned and callers must convert them before use.
 */
using System.Collections.Generic;

namespace EMD_Staffs
{
    public class EMD3_Receipt
    {
        public object id;
        public object prescriptionType;
        public object prescriptionTypeName;
        public object receiptNumber;
        public object receiptDate;
        public object receiptType;
        public object receiptDiag;
        public object receiptExpireDate;
        public object status;
        public object hosOfficeName;
        public object hosSubOffName;
        public object hosName;
        public object cipherCode;
        public object tbltCount;
        public object patientRegNo;
        public object patientLastName;
        public object patientFirstName;
        public List<EMD3_Receipt_Detail> receiptDetails;
        /// <summary>
        /// nd_json is a plain string kept apart from the typed fields, and nothing here keeps it in
        /// step with them.
        /// </summary>
        public string nd_json;
        /// <summary>
        /// is_succeeded starts false and msg starts null, so a receipt reports success only after
        /// an explicit assignment.
        /// </summary>
        private bool _is_succeeded = false;
        private string _msg;
        public bool is_succeeded { get => _is_succeeded; set => _is_succeeded = value; }
        public string msg { get => _msg; set => _msg = value; }

        public object buyType;
        public object buyerId;
        public object issuerId;
    }

    public class EMD3_Receipt_Detail
    {
        public object id;
        public object tbltId;
        public object tbltName;
        public object tbltSize;
        public object tbltDesc;
        public object status;
        public object isDiscount;
        public object packGroup;
        public object dailyCount;
        public object totalDays;
        public object oneTimeDose;
        public object dailyTimes;
        public object icdCode;
        public object tbltNameGroup;
    }

    public class EMD3_Receipt_Head
    {
        public object code;

        public object description;

        /// <summary>
        /// result stays null until assigned, so code reading a head should check it before reaching
        /// into the receipt.
        /// </summary>
        public EMD3_Receipt result;
    }
}
