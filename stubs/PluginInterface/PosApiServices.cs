// Stand-in for the ERP host's VAT e-receipt settings: the local PosAPI 3.0 service address, the district and the active warehouse's merchant TIN.
namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            /// <summary>Address of the local PosAPI 3.0 service (the settings file points it at the stand-in).</summary>
            public static string posapi3_URL_base = string.Empty;
            /// <summary>District code written on every receipt.</summary>
            public static string district_code = string.Empty;
            /// <summary>Merchant TIN of the active warehouse, used for offline receipts.</summary>
            public static string active_warehouse_merchantTin = string.Empty;
        }
    }
}
