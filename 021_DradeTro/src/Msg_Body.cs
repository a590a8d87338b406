namespace DradeTro
{
    /// <summary>
    /// Message block of a local-service reply: a code and its text.
    /// </summary>
    public class Msg_Body
    {
        private object _code;
        private string _body;

        public object code { get { return _code; } set { _code = value; } }
        public string body { get { return _body; } set { _body = value; } }
    }
}
