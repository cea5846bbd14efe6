// Stand-in for ODP.NET's enums: the members that the code and Dapper.Oracle's mapping name.
namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType
    {
        BinaryDouble,
        Date,
        Decimal,
        Double,
        Int32,
        NVarchar2,
        RefCursor,
        Varchar2,
    }

    public enum OracleCollectionType
    {
        None,
        PLSQLAssociativeArray,
    }
}
