/*
 * Holds the terminal details of a reply as plain strings. There is no validation, and an unset
 * field is null. A port number or a date is kept as text exactly as received. Reading these values
 * as numbers or dates is left to the caller.
 */
namespace DradeTro
{
    /// <summary>
    /// Terminal details under ret in the status and ping replies.
    /// </summary>
    public class Ret_Body
    {
        private string _init_mode;
        private string _port_num;
        private string _init_date;
        private string _terminal_id;
        private string _terminal_name;
        private string _reader_id;
        private string _goconn_version;
        private string _term_app_name;
        private string _model;

        /// <summary>
        /// Plain get/set pairs. A number such as port_num has to be parsed before it can be used in
        /// arithmetic, or compared as a number.
        /// </summary>
        public string init_mode { get { return _init_mode; } set { _init_mode = value; } }
        public string port_num { get { return _port_num; } set { _port_num = value; } }
        public string init_date { get { return _init_date; } set { _init_date = value; } }
        public string terminal_id { get { return _terminal_id; } set { _terminal_id = value; } }
        public string terminal_name { get { return _terminal_name; } set { _terminal_name = value; } }
        public string reader_id { get { return _reader_id; } set { _reader_id = value; } }
        public string goconn_version { get { return _goconn_version; } set { _goconn_version = value; } }
        public string term_app_name { get { return _term_app_name; } set { _term_app_name = value; } }
        public string model { get { return _model; } set { _model = value; } }
    }
}
