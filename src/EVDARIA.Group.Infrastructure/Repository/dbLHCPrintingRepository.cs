/*
 * Calls two procedures in the Oracle package CP_LHC_SR_PRINT for LHC printing: a print check for
 * one LHC number, and a grid of entries for a branch and date range. Each method reads a text
 * output parameter as its message channel. The check returns that message in an ErrorModelcs. The
 * grid either returns the message as a single-cell table or loads the ref cursor rows. The two
 * methods share only the inherited connection and can be called in any order.
 */
using System;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Common.RequestModel.LHCPrintingRequestVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class LHCPrintingRepository : BaseRepository<ErrorModelcs>, ILHCPrintingRepository
    {
        public ErrorModelcs getLHCPrintingPrintCheck(LHCPrintingRequestPrintCheck inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                OracleDynamicParameters Parameters = new OracleDynamicParameters();
                Parameters.Add(":LHCNO", inputParameter.lhcNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                // MSG holds up to 500 characters; null means the check reported nothing.
                Parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string procedureName = "CP_LHC_SR_PRINT.PRINT_CHK";
                var reader = DbConnection.QueryMultiple(procedureName, Parameters, commandType: CommandType.StoredProcedure);
                var errmsg = Parameters.Get<string>("@MSG");
                // The grid reader is disposed as soon as the output value is taken, since no
                // result set is read here.
                reader.Dispose();
                // A null MSG returns a fresh ErrorModelcs with Status_Message left unset.
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                }
                else
                {
                    
                }
                return error;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public DataTable getLHCPrintingShowData(LHCPrintingRequestShowData inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                DataTable dt = new DataTable();
                OracleDynamicParameters Parameters = new OracleDynamicParameters();
                Parameters.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Both dates are bound as Varchar2 text, so the procedure receives whatever format
                // the caller supplies.
                Parameters.Add(":FDATE", inputParameter.fromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                Parameters.Add(":TDATE", inputParameter.toDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                Parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                Parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var reps = DbConnection.QueryMultiple("CP_LHC_SR_PRINT.SHOW_GRID", Parameters, commandType: CommandType.StoredProcedure);

                var errmsg = Parameters.Get<string>("@ERRMSG");
                // An error message yields a table with one Status_Message column and one row
                // holding the message, and the cursor is left unread.
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    DataRow dr = null;
                    DataColumn workCol;
                    workCol = new DataColumn("Status_Message");
                    workCol.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(workCol);
                    dr = dt.NewRow();
                    dr[0] = error.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // Takes the OracleDataReader from the grid reader's non-public reader field by
                    // reflection, so DataTable.Load can copy the cursor rows with their column
                    // names. An empty cursor leaves a table with no columns.
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)reps.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(reps);
                    if (reader.HasRows)
                    {
                        dt.Load(reader);
                    }
                }
                // Disposed only after Load has consumed the reader.
                reps.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
