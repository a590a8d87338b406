// TEMPORARY: compiles PMain until 014's FXYP_Druginfo_Suggest is in the build; removed when 014 is referenced.
namespace PluginForms
{
    public class FXYP_Druginfo_Suggest : PluginInterface.FormPlugin
    {
        public System.Data.DataRow chosen_row;
        public System.Data.DataTable dt_xyr_druginfo;
        public bool is_for_ehnii_uld;
    }
}
