/*
 * Runs the Oracle stored procedure CP_CNSOBL_PRINT.BTNSHOW for a login branch and a from/to date
 * range, and returns its result as a DataTable. The procedure's output message decides the table's
 * shape. A non-null message gives a table with one Status_Message column and one row holding that
 * text. Otherwise the rows of the DTL_CUR cursor are loaded straight into the table, so a caller
 * tells failure from data by looking for a Status_Message column.
 */
using Dapper.Oracle;
using Dapper;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Reflection;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
namespace EVDARIA.Group.Infrastructure.Repository
{
    public class GeneratePrintOblMisRepository : BaseRepository<ErrorModelcs>, IGeneratePrintOblMisRepository
    {
        public DataTable GeneratePrintOblMisShowData(GeneratePrintOblMisShowDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new();
                DataTable resultData = new();
                OracleDynamicParameters sqlParameters = new();
                sqlParameters.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                sqlParameters.Add(":FDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                sqlParameters.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // This output ref cursor is the result set that the else branch loads, and it is
                // left unread when ERRMSG comes back non-null.
                sqlParameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                sqlParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                using var reader = DbConnection.QueryMultiple("CP_CNSOBL_PRINT.BTNSHOW", sqlParameters, commandType: CommandType.StoredProcedure);
                string errmsg = sqlParameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    DataRow drnew = null;
                    DataColumn dataColumn = new DataColumn("Status_Message");
                    dataColumn.DataType = System.Type.GetType("System.String");
                    resultData.Columns.Add(dataColumn);
                    drnew = resultData.NewRow();
                    drnew[0] = error.Status_Message;
                    resultData.Rows.Add(drnew);
                }
                else
                {
                    // Gets the GridReader's non-public field named reader by reflection, so that
                    // DataTable.Load can take the underlying OracleDataReader and infer the
                    // columns from the cursor itself. If that field is absent, GetField returns
                    // null and the GetValue call throws a NullReferenceException.
                    OracleDataReader s = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    // With no rows the table is returned with no columns and no rows.
                    if (s.HasRows)
                    {
                        resultData.Load(s);
                    }
                }
                return resultData;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
