/*
 * Declares eight get-only properties typed as IDbConnection, which ConnectionHelper implements.
 * Code depending on the interface therefore never names the Oracle or Npgsql types.
 */
using System.Data;

namespace EVDARIA.Group.Infrastructure.Helper
{
    public interface IConnectionHelper
    {
        IDbConnection GetConnectionStringCore { get; }

        IDbConnection GetConnectionStringSCS { get; }

        IDbConnection GetConnectionStringSea { get; }

        IDbConnection GetConnectionStringCC { get; }

        IDbConnection GetConnectionStringCls { get; }

        IDbConnection GetConnectionStringKls { get; }

        IDbConnection GetConnectionStringPostgreconn { get; }

        IDbConnection GetConnectionStringDefault { get; }
    }
}
