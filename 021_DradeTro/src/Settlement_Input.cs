namespace DradeTro
{
    /// <summary>
    /// Request shape for the settlement and the last-transaction lookup: a service name plus Settlement_Input_Param.
    /// </summary>
    public class Settlement_Input
    {
        private string _service_name;
        private Settlement_Input_Param _service_params;

        public string service_name { get { return _service_name; } set { _service_name = value; } }
        public Settlement_Input_Param service_params { get { return _service_params; } set { _service_params = value; } }
    }
}
