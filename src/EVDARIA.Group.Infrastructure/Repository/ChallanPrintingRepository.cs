/*
 * Runs the CP_CLN_LIST_PRINT.SHOW_GRID stored procedure for a login branch and a from/to date
 * range passed as text, and returns its result as a DataTable. A non-null ERRMSG output becomes a
 * one-row table with a single Status_Message column. Otherwise the DTL_CUR ref cursor rows are
 * loaded by pulling the Oracle reader out of Dapper's grid reader.
 */
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;
using System;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.ResponseModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Dapper;

using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Data;
using System.Reflection;
using EVDARIA.Group.Core.DataAccess;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class ChallanPrintingRepository : BaseRepository<ErrorModelcs>, IChallanPrintingRepository
    {
        public DataTable getChallanPrintingShowData(ChallanPrintingShowRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs response = new ErrorModelcs();
                DataTable dtTable = new DataTable();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FDATE", inputParameter.fromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.toDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // The using declaration disposes the grid reader when the method exits, including
                // when an exception is thrown, and this happens after dtTable.Load has copied the
                // rows.
                using var output = DbConnection.QueryMultiple("CP_CLN_LIST_PRINT.SHOW_GRID", param: parameters, commandType: CommandType.StoredProcedure);
                // The "@ERRMSG" lookup matches the ":ERRMSG" parameter because the name prefix is
                // stripped, and the value is available as soon as the procedure has executed.
                var msgdata = parameters.Get<string>("@ERRMSG");

                if (msgdata != null)
                {
                    response.Status_Message = msgdata;

                    DataRow row = null;
                    DataColumn column21 = new DataColumn("Status_Message");
                    column21.DataType = System.Type.GetType("System.String");
                    dtTable.Columns.Add(column21);
                    row = dtTable.NewRow();
                    row[0] = response.Status_Message;
                    dtTable.Rows.Add(row);
                }
                else
                {
                    // The data reader is read by reflection from the grid reader's non-public
                    // instance field named reader. An empty cursor skips Load and yields a table
                    // with no columns.
                    OracleDataReader sqlDataReader = (OracleDataReader)output.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(output);
                    if (sqlDataReader.HasRows)
                    {
                        dtTable.Load(sqlDataReader);
                    }
                }
                return dtTable;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
