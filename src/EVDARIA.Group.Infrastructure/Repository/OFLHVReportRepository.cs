/*
 * Runs three report lookups as Oracle stored procedures in the CP_OFLHV_RPT package and returns
 * each result as a DataTable. Each method binds its filter values as VARCHAR2 inputs, plus one
 * ref-cursor output and an ERRMSG output, then calls the procedure through the inherited
 * DbConnection. If ERRMSG comes back non-null, the method returns a one-row table with a single
 * Status_Message column, so callers can tell an error apart from data by that column. Otherwise it
 * loads the cursor's raw rows into the table, keeping whatever columns the procedure returns.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using static EVDARIA.Group.Common.Constants;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.Security;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Infrastructure.DataBase;
using static EVDARIA.Group.Common.Constants.ModuleCodes;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Holds no state of its own, and the three methods do not depend on one another, so they can
    /// be called in any order.
    /// </summary>
    public class OFLHVReportRepository : BaseRepository<ErrorModelcs>, IOFLHVReportRepository
    {


        /// <summary>
        /// Gets the branch list for a division and AcntrCode pair from CP_OFLHV_RPT.GET_FLTBRN.
        /// </summary>
        public DataTable IOFLHVReportFltBranchList(IOFLHVReportFltBranchListRequestVM inputPrameter)
        {

            try
            {
                ErrorModelcs modelinfo = new ErrorModelcs();
                DataTable showdtinfo = new DataTable();
                OracleDynamicParameters paramet = new OracleDynamicParameters();
                paramet.Add(":DIVCD", inputPrameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":ACNTRCD", inputPrameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The procedure opens this cursor, and its rows are what the reflected reader
                // below exposes.
                paramet.Add(":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // An output VARCHAR2 needs an explicit size, and 500 characters is the longest
                // message the procedure can hand back.
                paramet.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // With `using var`, the grid reader stays open until the method returns, so the
                // cursor can still be read by Load below before it is disposed.
                using var mutipleData = DbConnection.QueryMultiple("CP_OFLHV_RPT.GET_FLTBRN", paramet, commandType: CommandType.StoredProcedure);
                string error = paramet.Get<string>("@ERRMSG");
                // Any non-null value counts as an error, and the cursor is then ignored entirely.
                if (error != null)
                {
                    modelinfo.Status_Message = error;
                    // Builds a table with one string column and one row holding the message, for
                    // example a single cell with the procedure's error text.
                    DataRow newRow = null;
                    DataColumn colMessage = new DataColumn("Status_Message");
                    colMessage.DataType = System.Type.GetType("System.String");
                    showdtinfo.Columns.Add(colMessage);
                    newRow = showdtinfo.NewRow();
                    newRow[0] = modelinfo.Status_Message;
                    showdtinfo.Rows.Add(newRow);
                }
                else
                {
                    // Reflection reads the GridReader's private "reader" field and casts it to
                    // OracleDataReader, so DataTable.Load can take the raw cursor without mapping
                    // it to a type. This depends on that field existing with that name and type in
                    // the Dapper build in use; otherwise GetField returns null and the next call
                    // throws.
                    var info = (Oracle.ManagedDataAccess.Client.OracleDataReader)mutipleData.GetType()
                                      .GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mutipleData);
                    // When the cursor has no rows, the table is returned with no columns at all,
                    // not an empty schema.
                    if (info.HasRows)
                    {
                        showdtinfo.Load(info);

                    }
                }
                return showdtinfo;

            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Gets the flight numbers for one flight branch within a division and AcntrCode pair from
        /// CP_OFLHV_RPT.GET_FLTNO. It follows the same error-or-cursor steps as the branch list.
        /// </summary>
        public DataTable IOFLHVReportFltNoList(IOFLHVReportFltNoListRequestVM inputPrameter)
        {

            try
            {
                ErrorModelcs modelinfo = new ErrorModelcs();
                DataTable showdtinfo = new DataTable();
                OracleDynamicParameters paramet = new OracleDynamicParameters();
                paramet.Add(":FLTBRN", inputPrameter.FltBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":DIVCD", inputPrameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":ACNTRCD", inputPrameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":FLT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                paramet.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var mutipleData = DbConnection.QueryMultiple("CP_OFLHV_RPT.GET_FLTNO", paramet, commandType: CommandType.StoredProcedure);
                string error = paramet.Get<string>("@ERRMSG");
                if (error != null)
                {
                    modelinfo.Status_Message = error;
                    DataRow newRow = null;
                    DataColumn colMessage = new DataColumn("Status_Message");
                    colMessage.DataType = System.Type.GetType("System.String");
                    showdtinfo.Columns.Add(colMessage);
                    newRow = showdtinfo.NewRow();
                    newRow[0] = modelinfo.Status_Message;
                    showdtinfo.Rows.Add(newRow);
                }
                else
                {
                    var info = (Oracle.ManagedDataAccess.Client.OracleDataReader)mutipleData.GetType()
                                      .GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mutipleData);
                    if (info.HasRows)
                    {
                        showdtinfo.Load(info);

                    }
                }
                return showdtinfo;

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Runs the main report through CP_OFLHV_RPT.BTNSHOW with seven filters and returns its
        /// rows, or the one-row Status_Message table on error.
        /// </summary>
        public DataTable IOFLHVReportShowDataList(IOFLHVReportShowDataListRequestVM inputPrameter)
        {

            try
            {
                ErrorModelcs modelinfo = new ErrorModelcs();
                DataTable showdtinfo = new DataTable();
                OracleDynamicParameters paramet = new OracleDynamicParameters();
                // Every filter, including the option value and both dates, is sent as a string, so
                // the procedure alone decides how to parse them.
                paramet.Add(":RDOPT", inputPrameter.RdoValue, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":CBSFRMDT", inputPrameter.CbsFromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":CBSTODT", inputPrameter.CbsToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":RGNCD", inputPrameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":ACNTRCD", inputPrameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":FLTBRN", inputPrameter.FltBranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":FLTNO", inputPrameter.FltNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramet.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                paramet.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var mutipleData = DbConnection.QueryMultiple("CP_OFLHV_RPT.BTNSHOW", paramet, commandType: CommandType.StoredProcedure);
                string error = paramet.Get<string>("@ERRMSG");
                if (error != null)
                {
                    modelinfo.Status_Message = error;
                    DataRow newRow = null;
                    DataColumn colMessage = new DataColumn("Status_Message");
                    colMessage.DataType = System.Type.GetType("System.String");
                    showdtinfo.Columns.Add(colMessage);
                    newRow = showdtinfo.NewRow();
                    newRow[0] = modelinfo.Status_Message;
                    showdtinfo.Rows.Add(newRow);
                }
                else
                {
                    // Uses the same reflected reader as the other methods, so a change in Dapper's
                    // GridReader affects all three alike.
                    var info = (Oracle.ManagedDataAccess.Client.OracleDataReader)mutipleData.GetType()
                                      .GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mutipleData);
                    if (info.HasRows)
                    {
                        showdtinfo.Load(info);

                    }
                }
                return showdtinfo;

            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}
