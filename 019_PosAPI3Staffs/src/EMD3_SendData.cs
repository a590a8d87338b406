/*
 * Defines the extra-data objects attached to receipts, receipt items and bills. The receipt and
 * item classes use public fields of type Object that accept any value. The exchange classes nest,
 * each inside the previous one, down to a list of access_token strings.
 */
using System;
using System.Collections.Generic;


namespace PosAPI3_Staffs
{
    public class EMD3_Send_Receipt_Data
    {
        public Object receiptId;
        public Object receiptNumber;
        public Object prescriptionType;
        public Object prescriptionTypeName;
        public Object insAmount;
        public Object paidAmount;

        public Object buyType;
        public Object reason;
        public Object buyerId;
        public Object issuerId;
    }

    public class EMD3_Send_Receipt_Item_Data
    {
        public Object insAmount;
        public Object detailId;
        public Object tbltId;
        public Object lotNo;
    }

    public class EMD3_Send_exchangeData
    {
        public 
            EMD3_Send_exchangeData_N EMD_ZENRITO_SHIDEH;
    }




    public class EMD3_Send_exchangeData_N
    {
        public EMD3_Send_exchangeData_QP queryParams;
    }

    public class EMD3_Send_exchangeData_QP
    {
        /// <summary>
        /// access_token is a list, so it can hold several tokens, and it starts null like each
        /// enclosing link.
        /// </summary>
        public List<string> access_token;
    }
}
