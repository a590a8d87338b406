// Stand-in for the ERP host's tax-authority look-up: a company's TIN by its registration number (stubs/TaxAuthority).
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>The TIN of the company with this registration number: status 200 and data = TIN, else the service's status
        /// and message (status 0 when the service does not answer).</summary>
        public static Common_Output GetMerchantTIN_by_regno(string regno)
        {
            var res = new Common_Output { data = string.Empty, msg = string.Empty };
            try
            {
                string url = HostSettings.Get("TaxAuthority.TinURL", "https://api.ebarimt.mn/api/info/check/getTinInfo?regNo=") + Uri.EscapeDataString(regno ?? "");
                using (var response = WebRequest.Create(url).GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    JObject json = JObject.Parse(reader.ReadToEnd());
                    res.status = (int?)json["status"] ?? 0;
                    res.msg = (string)json["msg"] ?? string.Empty;
                    res.data = (string)json["data"] ?? string.Empty;
                }
            }
            catch (Exception e) when (e is WebException || e is Newtonsoft.Json.JsonException)
            {
                res.msg = e.Message;
            }
            res.is_succeeded = res.status == 200;
            return res;
        }
    }
}
