using System.Data;
using PluginInterface;

namespace EBarimt_Staffs
{
    public partial class Actions
    {
        /// <summary>The cities and provinces of the e-receipt district code (code, name), from the database.</summary>
        public static DataTable GetDistrictProvince()
        {
            DataSet ds = new DataSet();
            FormPlugin.DBRes.Fill(ds, "SELECT code, name FROM district_province ORDER BY code", "district_province");
            return ds.Tables["district_province"];
        }

        /// <summary>The districts and soums of every city or province (code, name, parent_code), from the database.</summary>
        public static DataTable GetKhorooSoum()
        {
            DataSet ds = new DataSet();
            FormPlugin.DBRes.Fill(ds, "SELECT code, name, parent_code FROM khoroo_soum ORDER BY parent_code, code", "khoroo_soum");
            return ds.Tables["khoroo_soum"];
        }
    }
}
