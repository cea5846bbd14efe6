// Stand-in for ODP.NET's OracleCommand: it runs the handler registered for its text on the stand-in server
// (OracleStandIn), which sets the outputs and returns the ref cursors that the reader then walks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Oracle.ManagedDataAccess.StandIn;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public override string CommandText { get; set; } = string.Empty;
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public bool BindByName { get; set; }

        public new OracleConnection Connection { get; set; }

        public new OracleParameterCollection Parameters => parameters;

        protected override DbConnection DbConnection
        {
            get => Connection;
            set => Connection = (OracleConnection)value;
        }

        protected override DbParameterCollection DbParameterCollection => parameters;

        protected override DbTransaction DbTransaction { get; set; }

        public new OracleParameter CreateParameter() => new OracleParameter();

        protected override DbParameter CreateDbParameter() => CreateParameter();

        /// <summary>
        /// Does nothing in this stub, whereas ODP.NET's Cancel tries to stop a command that is
        /// running.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        /// <summary>
        /// Always returns -1 here, whereas ODP.NET returns the number of rows changed by an INSERT,
        /// UPDATE or DELETE.
        /// </summary>
        public override int ExecuteNonQuery()
        {
            Run();
            return -1;
        }

        public override object ExecuteScalar()
        {
            var cursors = Run();
            return cursors.Tables.Count > 0 && cursors.Tables[0].Rows.Count > 0 ? cursors.Tables[0].Rows[0][0] : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var reader = new OracleDataReader(Run().CreateDataReader());
            if (behavior.HasFlag(CommandBehavior.CloseConnection))
                reader.Closed += () => Connection.Close();
            return reader;
        }

        private DataSet Run()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open for this operation");
            foreach (OracleParameter parameter in parameters)
                if (parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.ReturnValue)
                    parameter.Value = DBNull.Value;
            var cursors = new DataSet();
            foreach (var cursor in OracleStandIn.Run(this))
                cursors.Tables.Add(cursor as DataTable ?? ToTable((IEnumerable)cursor));
            if (cursors.Tables.Count == 0)
                cursors.Tables.Add(new DataTable());
            return cursors;
        }

        // A cursor given as rows: its columns are the properties of the row type, or of the first row.
        private static DataTable ToTable(IEnumerable rows)
        {
            var rowType = rows.GetType().GetInterfaces().Concat(new[] { rows.GetType() })
                .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
            if (rowType == null || rowType == typeof(object))
                rowType = rows.Cast<object>().FirstOrDefault()?.GetType() ?? typeof(object);
            var properties = rowType.GetProperties();
            var table = new DataTable();
            foreach (var property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            foreach (var row in rows)
                table.Rows.Add(properties.Select(p => p.GetValue(row) ?? DBNull.Value).ToArray());
            return table;
        }
    }
}
