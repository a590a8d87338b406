namespace DradeTro
{
    /// <summary>
    /// Request shape for a void: a service name plus the values in Void_Input_Param.
    /// </summary>
    public class Void_Input
    {
        private string _service_name;
        private Void_Input_Param _service_params;

        public string service_name { get { return _service_name; } set { _service_name = value; } }
        public Void_Input_Param service_params { get { return _service_params; } set { _service_params = value; } }
    }
}
