// Stand-in for ODP.NET's OracleParameter and OracleParameterCollection: plain ADO.NET parameters that also
// carry an OracleDbType and a collection type. A name is looked up with its ':' or '@' stripped, ignoring case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleParameter : DbParameter
    {
        public OracleDbType OracleDbType { get; set; } = OracleDbType.Varchar2;
        public OracleCollectionType CollectionType { get; set; }
        /// <summary>
        /// DbType and OracleDbType are independent in this stub, so setting either leaves the other
        /// as it was, whereas ODP.NET infers each from the other when one is set.
        /// </summary>
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public new OracleParameter this[string parameterName] => (OracleParameter)GetParameter(parameterName);

        public override int Count => items.Count;
        public override object SyncRoot => items;

        public override int Add(object value) { items.Add((OracleParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var value in values) Add(value); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((OracleParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => string.Equals(Clean(p.ParameterName), Clean(parameterName), StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => items.Insert(index, (OracleParameter)value);
        public override void Remove(object value) => items.Remove((OracleParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));

        protected override DbParameter GetParameter(int index) => items[index];

        protected override DbParameter GetParameter(string parameterName)
        {
            var index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException($"Parameter '{parameterName}' not found in " + string.Join(", ", items.Select(p => p.ParameterName)));
            return items[index];
        }

        protected override void SetParameter(int index, DbParameter value) => items[index] = (OracleParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (OracleParameter)value;

        private static string Clean(string name) => (name ?? string.Empty).TrimStart(':', '@');
    }
}
