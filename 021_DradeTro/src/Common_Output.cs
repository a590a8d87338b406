namespace DradeTro
{
    /// <summary>
    /// Shared result of Actions calls. FLoading checks is_succeeded and bool_result separately.
    /// int_data starts at -1.
    /// </summary>
    public class Common_Output
    {
        public bool is_succeeded;
        public string msg = string.Empty;
        public int status_code;
        public object data;
        public int int_data = -1;
        public bool bool_result;
        public bool is_add_bank_phone_to_msg;   // Хэрэглэгч рүү msg харуулахдаа Банкны утасны дугаарыг нэмж харуулах эсэх
    }
}
