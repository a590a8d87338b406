/*
 * Holds a confirmation reply body: prg_name, two code/message pairs (response_code/response_msg
 * and resp_code/resp_msg) and an Exception_Body. Nothing links the pairs, so a reader must check
 * which one was filled; unset values stay null.
 */
namespace DradeTro
{
    public class Confirmation_Output_Body
    {
        private string _prg_name;
        private string _response_code;
        private string _response_msg;
        private string _resp_code;
        private string _resp_msg;
        private Exception_Body _exception;

        public string prg_name { get { return _prg_name; } set { _prg_name = value; } }
        public string response_code { get { return _response_code; } set { _response_code = value; } }
        public string response_msg { get { return _response_msg; } set { _response_msg = value; } }
        public string resp_code { get { return _resp_code; } set { _resp_code = value; } }
        public string resp_msg { get { return _resp_msg; } set { _resp_msg = value; } }
        public Exception_Body Exception { get { return _exception; } set { _exception = value; } }
    }
}
