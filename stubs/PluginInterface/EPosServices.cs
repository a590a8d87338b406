// Stand-in for the ERP host's card-terminal (ePOS) settings: the VAT switch, the terminal's reader id and the installation id that the ePOS dialog reads and writes.
namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static partial class DefaultSettings
        {
            public static bool is_enable_VAT;
            public static string epos_reader_id = string.Empty;
            public static int suulgats_id;
        }
    }
}
