// Stand-in for the ERP host's VAT e-receipt settings: the service versions, the local PosAPI 3.0 service address, the district and the active warehouse's merchant TIN.
namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            /// <summary>Versions of the e-receipt service (PosAPI 1.0, 2.x, 3.x, the e-barimt app); none until one is chosen.</summary>
            public enum POSAPI_VERSION { none, Version_1, POSAPI_2X, POSAPI_3X, EBarimtApp, posSystemAPI_030_Proto, New }
            /// <summary>Versions of the EMD e-prescription API.</summary>
            public enum EMDJOR_VERSION { EMDJOR_2X, EMDJOR_3X }

            public static POSAPI_VERSION posapi_Version;
            public static EMDJOR_VERSION emdjor_Version;
            /// <summary>Address of the local PosAPI 3.0 service (the settings file points it at the stand-in).</summary>
            public static string posapi3_URL_base = string.Empty;
            /// <summary>District code written on every receipt.</summary>
            public static string district_code = string.Empty;
            /// <summary>Merchant TIN of the active warehouse, used for offline receipts.</summary>
            public static string active_warehouse_merchantTin = string.Empty;
        }
    }
}
