/*
 * Holds the values of a sale request as strings, amount included. Nothing here checks that they
 * are well formed.
 */
namespace DradeTro
{
    /// <summary>
    /// Every field is a string, the amount included.
    /// </summary>
    public class Transaction_Input_Param
    {
        private string _prg_name;
        private string _db_ref_no;
        private string _amount;
        private string _vatps_bill_type;
        private string _round;

        public string prg_name { get { return _prg_name; } set { _prg_name = value; } }
        public string db_ref_no { get { return _db_ref_no; } set { _db_ref_no = value; } }
        /// <summary>
        /// This class does not check that the amount text holds a number. The caller formats it
        /// before the request is sent.
        /// </summary>
        public string amount { get { return _amount; } set { _amount = value; } }
        public string vatps_bill_type { get { return _vatps_bill_type; } set { _vatps_bill_type = value; } }
        public string round { get { return _round; } set { _round = value; } }
    }
}
