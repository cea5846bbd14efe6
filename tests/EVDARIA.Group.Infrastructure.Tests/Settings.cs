using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Dapper;
using EVDARIA.Group.Infrastructure;
using EVDARIA.Group.Infrastructure.Helper;
using Microsoft.Extensions.Configuration;
using Npgsql;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>The settings a caller gives: Oracle connection strings for the stand-in, and the real PostgreSQL test
    /// database from ConnectionStrings:Postgreconn (environment variable ConnectionStrings__Postgreconn).</summary>
    internal static class Settings
    {
        /// <summary>
        /// Defaults go in first, and the given connection strings replace or add entries.
        /// Environment variables are added last, so they override both, e.g.
        /// ConnectionStrings__Postgreconn replaces the local PostgreSQL default.
        /// </summary>
        public static IConfiguration Configuration(params (string Name, string Value)[] connectionStrings)
        {
            var values = new Dictionary<string, string>
            {
                ["ConnectionStrings:Core"] = "Data Source=core",
                ["ConnectionStrings:Postgreconn"] = "Host=127.0.0.1;Port=5432;Database=evdaria_test;Username=evdaria;Password=evdaria",
            };
            foreach (var (name, value) in connectionStrings)
                values["ConnectionStrings:" + name] = value;
            return new ConfigurationBuilder().AddInMemoryCollection(values).AddEnvironmentVariables().Build();
        }

        /// <summary>
        /// Every call builds a new UnitOfWork over a freshly built configuration.
        /// </summary>
        public static UnitOfWork UnitOfWork(params (string Name, string Value)[] connectionStrings) =>
            new UnitOfWork(new ConnectionHelper(Configuration(connectionStrings)));

        /// <summary>Runs SQL on the PostgreSQL test database outside any UnitOfWork.</summary>
        public static List<T> Postgres<T>(string sql, object param = null)
        {
            // With no arguments, only the defaults and the environment variables apply.
            using var connection = new NpgsqlConnection(Configuration()["ConnectionStrings:Postgreconn"]);
            return connection.Query<T>(sql, param).ToList();
        }
    }

    /// <summary>What the tests make of the calls that reach the Oracle stand-in: the inputs a procedure received, as
    /// text, and requests and rows to compare them with.</summary>
    internal static class Calls
    {
        /// <summary>The values of the named inputs of a call, joined with '|'; an array's values joined with ','.</summary>
        public static string Inputs(OracleCall call, params string[] names) =>
            string.Join("|", names.Select(n => call[n] is Array a ? string.Join(",", a.Cast<object>()) : call[n]));

        /// <summary>The inputs named (comma-separated), as the procedure received them: arrays joined by '+', inputs by '|'.</summary>
        public static string Got(OracleCall call, string names) =>
            string.Join("|", names.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(n => call[n] is Array a ? string.Join("+", a.Cast<object>()) : call[n]));

        /// <summary>A procedure whose cursors have one row each: its first column holds the inputs named, the others their own names.</summary>
        public static void Register(string proc, string inputs, params string[] cursors) => OracleStandIn.Register(proc, call => cursors.Select(columns =>
        {
            var table = new DataTable();
            var names = columns.Split(',');
            foreach (var name in names) table.Columns.Add(name);
            // The first column holds the named inputs as Got joins them, and every other column
            // holds its own name. For example, columns "A,B" with inputs "X,Y" give the row
            // ("x-value|y-value", "B").
            table.Rows.Add(names.Select((n, i) => i == 0 ? Got(call, inputs) : n).ToArray<object>());
            return table;
        }).ToList());

        /// <summary>A request whose every string, number and date differs: its property name, or a count.</summary>
        public static T Fill<T>(int seed = 0) where T : new()
        {
            var request = new T();
            // Strings reuse the seed as passed, so they all share one suffix. Numbers and dates
            // each increment it. With seed 0, string Name, int Count and DateTime Date give
            // "Name0", 1 and 2 January 2026. Past day 31 the DateTime constructor throws.
            foreach (var p in Props(typeof(T)))
                p.SetValue(request, p.PropertyType == typeof(string) ? p.Name + seed : p.PropertyType == typeof(DateTime) ? new DateTime(2026, 1, ++seed) : Convert.ChangeType(++seed, p.PropertyType));
            return request;
        }

        /// <summary>The rows' values, property by property, as Got gives them.</summary>
        public static string Values(params object[] rows) =>
            string.Join("|", Props(rows[0].GetType()).Select(p => string.Join("+", rows.Select(r => p.GetValue(r)))));

        /// <summary>
        /// Generic-typed properties, including lists and nullable values, are skipped. Fill leaves
        /// them unset and Values leaves them out.
        /// </summary>
        private static IEnumerable<PropertyInfo> Props(Type type) => type.GetProperties().Where(p => !p.PropertyType.IsGenericType);
    }
}
