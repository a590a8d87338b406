/*
 * Groups string constants under nested static classes, so callers write names such as
 * D.ParamNames.line_id. Pairs like ReportsID and ReportsID_EBarim, or Columns and Columns_EBarimt,
 * keep the names of the EBarim side apart from the others. Some values are fragments that a caller
 * joins with a line id, not complete statements.
 */
namespace tKass
{
    /// <summary>
    /// Names in the database that the cash line dialog uses: queries and procedures, their parameters and the
    /// columns it reads.
    /// </summary>
    public static class D
    {
        public static class Tables_EBarim
        {
            /// <summary>The posting lines of one cash line: prefix and suffix around the line id.</summary>
            public const string AccMoveLine_ByID = "SELECT * FROM AccMoveLine_ByID(";
            /// <summary>
            /// Joined as prefix + id + suffix; for line id 42 that gives "SELECT * FROM
            /// AccMoveLine_ByID(42)".
            /// </summary>
            public const string AccMoveLine_ByID_Suffix = ")";
        }

        public static class ReportsID
        {
            /// <summary>
            /// This value differs from ReportsID_EBarim.Acc_move_line_ByID in letter case and has
            /// no trailing space, so the two cannot stand in for each other.
            /// </summary>
            public const string Acc_move_line_byID = "Acc_move_line_ByID";
            public const string Repository_currency_currencyID = "Repository_currency_currencyID";
        }

        /// <summary>
        /// The trailing space in Acc_move_line_ByID keeps an appended id apart from the name: with
        /// id 42 the text reads "Acc_move_line_ByID 42".
        /// </summary>
        public static class ReportsID_EBarim
        {
            /// <summary>The cash line procedure, followed by the line id.</summary>
            public const string Acc_move_line_ByID = "Acc_move_line_ByID ";
            public const string ben_account_new_account = "ben_account_new_account";
        }

        public static class Panel1Labels_EBarimt
        {
            public const string Account_S = "Данс";
        }

        /// <summary>
        /// Each parameter name carries the @ prefix, so it can be passed as it stands to a SQL
        /// parameter collection.
        /// </summary>
        public static class ParamNames
        {
            public const string line_id = "@line_id";
            public const string date = "@date";
            public const string move_note = "@move_note";
            public const string move_account_id = "@move_account_id";
            public const string move_amount = "@move_amount";
            public const string move_user = "@move_user";
        }

        public static class ParamNames_EBarimt
        {
            public const string cash_account_id = "@cash_account_id";
            public const string manage_account_id = "@manage_account_id";
            public const string line_credit = "@line_credit";
        }

        /// <summary>
        /// Column names read from result rows. They must match the result set's column names, or
        /// the lookup by name finds nothing.
        /// </summary>
        public static class Columns
        {
            public const string account_account = "account_account";
            public const string line_date = "line_date";
            public const string line_note = "line_note";
            public const string line_amount = "line_amount";
            public const string line_account_id = "line_account_id";
            public const string line_allocation_id = "line_allocation_id";
        }

        public static class Columns_EBarimt
        {
            public const string line_name = "line_name";
            public const string line_credit = "line_credit";
        }
    }
}
