/*
 * Holds a device status reply with the same three parts as the ping reply. FLoading rejects it
 * when ret.init_mode is not "active", ignoring case, and copies ret.port_num.
 */
namespace DradeTro
{
    public class Check_Status_Output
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
