// Tests of the SQL Server stand-in (stubs/SqlServer) through System.Data.SqlClient, as the plug-ins use it.
using System;
using System.Data;
using System.Data.SqlClient;
using PluginInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sharing the "host" collection stops xUnit from running these tests in parallel with the
    /// other classes in it. Several of them insert into the same table and read it back.
    /// </summary>
    [Collection("host")]
    public class SqlServerTests
    {
        /// <summary>
        /// The static Lazy builds the schema once, when the first test instance is constructed, and
        /// Lazy's default mode lets only one thread run it. If a statement throws, Lazy keeps that
        /// exception and every later Schema.Value rethrows it, so every test in the class fails
        /// with the setup error.
        /// </summary>
        static readonly Lazy<bool> Schema = new Lazy<bool>(() =>
        {
            using (var c = Open())
            {
                // The statements run in order: drop, create, seed, then routines. After the drop,
                // AUTO_INCREMENT restarts, so 'first' gets id 1 with amount 1.50 and 'second' gets
                // a NULL amount, and later tests depend on both rows. The last routine's name is
                // the single quoted identifier t_flow.sqlserver_test in schema tKass, with the dot
                // inside the backticks. The three-part name tKass.t_flow.sqlserver_test used later
                // has to resolve to it.
                foreach (string sql in new[]
                {
                    "DROP TABLE IF EXISTS sqlserver_test",
                    "CREATE TABLE sqlserver_test (id INT AUTO_INCREMENT PRIMARY KEY, code NVARCHAR(40) NOT NULL, amount DECIMAL(18,2), " +
                    "ratio DOUBLE, small SMALLINT, tiny TINYINT UNSIGNED, big BIGINT, flag TINYINT(1), made DATETIME, day DATE, " +
                    "note TEXT, data BLOB, uid UUID, CONSTRAINT UQ_sqlserver_test_code UNIQUE (code))",
                    "INSERT INTO sqlserver_test (code, amount) VALUES ('first', 1.50), ('second', NULL)",
                    "CREATE OR REPLACE PROCEDURE sqlserver_test_add(code NVARCHAR(20), amount DECIMAL(18,2), flag TINYINT(1), made DATETIME, note TEXT) " +
                    "BEGIN IF amount < 0 THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'amount must not be negative'; END IF; " +
                    "INSERT INTO sqlserver_test (code, amount, flag, made, note) VALUES (code, amount, flag, made, note); " +
                    "SELECT * FROM sqlserver_test WHERE id = LAST_INSERT_ID(); END",
                    "CREATE OR REPLACE PROCEDURE sqlserver_test_three(n INT) BEGIN SELECT n AS a; SELECT n + 1 AS b; SELECT n + 2 AS c; END",
                    "CREATE OR REPLACE PROCEDURE sqlserver_test_echo(a INT, b NVARCHAR(20)) SELECT CONCAT(a, b) AS echo",
                    "CREATE OR REPLACE PROCEDURE tKass.`t_flow.sqlserver_test`() SELECT 'tkass' AS r",
                })
                    new SqlCommand(sql, c).ExecuteNonQuery();
            }
            // The value only gives the constructor something to assert. The work is done by the
            // statements above.
            return true;
        });

        /// <summary>
        /// Each test opens its own connection from HostSettings.ConnectionString and disposes it
        /// through its using block.
        /// </summary>
        static SqlConnection Open()
        {
            var c = new SqlConnection(HostSettings.ConnectionString);
            c.Open();
            return c;
        }

        /// <summary>
        /// xUnit creates a new instance for every test, so each test touches Schema.Value, but the
        /// setup runs only the first time.
        /// </summary>
        public SqlServerTests() => Assert.True(Schema.Value);

        [Fact]
        public void Procedure_with_named_parameters_fills_a_typed_table()
        {
            using (var c = Open())
            {
                // The "dbo." prefix is passed with CommandType.StoredProcedure although the
                // routine was created without a schema, so the prefix has to resolve to the same
                // routine.
                var cmd = new SqlCommand("dbo.sqlserver_test_add", c) { CommandType = CommandType.StoredProcedure };
                // The code column is UNIQUE, so a random suffix gives this row its own code.
                // "Өндөр " is 6 characters plus 8 hex digits, 14 in all, which fits the
                // procedure's NVARCHAR(20) parameter.
                cmd.Parameters.AddWithValue("@code", "Өндөр " + Guid.NewGuid().ToString("N").Substring(0, 8));
                // This name has no '@', and it must still bind to the procedure's amount
                // parameter.
                cmd.Parameters.AddWithValue("amount", 12.5m);
                // A size of -1 declares NVARCHAR(MAX) in SqlClient. That lets 5000 characters,
                // more than the 4000 allowed for a sized NVARCHAR, reach the TEXT column intact.
                cmd.Parameters.Add("@note", SqlDbType.NVarChar, -1).Value = new string('ж', 5000);
                cmd.Parameters.AddWithValue("@made", new DateTime(2024, 5, 6, 7, 8, 9));
                var table = new DataTable();
                // The procedure ends by selecting the row at LAST_INSERT_ID(), so Fill receives
                // exactly the inserted row.
                new SqlDataAdapter(cmd).Fill(table);

                DataRow row = table.Rows[0];
                Assert.Equal(typeof(int), table.Columns["id"].DataType);
                // Decimal equality ignores scale, so 12.50m matches the DECIMAL(18,2) value.
                Assert.Equal(12.50m, row["amount"]);
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), row["made"]);
                Assert.Equal(5000, ((string)row["note"]).Length);
                // flag was never added as a parameter, so the procedure stored NULL. The column
                // still reads as bool because it is declared TINYINT(1).
                Assert.Equal(DBNull.Value, row["flag"]);
                Assert.Equal(typeof(bool), table.Columns["flag"].DataType);
            }
        }

        [Fact]
        public void Result_columns_get_their_dotnet_types_and_nulls()
        {
            using (var c = Open())
            {
                var table = new DataTable();
                new SqlDataAdapter("SELECT id, code, amount, ratio, small, tiny, big, flag, made, day, note, data, uid FROM sqlserver_test WHERE code = 'second'", c).Fill(table);
                // The types line up index by index with the SELECT list. For example, TINYINT
                // UNSIGNED maps to byte, TINYINT(1) to bool, both DATETIME and DATE to DateTime,
                // BLOB to byte[] and UUID to Guid.
                Type[] expected = { typeof(int), typeof(string), typeof(decimal), typeof(double), typeof(short), typeof(byte), typeof(long),
                    typeof(bool), typeof(DateTime), typeof(DateTime), typeof(string), typeof(byte[]), typeof(Guid) };
                for (int i = 0; i < expected.Length; i++)
                    Assert.Equal(expected[i], table.Columns[i].DataType);
                // The 'second' row is chosen because its amount was seeded as NULL.
                Assert.Equal(DBNull.Value, table.Rows[0]["amount"]);
            }
        }

        [Fact]
        public void Text_query_with_parameters_runs_through_sp_executesql()
        {
            using (var c = Open())
            {
                // SqlClient sends a parameterized text command through sp_executesql. @missing is
                // never added, and the test expects it to read as NULL rather than fail. Only
                // 'first' has amount 1.5, and no code equals "Өөр", so exactly one row matches.
                var cmd = new SqlCommand("SELECT code FROM sqlserver_test WHERE amount = @amount AND code <> @other AND @missing IS NULL", c);
                cmd.Parameters.Add("@amount", SqlDbType.Decimal).Value = 1.5m;
                cmd.Parameters.Add("@other", SqlDbType.NVarChar, 20).Value = "Өөр";
                Assert.Equal("first", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void Procedure_with_three_selects_fills_three_tables()
        {
            using (var c = Open())
            {
                var cmd = new SqlCommand("sqlserver_test_three", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@n", 5);
                var ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                // Each SELECT in the procedure becomes its own table. With n = 5, the third
                // table's c is 5 + 2 = 7, which comes back as a long.
                Assert.Equal(3, ds.Tables.Count);
                Assert.Equal(7L, ds.Tables[2].Rows[0]["c"]);
            }
        }

        [Fact]
        public void Rolled_back_transaction_leaves_nothing_and_committed_one_stays()
        {
            using (var c = Open())
            {
                string code = "tx " + Guid.NewGuid().ToString("N").Substring(0, 8);
                // On a connection with a pending local transaction, SqlClient requires the
                // command's Transaction to be set, so insert takes the transaction explicitly.
                Func<SqlTransaction, int> insert = tx =>
                {
                    var cmd = new SqlCommand("INSERT INTO sqlserver_test (code) VALUES (@code)", c, tx);
                    cmd.Parameters.AddWithValue("@code", code);
                    return cmd.ExecuteNonQuery();
                };
                // count runs outside any transaction, so it is only called after each transaction
                // has ended.
                Func<object> count = () =>
                {
                    var cmd = new SqlCommand("SELECT COUNT(*) FROM sqlserver_test WHERE code = @code", c);
                    cmd.Parameters.AddWithValue("@code", code);
                    return cmd.ExecuteScalar();
                };
                var rolled = c.BeginTransaction();
                insert(rolled);
                rolled.Rollback();
                // COUNT(*) arrives as a long, hence the 0L and 1L.
                Assert.Equal(0L, count());

                var committed = c.BeginTransaction();
                Assert.Equal(1, insert(committed));
                committed.Commit();
                Assert.Equal(1L, count());
            }
        }

        [Fact]
        public void Signal_in_a_procedure_arrives_as_SqlException_with_its_text()
        {
            using (var c = Open())
            {
                // amount -1 trips the IF amount < 0 check before the INSERT, so no row with code
                // 'negative' is written.
                var cmd = new SqlCommand("sqlserver_test_add", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@code", "negative");
                cmd.Parameters.AddWithValue("@amount", -1m);
                var e = Assert.Throws<SqlException>(() => cmd.ExecuteNonQuery());
                Assert.Contains("amount must not be negative", e.Message);
            }
        }

        [Fact]
        public void Duplicate_key_error_names_the_unique_key()
        {
            using (var c = Open())
            {
                // 'first' was seeded in the setup, so this insert breaks the UNIQUE constraint,
                // and the error text must carry the constraint's name.
                var e = Assert.Throws<SqlException>(() => new SqlCommand("INSERT INTO sqlserver_test (code) VALUES ('first')", c).ExecuteNonQuery());
                Assert.Contains("UQ_sqlserver_test_code", e.Message);
            }
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row. Each case checks that one T-SQL
        /// form gives the expected text. Worked cases: CHARINDEX finds '/first/' at position 3 of
        /// '/x/first/'. The comparisons with MAX(id) yield 1 for true. The quoted string full of
        /// keywords must come back unchanged. The repeated IF NOT EXISTS inserts 'once' only one
        /// time, so its count is 1.
        /// </summary>
        [Theory]
        [InlineData("SELECT TOP 1 code FROM sqlserver_test ORDER BY id", "first")]
        [InlineData("SELECT COUNT(*) FROM (SELECT TOP (1) id FROM sqlserver_test) x", "1")]
        [InlineData("SELECT ISNULL(NULL, 'b')", "b")]
        [InlineData("SELECT CASE WHEN GETDATE() > '2000-01-01' AND getutcdate() > '2000-01-01' THEN 'now' END", "now")]
        [InlineData("SELECT code FROM sqlserver_test WITH (NOLOCK) WHERE id = 1", "first")]
        [InlineData("SELECT code FROM sqlserver_test (nolock) WHERE id = 1", "first")]
        [InlineData("SELECT code FROM dbo.sqlserver_test WHERE id = 1", "first")]
        [InlineData("SELECT code FROM [dbo].[sqlserver_test] WHERE id = 1", "first")]
        [InlineData("SELECT IIF(1 > 0, 'yes', 'no')", "yes")]
        [InlineData("SELECT CHARINDEX('/' + code + '/', '/x/first/') FROM sqlserver_test WHERE id = 1", "3")]
        [InlineData("SELECT IIF(1 > 0, CONVERT(VARCHAR, CAST('2024-05-06 07:08:09' AS DATETIME), 111) + ' ' + CONVERT(VARCHAR, CAST('2024-05-06 07:08:09' AS DATETIME), 8), 'x') + ' ' + code FROM sqlserver_test WHERE id = 1", "2024/05/06 07:08:09 first")]
        [InlineData("SELECT N'Өө''с'", "Өө'с")]
        [InlineData("SELECT 'TOP 1 ISNULL( dbo. GETDATE() WITH (NOLOCK)'", "TOP 1 ISNULL( dbo. GETDATE() WITH (NOLOCK)")]
        [InlineData("SELECT CONVERT(varchar(10), CAST('2024-05-06 07:08:09' AS DATETIME), 120)", "2024-05-06")]
        [InlineData("SELECT CONVERT(VARCHAR, CAST('2024-05-06 07:08:09' AS DATETIME), 111)", "2024/05/06")]
        [InlineData("SELECT CONVERT(int, '42') + 1", "43")]
        [InlineData("SELECT x FROM (SELECT x = 'alias') t", "alias")]
        [InlineData("EXEC sqlserver_test_echo 1, 'x'", "1x")]
        [InlineData("exec [sqlserver_test_echo] 2, N'y'", "2y")]
        [InlineData("sqlserver_test_echo 3, 'z'", "3z")]
        [InlineData("select * from sqlserver_test_echo(4, 'w')", "4w")]
        [InlineData("SELECT * FROM tKass.t_flow.sqlserver_test()", "tkass")]
        [InlineData("INSERT INTO sqlserver_test (code) VALUES (UUID()); SELECT SCOPE_IDENTITY() = MAX(id) FROM sqlserver_test", "1")]
        [InlineData("INSERT INTO sqlserver_test (code) VALUES (UUID()); SELECT @@IDENTITY = MAX(id) FROM sqlserver_test", "1")]
        [InlineData("INSERT INTO sqlserver_test (code) OUTPUT INSERTED.code VALUES ('output')", "output")]
        [InlineData("INSERT INTO sqlserver_test (code) VALUES ('deleted'); DELETE sqlserver_test WHERE code = 'deleted'; SELECT COUNT(*) FROM sqlserver_test WHERE code = 'deleted'", "0")]
        [InlineData("IF NOT EXISTS (SELECT 1 FROM sqlserver_test WHERE code = 'once') INSERT INTO sqlserver_test (code) VALUES ('once'); IF NOT EXISTS (SELECT 1 FROM sqlserver_test WHERE code = 'once') INSERT INTO sqlserver_test (code) VALUES ('once'); SELECT COUNT(*) FROM sqlserver_test WHERE code = 'once'", "1")]
        public void T_SQL_form_runs_on_MariaDB(string sql, string expected)
        {
            // Convert.ToString turns int, long, bool-as-number and string results into text, so
            // they can all be compared with the expected column.
            using (var c = Open())
                Assert.Equal(expected, Convert.ToString(new SqlCommand(sql, c).ExecuteScalar()));
        }

        [Fact]
        public void Procedure_parameters_and_three_part_names_map_to_MariaDB_routines()
        {
            using (var c = Open())
            {
                var echo = new SqlCommand("sqlserver_test_echo", c) { CommandType = CommandType.StoredProcedure };
                echo.Parameters.AddWithValue("b", "w");
                Assert.Equal(DBNull.Value, echo.ExecuteScalar()); // a is NULL, and CONCAT with NULL is NULL
                // In EXEC form, the named placeholders fill the routine's positional arguments,
                // giving CONCAT(4, 'v').
                var exec = new SqlCommand("EXEC sqlserver_test_echo @a, @b", c);
                exec.Parameters.AddWithValue("@a", 4);
                exec.Parameters.AddWithValue("@b", "v");
                Assert.Equal("4v", exec.ExecuteScalar());
                // With CommandType.StoredProcedure, the three-part name must reach the tKass
                // routine whose name contains a dot, created in the setup.
                var tkass = new SqlCommand("tKass.t_flow.sqlserver_test", c) { CommandType = CommandType.StoredProcedure };
                Assert.Equal("tkass", tkass.ExecuteScalar());
            }
        }
    }
}
