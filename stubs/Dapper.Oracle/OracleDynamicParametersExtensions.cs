// Part of the replacement for Dapper.Oracle: the call form with the type and direction before the value.
using System.Data;

namespace Dapper.Oracle
{
    /// <summary>Dapper.Oracle's Add with the type and direction before the value, as the SaveTev piece of
    /// TripRunningAuthVoucherRepository calls it: <c>Add(":LGNBRN", OracleMappingType.Varchar2, ParameterDirection.Input, value)</c>.</summary>
    public static class OracleDynamicParametersExtensions
    {
        public static void Add(this OracleDynamicParameters parameters, string name, OracleMappingType dbType, ParameterDirection direction,
            object value = null, int? size = null, OracleMappingCollectionType? collectionType = null) =>
            parameters.Add(name, value, dbType, direction, size, collectionType: collectionType);
    }
}
