// Replacement for Dapper.Oracle's enums: the members that the code names. Each OracleMappingType maps by
// name to ODP.NET's OracleDbType; PlSqlAssociativeArray is the same member as PLSQLAssociativeArray.
namespace Dapper.Oracle
{
    public enum OracleMappingType
    {
        BinaryDouble,
        Date,
        Decimal,
        Double,
        Int32,
        RefCursor,
        Varchar2,
    }

    public enum OracleMappingCollectionType
    {
        None,
        PLSQLAssociativeArray,
        PlSqlAssociativeArray = PLSQLAssociativeArray,
    }
}
