// Stand-in for ODP.NET's OracleException: what the stand-in server raises for a name that nobody registered.
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleException : DbException
    {
        internal OracleException(string message) : base(message) { }
    }
}
