namespace DradeTro
{
    /// <summary>
    /// Log row id of the request (db_ref_no) and an optional program name.
    /// </summary>
    public class Settlement_Input_Param
    {
        private string _prg_name;
        private string _db_ref_no;

        public string prg_name { get { return _prg_name; } set { _prg_name = value; } }
        public string db_ref_no { get { return _db_ref_no; } set { _db_ref_no = value; } }
    }
}
