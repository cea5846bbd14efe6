using System.Data;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Common
{
    /// <summary>The description of one parameter of a command text: BaseRepository.GetOracleDynamicParameterList turns it into the call's parameter.</summary>
    public class OracleDynamicParameters
    {
        public ParameterDirection Direction { get; set; }
        public OracleDbType DbType { get; set; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }
}
