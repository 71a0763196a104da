// STAND-IN for Microsoft.Data.SqlClient (SQL Server's client), which needs a SQL Server and,
// on .NET Framework, a Windows-only native library. Only the members PokerNote calls are here.
// The work is handed to SQLite through Microsoft.Data.Sqlite: "Database=NAME" in a connection
// string opens NAME.db in the folder named by the SQLCLIENT_DATA_DIR environment variable
// (default: the program's folder). SQL errors are raised as SqlException.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlConnection : SqliteConnection
    {
        public SqlConnection(string connectionString) : base(ToSqlite(connectionString)) { }

        private static string ToSqlite(string connectionString)
        {
            var sql = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string folder = Environment.GetEnvironmentVariable("SQLCLIENT_DATA_DIR");
            if (string.IsNullOrEmpty(folder)) folder = AppDomain.CurrentDomain.BaseDirectory;
            var sqlite = new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(folder, sql["Database"] + ".db"),
                Mode = SqliteOpenMode.ReadWrite // a missing database is an error, as on SQL Server
            };
            return sqlite.ConnectionString;
        }

        public override void Open()
        {
            SqlCommand.Wrap(() => { base.Open(); return 0; });
            // SQL Server's SCOPE_IDENTITY(): the id of the last row this connection inserted.
            CreateFunction("SCOPE_IDENTITY", () => SQLitePCL.raw.sqlite3_last_insert_rowid(Handle));
        }

        public override SqliteCommand CreateCommand() => new SqlCommand(null, this);
    }

    public sealed class SqlCommand : SqliteCommand
    {
        public SqlCommand(string cmdText, SqlConnection connection) : base(cmdText, connection) { }

        internal static T Wrap<T>(Func<T> action)
        {
            try { return action(); }
            catch (SqliteException ex) { throw new SqlException(ex.Message, ex); }
        }

        public override SqliteParameter CreateParameter() => new SqlParameter();
        public override SqliteDataReader ExecuteReader(CommandBehavior behavior) => Wrap(() => base.ExecuteReader(behavior));
        public override int ExecuteNonQuery() => Wrap(() => base.ExecuteNonQuery());
        public override object ExecuteScalar() => Wrap(() => base.ExecuteScalar());
    }

    /// <summary>
    /// Keeps its own Size and SourceVersion: SQLite's parameter drops the version and cuts text
    /// to a size of 0, which would make SqlCommandBuilder's commands match no row.
    /// </summary>
    public sealed class SqlParameter : SqliteParameter
    {
        public override int Size { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
    }

    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public sealed class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) => "@p" + parameterOrdinal;
        protected override string GetParameterName(string parameterName) => "@" + parameterName;
        protected override string GetParameterPlaceholder(int parameterOrdinal) => "@p" + parameterOrdinal;

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var sqlAdapter = (SqlDataAdapter)adapter;
            if (adapter == DataAdapter) sqlAdapter.RowUpdating -= OnRowUpdating;
            else sqlAdapter.RowUpdating += OnRowUpdating;
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e) => RowUpdatingHandler(e);
    }
}
