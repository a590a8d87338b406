// Stand-in for the ERP host's SQL helpers of FormPlugin: parameter lists, Fill into a named table, a second connection, reconnect.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        /// <summary>Adds the parameter to the list and returns it, so that its value can be set in the same statement.</summary>
        public static SqlParameter AddParam(List<SqlParameter> parameters, SqlParameter p)
        {
            parameters.Add(p);
            return p;
        }

        /// <summary>Fills the named table (replacing it) on the host's connection; a bare procedure name runs as a stored procedure. False when it failed.</summary>
        public static bool fillQuery12(DataSet ds, string sql, string tableName, List<SqlParameter> parameters = null) =>
            fillQuery12(ds, sql, tableName, DBRes.conn, parameters, null, DBRes.IsProcedureName(sql) ? CommandType.StoredProcedure : CommandType.Text);

        public static bool fillQuery12(DataSet ds, string sql, string tableName, SqlConnection connection, List<SqlParameter> parameters, SqlTransaction tran, CommandType commandType) =>
            DBRes.Fill(ds, sql, tableName, commandType, false, connection, tran, parameters == null ? new SqlParameter[0] : parameters.ToArray());

        /// <summary>A second connection to the host's own database (for work beside a busy connection), named after the caller.</summary>
        public static Common_Output ConnectToInnerDB(string name)
        {
            var conn = new SqlConnection(new SqlConnectionStringBuilder(HostSettings.ConnectionString) { ApplicationName = name }.ConnectionString);
            try
            {
                conn.Open();
                return new Common_Output { is_succeeded = true, object_result = conn };
            }
            catch (SqlException e)
            {
                return new Common_Output { is_succeeded = false, msg = e.Message };
            }
        }

        /// <summary>Reopens a connection after a connection error; true when it is open again.</summary>
        public static bool ReConnectOnConnError(SqlConnection conn, string error_msg, bool show_error, bool retry)
        {
            for (int i = 0; i < (retry ? 2 : 1) && conn.State != ConnectionState.Open; i++)
                try
                {
                    conn.Close();
                    conn.Open();
                    DBRes.conn = conn;
                }
                catch (SqlException e)
                {
                    if (show_error) SetOrShowErrMsg(error_msg + "\n" + e.Message);
                }
            return conn.State == ConnectionState.Open;
        }

        /// <summary>Begins a transaction, reopening the connection first when it is not open; null when that fails.</summary>
        public static SqlTransaction StartTransactionWithConnCheck(SqlConnection conn, bool show_error, bool retry)
        {
            if (conn.State != ConnectionState.Open && !ReConnectOnConnError(conn, "", show_error, retry)) return null;
            return conn.BeginTransaction();
        }
    }
}
