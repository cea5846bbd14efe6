// Stand-in for ODP.NET's OracleConnection and OracleTransaction: they open, begin, commit and roll back; nothing else is kept.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        public OracleConnection() { }

        public OracleConnection(string connectionString) => ConnectionString = connectionString;

        public override string ConnectionString { get; set; }

        public override string Database => string.Empty;

        public override string DataSource
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? string.Empty };
                return builder.TryGetValue("Data Source", out var value) ? value.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Gives fixed text here, unlike ODP.NET, which reports the server's version.
        /// </summary>
        public override string ServerVersion => "stand-in";

        public override ConnectionState State => state;

        /// <summary>
        /// Only checks the connection string and sets the state. ODP.NET connects to the database
        /// and throws OracleException on failure.
        /// </summary>
        public override void Open()
        {
            if (string.IsNullOrWhiteSpace(ConnectionString))
                throw new InvalidOperationException("ConnectionString has not been set");
            state = ConnectionState.Open;
        }

        public override void Close() => state = ConnectionState.Closed;

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (state != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open for this operation");
            return new OracleTransaction(this, isolationLevel);
        }

        public new OracleCommand CreateCommand() => new OracleCommand { Connection = this };

        protected override DbCommand CreateDbCommand() => CreateCommand();
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private OracleConnection connection;

        internal OracleTransaction(OracleConnection connection, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            IsolationLevel = isolationLevel;
        }

        public override IsolationLevel IsolationLevel { get; }

        protected override DbConnection DbConnection => connection;

        /// <summary>
        /// Only marks the transaction ended, whereas ODP.NET commits or rolls back the work on the
        /// server.
        /// </summary>
        public override void Commit() => End();

        public override void Rollback() => End();

        private void End()
        {
            if (connection == null)
                throw new InvalidOperationException("Transaction has already been committed or rolled back");
            connection = null;
        }
    }
}
