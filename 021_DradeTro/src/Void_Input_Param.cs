namespace DradeTro
{
    /// <summary>
    /// The sale to void, by its log row id (db_ref_no) and the terminal's trace_no.
    /// </summary>
    public class Void_Input_Param
    {
        private string _prg_name;
        private string _db_ref_no;
        private string _trace_no;

        public string prg_name { get { return _prg_name; } set { _prg_name = value; } }
        public string db_ref_no { get { return _db_ref_no; } set { _db_ref_no = value; } }
        public string trace_no { get { return _trace_no; } set { _trace_no = value; } }
    }
}
