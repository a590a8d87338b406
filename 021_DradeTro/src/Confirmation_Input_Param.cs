/*
 * Holds five string values for a confirmation request: prg_name, db_ref_no, trace_no,
 * vatps_bill_amount and ddtd. Every property is a plain field wrapper with no validation.
 */
namespace DradeTro
{
    public class Confirmation_Input_Param
    {
        private string _prg_name;
        private string _db_ref_no;
        private string _trace_no;
        /// <summary>
        /// The amount is kept as text, so formatting it and parsing it back are left to whoever
        /// fills or reads this object.
        /// </summary>
        private string _vatps_bill_amount;
        private string _ddtd;
        public string prg_name
        {
            get { return _prg_name; }
            set { _prg_name = value; }
        }
        public string db_ref_no
        {
            get { return _db_ref_no; }
            set { _db_ref_no = value; }
        }
        public string trace_no
        {
            get { return _trace_no; }
            set { _trace_no = value; }
        }
        public string vatps_bill_amount
        {
            get { return _vatps_bill_amount; }
            set { _vatps_bill_amount = value; }
        }
        public string ddtd
        {
            get { return _ddtd; }
            set { _ddtd = value; }
        }
    }
}
