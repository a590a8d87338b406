/*
 * Holds a confirmation reply: a status, a Confirmation_Output_Body response and a Msg_Body. status
 * is typed object, so a reader must convert it, for example with ToString, before comparing.
 */
namespace DradeTro
{
    public class Confirmation_Output
    {
        private object _status;
        private Confirmation_Output_Body _response;
        private Msg_Body _msg;
        public object status
        {
            get { return _status; }
            set { _status = value; }
        }
        public Confirmation_Output_Body response
        {
            get { return _response; }
            set { _response = value; }
        }
        public Msg_Body msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
}
