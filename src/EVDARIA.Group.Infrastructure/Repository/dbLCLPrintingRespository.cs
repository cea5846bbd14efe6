/*
 * Fetches the LCL multi-print grid for a login branch and accounting year from the Oracle
 * procedure CP_LCLMULTIPRINT.SHOW_GRID and returns it as a DataTable. If the procedure reports an
 * error message, the table holds only that message; otherwise it holds the rows of the returned
 * ref cursor.
 */
using System;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class LCLPrintingRepository : BaseRepository<ErrorModelcs>, ILCLPrintingRepository
    {
        public DataTable getLCLPrintingShowData(LCLPrintingShowRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                DataTable dt = new DataTable();
                OracleDynamicParameters Parameters = new OracleDynamicParameters();
                Parameters.Add(":LGNBRN", inputParameter.loginbranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                Parameters.Add(":ACYRCD", inputParameter.acYearCode, OracleMappingType.Double, ParameterDirection.Input);
                Parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                Parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var reps = DbConnection.QueryMultiple("CP_LCLMULTIPRINT.SHOW_GRID", Parameters, commandType: CommandType.StoredProcedure);

                var errmsg = Parameters.Get<string>("@ERRMSG");
                // A non-null ERRMSG takes priority over the cursor. The caller gets a one-column,
                // one-row table, with column Status_Message holding the message text, and the
                // cursor is never read.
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
                    // Reads the non-public instance field named reader from the grid reader by
                    // reflection and casts it to OracleDataReader, so DataTable.Load can consume
                    // the cursor directly. If the cursor has no rows, the table stays empty with
                    // no columns.
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)reps.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(reps);
                    if (reader.HasRows)
                    {
                        dt.Load(reader);
                    }
                }
                // Disposal comes only after Load, because Load reads from this same reader.
                reps.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace intact; nothing is logged or wrapped.
                throw;
            }
        }
    }
}
