using System.Collections.Generic;
using System.Linq;
using Dapper;
using EVDARIA.Group.Infrastructure;
using EVDARIA.Group.Infrastructure.Helper;
using Microsoft.Extensions.Configuration;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>The settings a caller gives: Oracle connection strings for the stand-in, and the real PostgreSQL test
    /// database from ConnectionStrings:Postgreconn (environment variable ConnectionStrings__Postgreconn).</summary>
    internal static class Settings
    {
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

        public static UnitOfWork UnitOfWork(params (string Name, string Value)[] connectionStrings) =>
            new UnitOfWork(new ConnectionHelper(Configuration(connectionStrings)));

        /// <summary>Runs SQL on the PostgreSQL test database outside any UnitOfWork.</summary>
        public static List<T> Postgres<T>(string sql, object param = null)
        {
            using var connection = new NpgsqlConnection(Configuration()["ConnectionStrings:Postgreconn"]);
            return connection.Query<T>(sql, param).ToList();
        }
    }
}
