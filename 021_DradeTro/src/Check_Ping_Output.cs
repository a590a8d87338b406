/*
 * Holds a ping reply: a status code string, a Ret_Body and a Msg_Body. FLoading casts CheckPing's
 * data to it and prints status_code and ret fields.
 */
namespace DradeTro
{
    public class Check_Ping_Output
    {
        private string _status_code;
        private Ret_Body _ret;
        private Msg_Body _msg;

        public string status_code
        {
            get { return _status_code; }
            set { _status_code = value; }
        }
        public Ret_Body ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        public Msg_Body msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
}
