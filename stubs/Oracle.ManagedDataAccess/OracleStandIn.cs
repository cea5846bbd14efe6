// Stand-in for the Oracle server (no Oracle server runs here): the caller registers each procedure
// or command text it will call, with a handler that plays the server's part. Holds no answers of its own.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Oracle.ManagedDataAccess.Client;

namespace Oracle.ManagedDataAccess.StandIn
{
    /// <summary>
    /// Registry of the procedures that the stand-in server knows. A handler reads the inputs from the
    /// <see cref="OracleCall"/>, sets its outputs, and returns one cursor for each ref-cursor output,
    /// in the order they were declared: a DataTable, or a sequence of rows (objects whose properties are the columns).
    /// </summary>
    public static class OracleStandIn
    {
        private static readonly ConcurrentDictionary<string, Func<OracleCall, IEnumerable>> procedures =
            new ConcurrentDictionary<string, Func<OracleCall, IEnumerable>>(StringComparer.OrdinalIgnoreCase);

        public static void Register(string name, Func<OracleCall, IEnumerable> handler) => procedures[name.Trim()] = handler;

        internal static IEnumerable Run(OracleCommand command)
        {
            if (!procedures.TryGetValue(command.CommandText.Trim(), out var handler))
                throw new OracleException($"ORA-06550: PLS-00201: identifier '{command.CommandText}' must be declared");
            return handler(new OracleCall(command)) ?? Array.Empty<object>();
        }
    }

    /// <summary>One call that reached the stand-in server: its name, connection and parameters by name (':' or '@' stripped).</summary>
    public sealed class OracleCall
    {
        private readonly OracleCommand command;

        internal OracleCall(OracleCommand command) => this.command = command;

        public string Name => command.CommandText;

        public OracleConnection Connection => command.Connection;

        public object this[string parameterName]
        {
            get { var value = command.Parameters[parameterName].Value; return value == DBNull.Value ? null : value; }
            set => command.Parameters[parameterName].Value = value ?? DBNull.Value;
        }
    }
}
