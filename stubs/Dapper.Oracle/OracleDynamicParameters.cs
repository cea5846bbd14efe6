// Replacement for Dapper.Oracle's OracleDynamicParameters, which no registry serves: the parameters of an
// Oracle call, bound by name to the command that Dapper runs, with their outputs read back after it ran.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Oracle.ManagedDataAccess.Client;

namespace Dapper.Oracle
{
    public class OracleDynamicParameters : SqlMapper.IDynamicParameters
    {
        private sealed class Parameter
        {
            public string Name;
            public object Value;
            public OracleMappingType? DbType;
            public ParameterDirection? Direction;
            public int? Size;
            public bool? IsNullable;
            public byte? Precision;
            public byte? Scale;
            public string SourceColumn;
            public DataRowVersion? SourceVersion;
            public OracleMappingCollectionType? CollectionType;
            public IDbDataParameter Bound;
        }

        private readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, object value = null, OracleMappingType? dbType = null, ParameterDirection? direction = null,
            int? size = null, bool? isNullable = null, byte? precision = null, byte? scale = null, string sourceColumn = null,
            DataRowVersion? sourceVersion = null, OracleMappingCollectionType? collectionType = null)
        {
            parameters[Clean(name)] = new Parameter
            {
                Name = Clean(name), Value = value, DbType = dbType, Direction = direction, Size = size, IsNullable = isNullable,
                Precision = precision, Scale = scale, SourceColumn = sourceColumn, SourceVersion = sourceVersion, CollectionType = collectionType,
            };
        }

        // The code also names the type argument mappingType.
        public void Add(string name, object value, OracleMappingType mappingType, ParameterDirection direction) =>
            Add(name, value, (OracleMappingType?)mappingType, (ParameterDirection?)direction);

        public void Add(string name, object value, OracleMappingType mappingType, ParameterDirection direction, int size) =>
            Add(name, value, (OracleMappingType?)mappingType, (ParameterDirection?)direction, (int?)size);

        public T Get<T>(string name)
        {
            var parameter = parameters[Clean(name)];
            var value = parameter.Bound != null ? parameter.Bound.Value : parameter.Value;
            if (value == null || value == DBNull.Value || (value is INullable nullable && nullable.IsNull))
                return default;
            if (value is T typed)
                return typed;
            if (value.GetType().Namespace == "Oracle.ManagedDataAccess.Types")
                value = value.GetType().GetProperty("Value").GetValue(value);
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, target);
        }

        void SqlMapper.IDynamicParameters.AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            foreach (var parameter in parameters.Values)
            {
                var bound = (OracleParameter)command.CreateParameter();
                bound.ParameterName = parameter.Name;
                bound.Value = parameter.Value ?? DBNull.Value;
                bound.Direction = parameter.Direction ?? ParameterDirection.Input;
                if (parameter.DbType.HasValue)
                    bound.OracleDbType = Enum.Parse<OracleDbType>(parameter.DbType.Value.ToString());
                if (parameter.CollectionType == OracleMappingCollectionType.PLSQLAssociativeArray)
                {
                    bound.CollectionType = OracleCollectionType.PLSQLAssociativeArray;
                    bound.Size = parameter.Size ?? (parameter.Value as Array)?.Length ?? 0;
                }
                else if (parameter.Size.HasValue)
                    bound.Size = parameter.Size.Value;
                if (parameter.IsNullable.HasValue) bound.IsNullable = parameter.IsNullable.Value;
                if (parameter.Precision.HasValue) bound.Precision = parameter.Precision.Value;
                if (parameter.Scale.HasValue) bound.Scale = parameter.Scale.Value;
                if (parameter.SourceColumn != null) bound.SourceColumn = parameter.SourceColumn;
                if (parameter.SourceVersion.HasValue) bound.SourceVersion = parameter.SourceVersion.Value;
                command.Parameters.Add(bound);
                parameter.Bound = bound;
            }
        }

        private static string Clean(string name) => name.TrimStart(':', '@');
    }
}
