/*
 * Plain result holder whose flag, code and message start as false, zero and empty.
 */
using PluginInterface;
using Newtonsoft.Json;

namespace PosAPI_Staffs
{
    public class VAT_Common_Output
    {
        public bool is_succeeded = false;
        public int status_code = 0;
        public string msg = string.Empty;
    }
}
