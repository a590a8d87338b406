/*
 * Holds the body of a terminal reply under Transaction_Output.response. One flat class carries
 * both the card transaction fields and the settlement totals, so a reader picks the fields that
 * fit the request it sent. Nearly every value is a string and is stored with no conversion or
 * check. The two fields typed object may hold whatever kind of value the reply put there.
 * Exception nests one more object of type Exception_Body.
 */
namespace DradeTro
{
    /// <summary>
    /// The terminal's answer under response: the card transaction (sale, void) or the day totals (settlement). Amounts and counts come as text.
    /// </summary>
    public class Transaction_Output_Body
    {
        /// <summary>
        /// The terminal's result code and its text, kept separate from the status and msg of the
        /// outer Transaction_Output.
        /// </summary>
        private string _response_code;
        private string _response_msg;
        private string _prg_name;
        /// <summary>
        /// Typed object rather than bool, so code that reads it has to test the runtime type before
        /// using the value as a flag.
        /// </summary>
        private object _is_vatps;
        private string _amount;
        /// <summary>
        /// trace_no and db_ref_no have the same names as the fields of Void_Input_Param. A sale's
        /// reply therefore gives the two values a void request is built from.
        /// </summary>
        private string _trace_no;
        private string _db_ref_no;
        private string _rrn;
        private string _auth_code;
        private string _entry_mode;
        private string _terminal_id;
        private string _merchant_id;
        private string _merchant_name;
        private string _pan;
        private string _card_holder_name;
        private string _batch_no;
        private string _date;
        private string _time;
        private string _aid;
        private string _app_name;
        private string _tc;
        private string _terminal_date;
        /// <summary>
        /// Also typed object, so it needs the same type test as is_vatps.
        /// </summary>
        private object _has_kb_loyalty;
        private string _bank_mb_code;
        private string _kb_loyalty_name;
        private string _kb_no_txn_amount;
        private string _kb_usable_lp;
        private string _kb_yes_txn_amount;
        /// <summary>
        /// The orig_ fields mirror amount and the kb_ amounts above under the same names with an
        /// orig_ prefix.
        /// </summary>
        private string _orig_amount;
        private string _orig_kb_no_txn_amount;
        private string _orig_kb_usable_lp;
        private string _orig_kb_yes_txn_amount;
        private string _model;
        private string _operation;
        private string _pos_firmware;
        private string _reader_id;
        /// <summary>
        /// The settlement counts and totals are text. Parse them before summing or comparing:
        /// compared as strings, "9" sorts after "10".
        /// </summary>
        private string _sale_count;
        private string _sale_total;
        private string _void_count;
        private string _void_total;
        /// <summary>
        /// settlement_start and settlement_end hold the settlement period as text. Their format is
        /// whatever the terminal sends.
        /// </summary>
        private string _settlement_start;
        private string _settlement_end;
        private string _term_app_name;
        private Exception_Body _Exception;

        public string response_code { get { return _response_code; } set { _response_code = value; } }
        public string response_msg { get { return _response_msg; } set { _response_msg = value; } }
        public string prg_name { get { return _prg_name; } set { _prg_name = value; } }
        public object is_vatps { get { return _is_vatps; } set { _is_vatps = value; } }
        public string amount { get { return _amount; } set { _amount = value; } }
        public string trace_no { get { return _trace_no; } set { _trace_no = value; } }
        public string db_ref_no { get { return _db_ref_no; } set { _db_ref_no = value; } }
        public string rrn { get { return _rrn; } set { _rrn = value; } }
        public string auth_code { get { return _auth_code; } set { _auth_code = value; } }
        public string entry_mode { get { return _entry_mode; } set { _entry_mode = value; } }
        public string terminal_id { get { return _terminal_id; } set { _terminal_id = value; } }
        public string merchant_id { get { return _merchant_id; } set { _merchant_id = value; } }
        public string merchant_name { get { return _merchant_name; } set { _merchant_name = value; } }
        public string pan { get { return _pan; } set { _pan = value; } }
        public string card_holder_name { get { return _card_holder_name; } set { _card_holder_name = value; } }
        public string batch_no { get { return _batch_no; } set { _batch_no = value; } }
        public string date { get { return _date; } set { _date = value; } }
        public string time { get { return _time; } set { _time = value; } }
        public string aid { get { return _aid; } set { _aid = value; } }
        public string app_name { get { return _app_name; } set { _app_name = value; } }
        public string tc { get { return _tc; } set { _tc = value; } }
        public string terminal_date { get { return _terminal_date; } set { _terminal_date = value; } }
        public object has_kb_loyalty { get { return _has_kb_loyalty; } set { _has_kb_loyalty = value; } }
        public string bank_mb_code { get { return _bank_mb_code; } set { _bank_mb_code = value; } }
        public string kb_loyalty_name { get { return _kb_loyalty_name; } set { _kb_loyalty_name = value; } }
        public string kb_no_txn_amount { get { return _kb_no_txn_amount; } set { _kb_no_txn_amount = value; } }
        public string kb_usable_lp { get { return _kb_usable_lp; } set { _kb_usable_lp = value; } }
        public string kb_yes_txn_amount { get { return _kb_yes_txn_amount; } set { _kb_yes_txn_amount = value; } }
        public string orig_amount { get { return _orig_amount; } set { _orig_amount = value; } }
        public string orig_kb_no_txn_amount { get { return _orig_kb_no_txn_amount; } set { _orig_kb_no_txn_amount = value; } }
        public string orig_kb_usable_lp { get { return _orig_kb_usable_lp; } set { _orig_kb_usable_lp = value; } }
        public string orig_kb_yes_txn_amount { get { return _orig_kb_yes_txn_amount; } set { _orig_kb_yes_txn_amount = value; } }
        public string model { get { return _model; } set { _model = value; } }
        public string operation { get { return _operation; } set { _operation = value; } }
        public string pos_firmware { get { return _pos_firmware; } set { _pos_firmware = value; } }
        public string reader_id { get { return _reader_id; } set { _reader_id = value; } }
        public string sale_count { get { return _sale_count; } set { _sale_count = value; } }
        public string sale_total { get { return _sale_total; } set { _sale_total = value; } }
        public string void_count { get { return _void_count; } set { _void_count = value; } }
        public string void_total { get { return _void_total; } set { _void_total = value; } }
        public string settlement_start { get { return _settlement_start; } set { _settlement_start = value; } }
        public string settlement_end { get { return _settlement_end; } set { _settlement_end = value; } }
        public string term_app_name { get { return _term_app_name; } set { _term_app_name = value; } }
        /// <summary>
        /// This property is named Exception. Inside this class that name refers to the property, so
        /// System.Exception would have to be written out in full here.
        /// </summary>
        public Exception_Body Exception { get { return _Exception; } set { _Exception = value; } }
    }
}
