namespace DradeTro
{
    /// <summary>
    /// Reply to a sale, void or settlement. status is true on success, or the text "failed" or "error".
    /// </summary>
    public class Transaction_Output
    {
        private object _status;
        private Msg_Body _msg;
        private Transaction_Output_Body _response;

        public object status { get { return _status; } set { _status = value; } }
        public Msg_Body msg { get { return _msg; } set { _msg = value; } }
        public Transaction_Output_Body response { get { return _response; } set { _response = value; } }
    }
}
