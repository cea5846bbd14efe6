/*
 * Runs CP_CNSOBL_PRINTV5.BTNSHOW for a login branch and date range and returns its DTL_CUR cursor
 * as a DataTable. When the procedure reports an ERRMSG, the table instead holds one Status_Message
 * string column with that text in a single row. Callers therefore tell the two outcomes apart by
 * the table's shape.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;
using System.Data;


namespace EVDARIA.Group.Infrastructure.Repository
{
    public class PrintOBLConsignmentV5Repository : BaseRepository<ErrorModelcs>, IPrintOBLConsignmentV5Repository
    {
        public DataTable PrintOBLConsignmentV5ShowData(PrintOBLConsignmentV5ShowDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                DataTable dataTable = new DataTable();

                var parameters = new OracleDynamicParameters();
                parameters.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // The using declaration disposes the grid reader when the method exits, so the
                // table has to be filled from it before returning, which Load does below.
                using var userReader = DbConnection.QueryMultiple("CP_CNSOBL_PRINTV5.BTNSHOW",
                    parameters, null, null, CommandType.StoredProcedure);
                var errmsg = parameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    DataRow row = null;
                    DataColumn Status_Message = new DataColumn("Status_Message");
                    Status_Message.DataType = System.Type.GetType("System.String");
                    dataTable.Columns.Add(Status_Message);
                    row = dataTable.NewRow();
                    row[0] = errorModelcs.Status_Message;
                    dataTable.Rows.Add(row);
                }
                else
                {
                    // The grid reader does not expose its data reader, so reflection reads the
                    // non-public instance field named reader and casts it to OracleDataReader. If
                    // that field is absent, GetField returns null and GetValue throws.
                    var con = (OracleDataReader)userReader.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(userReader);
                    // With no rows nothing is loaded, and the returned table has no columns at
                    // all.
                    if (con.HasRows)
                    {
                        dataTable.Load(con);
                    }
                }
                return dataTable;
            }
            catch (System.Exception)
            {
                // Rethrows as is, so failures surface as exceptions rather than as a
                // Status_Message table.
                throw;
            }
        }
    }
}
