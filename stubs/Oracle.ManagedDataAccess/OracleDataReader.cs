// Stand-in for ODP.NET's OracleDataReader: reads the ref cursors that the stand-in server returned, one result each.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly DataTableReader cursors;

        internal OracleDataReader(DataTableReader cursors) => this.cursors = cursors;

        internal event Action Closed;

        public override object this[int ordinal] => cursors[ordinal];
        public override object this[string name] => cursors[name];
        public override int Depth => 0;
        public override int FieldCount => cursors.FieldCount;
        public override bool HasRows => cursors.HasRows;
        public override bool IsClosed => cursors.IsClosed;
        /// <summary>
        /// Always -1 here, whereas ODP.NET reports the rows changed when the command was an INSERT,
        /// UPDATE or DELETE.
        /// </summary>
        public override int RecordsAffected => -1;

        public override void Close()
        {
            if (cursors.IsClosed) return;
            cursors.Close();
            Closed?.Invoke();
        }

        public override bool GetBoolean(int ordinal) => cursors.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => cursors.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => cursors.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => cursors.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => cursors.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        /// <summary>
        /// Gives the .NET type name of the DataTable column, whereas ODP.NET gives the Oracle type
        /// name.
        /// </summary>
        public override string GetDataTypeName(int ordinal) => cursors.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => cursors.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => cursors.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => cursors.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => cursors.GetEnumerator();
        public override Type GetFieldType(int ordinal) => cursors.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => cursors.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => cursors.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => cursors.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => cursors.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => cursors.GetInt64(ordinal);
        public override string GetName(int ordinal) => cursors.GetName(ordinal);
        public override int GetOrdinal(string name) => cursors.GetOrdinal(name);
        public override DataTable GetSchemaTable() => cursors.GetSchemaTable();
        public override string GetString(int ordinal) => cursors.GetString(ordinal);
        public override object GetValue(int ordinal) => cursors.GetValue(ordinal);
        public override int GetValues(object[] values) => cursors.GetValues(values);
        public override bool IsDBNull(int ordinal) => cursors.IsDBNull(ordinal);
        public override bool NextResult() => cursors.NextResult();
        public override bool Read() => cursors.Read();
    }
}
