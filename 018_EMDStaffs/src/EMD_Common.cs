/*
 * Shared result and token shapes. EMD_Common_Output bundles a success flag, a message, a status
 * code, an untyped data payload and an EMD_Token. It also holds a list of EMD_msg_result_result,
 * the same row type that EMD_msg_result carries in result.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace EMD_Staffs
{
    public class EMD_Common_Output
    {
        public bool is_succeeded;
        /// <summary>
        /// msg starts empty rather than null, so callers can append to it or compare it without a
        /// null check.
        /// </summary>
        public string msg = string.Empty;
        public int status_code;
        public object data;
        public EMD_Token token;
        public List<EMD_msg_result_result> checkposrno_data;
        public bool bool_result;
    }

    public class EMD_Token
    {
        public EMD_Token()
        {
            // Sets the flag to false explicitly. That is also the bool default, so each new token
            // starts with it cleared.
            is_from_dravonix = false;
        }

        public string access_token { get; set; }
        public string token_type { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
        public string scope { get; set; }
        /// <summary>
        /// loaded_date defaults to DateTime.MinValue. Nothing here sets it or relates it to
        /// expires_in.
        /// </summary>
        public DateTime loaded_date { get; set; }
        public bool is_from_dravonix { get; set; }
    }

    public class EMD_check100person
    {
        public string msg;
        public string code;
        public object ids;
    }

    public class EMD_msg_result
    {
        public string msg;
        public string description;
        public object code;
        public string[] ids;
        public List<EMD_msg_result_result> result;
    }
    public  class EMD_msg_result_result
    {
        public string receiptNumber;
        public string salesDate;
        public string hospitalName;
        public string posRno;
        public object merchantTin;
        public object branchNo;
        public string checkStatus;
        public object insAmt;
        public object details;
    }
}
