/*
 * Runs the Oracle stored procedure CP_CNSWISEALL_RPT.BTNSHOW with a division code, a date range
 * and location filter codes, and returns the outcome as a DataTable. When the procedure sets its
 * error output, the table holds one Status_Message column and one row with that text. Otherwise
 * the rows from the ref cursor are loaded through the reader behind Dapper's multi-result grid.
 */
using System;
using Dapper;
using Dapper.Oracle;
using Npgsql;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using System.Reflection;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class CnsWiseAllReportRepository : BaseRepository<CnsWiseAllReportVM>, ICnsWiseAllReportRepository
    {
        public DataTable getCnsWiseAllReportShowData(CnsWiseAllReportShowRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs _objectInsCustomize = new ErrorModelcs();
                DataTable dtResult = new DataTable();
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                // Every input is bound as Varchar2, so the dates go to the procedure as the
                // request's strings, not as Oracle dates.
                parameter.Add(":DIVCD", inputParameter.DivisionCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(":FDATE", inputParameter.fromDt, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(":TDATE", inputParameter.toDt, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(":RGNCD", inputParameter.regnCd, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(":CNTRCD", inputParameter.cntrCd, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(":ACNTRCD", inputParameter.acntrCd, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(":BRNCD", inputParameter.brnCd, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // DTL_CUR is the ref cursor with the report rows, and ERRMSG holds up to 500
                // characters of error text.
                parameter.Add(":DTL_CUR", null, dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameter.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple(sql: "CP_CNSWISEALL_RPT.BTNSHOW", parameter, commandType: CommandType.StoredProcedure);
                string errMsg = parameter.Get<string>("@ERRMSG");
                // A non-null error message takes precedence, and the cursor is then never read.
                if (errMsg != null)
                {
                    _objectInsCustomize.Status_Message = errMsg;
                    DataRow dr = null;
                    DataColumn colErrMsg = new DataColumn("Status_Message");
                    colErrMsg.DataType = System.Type.GetType("System.String");
                    dtResult.Columns.Add(colErrMsg);
                    dr = dtResult.NewRow();
                    dr[0] = _objectInsCustomize.Status_Message;
                    dtResult.Rows.Add(dr);
                }
                else
                {
                    // Reflection reads the grid reader's non-public "reader" field to reach the
                    // OracleDataReader, so this line breaks if Dapper renames or removes that
                    // field.
                    OracleDataReader dataReader = (OracleDataReader)result.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(result);
                    // With no rows, the table comes back with no columns and no rows.
                    if (dataReader.HasRows)
                        dtResult.Load(dataReader);
                }
                return dtResult;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception and keeps its original stack trace.
                throw;
            }
        }
    }
}
