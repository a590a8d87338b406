// Stand-in for the ERP host's shared data helper FormPlugin.DBRes: queued parameters and Fill into a named DataSet table on the host's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace PluginInterface
{
    public partial class FormPlugin
    {
        public static class DBRes
        {
            private static readonly List<SqlParameter> queued = new List<SqlParameter>();

            public static SqlConnection conn { get; set; }

            /// <summary>Queues a parameter for the next Fill.</summary>
            public static SqlParameter AddParam(SqlParameter p)
            {
                lock (queued) queued.Add(p);
                return p;
            }

            /// <summary>A bare procedure name runs as a stored procedure, any other text as SQL.</summary>
            public static bool Fill(DataSet ds, string sql, string tableName) =>
                Fill(ds, sql, tableName, IsProcedureName(sql) ? CommandType.StoredProcedure : CommandType.Text, false, conn, null);

            public static bool Fill(DataSet ds, string sql, string tableName, CommandType commandType) =>
                Fill(ds, sql, tableName, commandType, false, conn, null);

            /// <summary>Runs a procedure with its parameters given by position, in the procedure's declared order.</summary>
            public static bool Fill(DataSet ds, string procName, string tableName, object[] values)
            {
                var names = new List<string>();
                var look = new DataTable();
                using (var da = new SqlDataAdapter("SELECT PARAMETER_NAME FROM INFORMATION_SCHEMA.PARAMETERS WHERE SPECIFIC_NAME = @p AND SPECIFIC_SCHEMA = DATABASE() ORDER BY ORDINAL_POSITION", conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@p", procName);
                    da.Fill(look);
                }
                foreach (DataRow r in look.Rows) names.Add(r[0].ToString());
                for (int i = 0; i < values.Length && i < names.Count; i++)
                    AddParam(new SqlParameter(names[i], values[i] ?? DBNull.Value));
                return Fill(ds, procName, tableName, CommandType.StoredProcedure, false, conn, null);
            }

            /// <summary>Fills the named table (replacing it unless notRemoveTable) and empties the parameter queue; an error is shown and gives false.</summary>
            public static bool Fill(DataSet ds, string sql, string tableName, CommandType commandType, bool notRemoveTable, SqlConnection connection, SqlTransaction tran)
            {
                SqlParameter[] ps;
                lock (queued) { ps = queued.ToArray(); queued.Clear(); }
                return Fill(ds, sql, tableName, commandType, notRemoveTable, connection, tran, ps);
            }

            internal static bool Fill(DataSet ds, string sql, string tableName, CommandType commandType, bool notRemoveTable, SqlConnection connection, SqlTransaction tran, SqlParameter[] ps)
            {
                using (var da = new SqlDataAdapter(sql, connection ?? conn))
                {
                    da.SelectCommand.CommandType = commandType;
                    da.SelectCommand.CommandTimeout = 600;
                    da.SelectCommand.Transaction = tran;
                    da.SelectCommand.Parameters.AddRange(ps);
                    if (!notRemoveTable && ds.Tables.Contains(tableName)) ds.Tables.Remove(tableName);
                    try
                    {
                        da.Fill(ds, tableName);
                        return true;
                    }
                    catch (Exception e)
                    {
                        SetOrShowErrMsg(e.Message);
                        return false;
                    }
                    finally
                    {
                        da.SelectCommand.Parameters.Clear();
                    }
                }
            }

            internal static bool IsProcedureName(string sql) =>
                !string.IsNullOrWhiteSpace(sql) && sql.Trim().All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']');
        }
    }
}
