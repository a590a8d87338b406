/*
 * Holds an error code and message as strings; Confirmation_Output_Body carries it in its Exception
 * property.
 */
namespace DradeTro
{
    public class Exception_Body
    {
        private string _ErrorCode;
        private string _ErrorMessage;

        public string ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }
        public string ErrorMessage { get { return _ErrorMessage; } set { _ErrorMessage = value; } }
    }
}
