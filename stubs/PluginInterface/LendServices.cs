// Stand-in for the ERP host's names of the loan-request web-API calls (020): the parameter types, the buyer's database-server
// lookup (procedure, result table and column) and the seller-partner lookup procedure.
namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static class True_false
        {
            /// <summary>Text parameter type.</summary>
            public const string True_alias_underbar = "NVarChar";
            /// <summary>Whole-number parameter type.</summary>
            public const string Int32_underbar = "Int";
            /// <summary>The web API's main database.</summary>
            public const string True_underbar_alias = "default";
            /// <summary>The id column of the row a procedure created.</summary>
            public const string id = "id";
        }

        public const string StoredHeadProcedureName__SELECT_tL_DB_server_name_of_DB_s3885_selector_by_DB_name_underbar = "SELECT_tL_DB_server_name_of_DB_s3885_selector_by_DB_name";
        public const string table_for_DB_server_name__of__DB_server_selector_underbar = "DB_server_selector";
        public const string DB_server_name__of__DB_server_selector__underbar = "DB_server_name";
        public const string StoredHeadProcedureName_SELECT_tL_partner_b2s_by_regno_partner = "SELECT_tL_partner_b2s_by_regno_partner";
        public const string StoredHeadProcedureName_SELECT_tL_partner_b2s_by_regno_partner__slipTypes_empty = "SELECT_tL_partner_b2s_by_regno_partner (slipTypes empty)";
    }
}
