/*
 * Builds connections from the ConnectionStrings section of configuration. Seven properties give
 * OracleConnection objects, for Core, SCS, Sea, CC, Cls, Kls and Default, and one gives an
 * NpgsqlConnection for Postgreconn. Every read creates a new object, so reading a property twice
 * yields two separate connections, each of which the caller must dispose.
 */
using System.Data;
using Microsoft.Extensions.Configuration;
using Npgsql;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Helper
{
    /// <summary>Each property opens nothing: it gives a new connection over the setting ConnectionStrings:&lt;name&gt;.</summary>
    public class ConnectionHelper : IConnectionHelper
    {
        private readonly IConfiguration _configuration;

        public ConnectionHelper(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public IDbConnection GetConnectionStringCore => Oracle("Core");

        public IDbConnection GetConnectionStringSCS => Oracle("SCS");

        public IDbConnection GetConnectionStringSea => Oracle("Sea");

        public IDbConnection GetConnectionStringCC => Oracle("CC");

        public IDbConnection GetConnectionStringCls => Oracle("Cls");

        public IDbConnection GetConnectionStringKls => Oracle("Kls");

        public IDbConnection GetConnectionStringPostgreconn => new NpgsqlConnection(_configuration.GetConnectionString("Postgreconn"));

        public IDbConnection GetConnectionStringDefault => Oracle("Default");

        /// <summary>
        /// GetConnectionString reads the entry ConnectionStrings:&lt;name&gt; and gives null when
        /// that name is not configured.
        /// </summary>
        private IDbConnection Oracle(string name) => new OracleConnection(_configuration.GetConnectionString(name));
    }
}
