/*
 * Static SQL helper whose connection, command, pending parameter list and transaction live in
 * static fields shared by every caller. Each Fill overload forwards to DoFill, which builds a
 * SqlDataAdapter, moves the queued Params into its select command, empties the queue, enlists the
 * transaction if one is given, and fills the named table in the DataSet. When a SqlException with
 * a negative Number occurs, DoFill closes the connection and, if
 * FormPlugin.CheckForInternetConnection returns true, reopens it and retries once unless a
 * transaction was in use. Callers queue parameters through AddParam or Params before calling Fill.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// <para>Summary of DBRes.</para>
    /// 
    /// 此為 DBRes_UCComments 類別為SQL datacontext，使用方式請參考下列範例
    /// 
    /// <para>Example:</para>
    /// <example>
    /// DataSet DS;
    /// DBRes.conn = Conn;
    /// DBRes.Fill(DS, "SELECT * FROM DEPT WHERE DEPT_ID = 3", "DEPT");
    /// 
    /// SqlParameter Pa;
    /// DBRes.Params.Add(Pa = new SqlParameter("@DEPT_ID", 3));
    ///
    /// DBRes.Fill(DS, "SELECT * FROM DEPT WHERE DEPT_ID = @DEPT_ID", "DEPT");
    /// </example>
    /// </summary>
    public class DBRes_UCComments
    {
        /// <summary>
        /// Shared transaction read by the short Fill overloads through the Transaction property.
        /// </summary>
        static SqlTransaction tran;

        public DBRes_UCComments()
        {

        }

        static SqlConnection _conn = new SqlConnection();
        static SqlCommand _cmd = new SqlCommand();
        static List<SqlParameter> paraList = new List<SqlParameter>();

        public static SqlConnection conn { get { return _conn; } set { _conn = value; } }
        public static SqlCommand cmd { get { return _cmd; } set { _cmd = value; } }
        /// <summary>
        /// Queue of parameters for the next Fill; DoFill empties it after copying it into the
        /// adapter, and skips it entirely when it is null.
        /// </summary>
        public static List<SqlParameter> Params { get { return paraList; } set { paraList = value; } }
        public static SqlTransaction Transaction { get { return tran; } set { tran = value; } }
        /// <summary>
        /// Summary: 取得 SQL Server 資料
        /// 
        /// <param name="ds"> 資料集 </param>
        /// <param name="strSelect"> SQL 語法</param>
        /// <param name="strTableName"> 子表名稱 </param>
        /// 
        /// <para>Example:</para>
        /// 
        /// <example>
        /// 
        /// <code lang="CSharp"> 
        ///     DataSet MyDataSet;
        ///     DBRes.Fill(MyDataSet, "SELECT * FROM Table1", "Table1");
        /// </code>
        /// </example>
        /// </summary>
        /// 
        private static bool DoFill(DataSet ds, string strSelect, string strTableName,
                                               CommandType commandType,
                                               bool NotRemoveTable,
                                               SqlConnection Conn,
                                               SqlTransaction tran)
        {
            // A new adapter is built for every call, on whichever connection the overload
            // supplies.
            SqlDataAdapter da = new SqlDataAdapter(strSelect, Conn);

            if (Params != null && Params.Count > 0)
            {
                foreach (SqlParameter param in Params)
                {
                    // Adding a SqlParameter that already belongs to another command's collection
                    // throws; the method then shows the parameter and the first 50 characters of
                    // the query and returns false, and Params is not cleared on that path.
                    try { da.SelectCommand.Parameters.Add(param); }
                    catch (Exception Ex) { MessageBox.Show(param.ParameterName + "(" + param.Value.ToString() + ") " + Ex.Message + "   " + (strSelect.Length > 50 ? strSelect.Substring(0, 50) : strSelect)); return false; }
                }
                // Emptying the queue here makes each queued parameter apply to exactly one Fill.
                Params.Clear();
            }

            da.SelectCommand.CommandType = commandType;
            // CommandTimeout is in seconds, so this allows 60000 seconds.
            da.SelectCommand.CommandTimeout = 60000;

            #region 交易

            bool transactional = false;
            if (tran != null)
            {
                transactional = true;
                da.SelectCommand.Transaction = tran;
            }

            #endregion

            // Unless NotRemoveTable is true, the old table is dropped so Fill rebuilds it instead
            // of merging the new rows into the existing ones.
            if (!NotRemoveTable && ds.Tables.IndexOf(strTableName) >= 0) ds.Tables.Remove(strTableName);

            // At most two attempts; the second one is reached only through the continue after a
            // successful reconnect on the first pass.
            for (int tries = 0; tries < 2; tries++)
            {
                try
                {
                    da.Fill(ds, strTableName);
                    break;
                }
                catch (Exception err)
                {
                    // 若在執行過程中出錯，復原處理
                    if (transactional) try { tran.Rollback(); }
                        catch { }

                    string str = strSelect.Length > 50 ? strSelect.Substring(0, 50) : strSelect;

                    SqlException sqlErr = null;
                    // Only SqlException gets the reconnect handling; any other error disposes the
                    // adapter, shows a message and returns false.
                    if (err is SqlException)
                        sqlErr = (SqlException)err;
                    else
                    {
                        if (da != null && da.SelectCommand != null) { da.SelectCommand.Parameters.Clear(); da.Dispose(); }
                        MessageBox.Show("資料讀取失敗。" + str + "。\n" + err.Message);
                        return false;
                    }

                    // A non-negative Number shows the error and falls through to return false;
                    // only negative numbers take the reconnect path.
                    if (sqlErr.Number >= 0)
                        MessageBox.Show("資料讀取失敗。" + str + "。\n" + err.Message);
                    else
                    {
                        try { Conn.Close(); }
                        catch { }

                        if (FormPlugin.CheckForInternetConnection())
                        {
                            try 
                            { 
                                Conn.Open();
                                // The reopened connection is also stored into
                                // FormPlugin.DBRes.conn.
                                FormPlugin.DBRes.conn = Conn;
                            }
                            catch (SqlException ee)
                            {
                                MessageBox.Show("連線資料庫時發生錯誤，請聯絡系統管理員。\n" + ee.Message);
                                return false;
                            }
                            if (Conn.State == ConnectionState.Open)
                            {
                                // The transaction was rolled back above, so the read is not
                                // repeated and the user is asked to enter the data again.
                                if (transactional) { MessageBox.Show("連線資料庫時發生錯誤，原先輸入的資料並未完成。\r請重新輸入。"); return false; }
                                // Retry only from the first attempt; a failure on the second
                                // attempt reaches the message below and returns false.
                                if (tries == 0) continue;
                            }
                            MessageBox.Show("連線資料庫時發生錯誤，請聯絡系統管理員。\n" + err.Message);
                        }
                        else MessageBox.Show("無法連線伺服器，請聯絡系統管理員。");
                    }

                    return false;
                }
            }

            // Clearing the adapter's parameters detaches the SqlParameter objects, so they can be
            // added to another command later.
            if (da != null && da.SelectCommand != null) { da.SelectCommand.Parameters.Clear(); da.Dispose(); }

            return true;
        }

        /// <summary>
        /// 抓取資料
        /// </summary>
        public static bool Fill(DataSet ds, string strSelect, string strTableName,
                                            CommandType commandType,
                                            bool NotRemoveTable,
                                            SqlConnection Conn,
                                            SqlTransaction tran)
        {
            return DoFill(ds, strSelect, strTableName, commandType, NotRemoveTable, Conn, tran);
        }

        public static bool Fill(DataSet ds, string strSelect, string strTableName, CommandType commandType)
        {
            // Uses the static conn and Transaction, and always removes any existing table first.
            return DoFill(ds, strSelect, strTableName, commandType, false, conn, Transaction);
        }

        public static bool Fill(DataSet ds, string strSelect, string strTableName)
        {
            // Same as the overload above, with CommandType.Text.
            return DoFill(ds, strSelect, strTableName, CommandType.Text, false, conn, Transaction);
        }

        /// <summary>
        /// Returns the parameter it was given so a caller can set it up inline; it stays queued
        /// until the next Fill.
        /// </summary>
        public static SqlParameter AddParam(SqlParameter param)
        {
            Params.Add(param);
            return param;
        }
    }
}
