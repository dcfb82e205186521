// Stand-in for SQL Server: a DbProviderFactory over MySqlConnector whose commands run
// the site's T-SQL on MariaDB after TSqlRewriter has rewritten what MariaDB lacks.
// Registered in web.config under the invariant name "SqlServerOnMariaDb".
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerOnMariaDb
{
    /// <summary>
    /// CommandText hands back the rewritten text, not the text it was given, unlike SqlCommand,
    /// which returns exactly what was set; for example, setting "select top 5 * from t" reads back
    /// as "select * from t limit 5".
    /// </summary>
    public sealed class SqlServerOnMariaDbFactory : DbProviderFactory
    {
        public static readonly SqlServerOnMariaDbFactory Instance = new SqlServerOnMariaDbFactory();

        public override DbConnection CreateConnection() { return new RewritingConnection(new MySqlConnection()); }
        public override DbCommand CreateCommand() { return new RewritingCommand(new MySqlCommand()); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new RewritingDataAdapter(); }
    }

    public sealed class RewritingDataAdapter : DbDataAdapter
    {
    }

    public sealed class RewritingConnection : DbConnection
    {
        internal readonly MySqlConnection Inner;
        public RewritingConnection(MySqlConnection inner) { Inner = inner; }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        public override void Open() { Inner.Open(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new RewritingCommand(new MySqlCommand()) { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class RewritingCommand : DbCommand
    {
        private readonly MySqlCommand inner;
        private DbConnection connection;
        public RewritingCommand(MySqlCommand inner) { this.inner = inner; }

        /// <summary>
        /// Reading CommandText after setting it gives the text TSqlRewriter produced, so code that
        /// logs or compares the property sees MariaDB SQL rather than the T-SQL it assigned.
        /// </summary>
        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = TSqlRewriter.Rewrite(value); } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value == null ? null : ((RewritingConnection)value).Inner; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }
        public override void Cancel() { inner.Cancel(); }
        public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return inner.ExecuteScalar(); }
        public override void Prepare() { inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }
}
