/*
 * Runs two procedures of the Oracle package CP_VOUCHER_LOS_RPT and returns their results as
 * DataTables. Each method binds request fields as input parameters, adds a ref cursor output
 * P_DATA and a message output MSG, and executes the procedure through Dapper's QueryMultiple on
 * DbConnection. A non-null message becomes a one-row table with a single Status_Message column.
 * Otherwise the cursor rows are loaded into the table.
 */
namespace EVDARIA.Group.Infrastructure.Repository
{
    using System;
    using System.Data;
    using Dapper;
    using Dapper.Oracle;
    using Microsoft.Extensions.DependencyInjection;
    using EVDARIA.Group.Common.Helpers;
    using EVDARIA.Group.Common.RequestModel.VoucherReportLineofServiceRequestVM;
    using EVDARIA.Group.Core.DataAccess.MappingCollectionType;
    using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
    using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
    using Oracle.ManagedDataAccess.Client;
    using System.Reflection;

    public class VoucherReportLineofServiceRepository : BaseRepository<ErrorModelcs>, IVoucherReportLineofServiceRepository
    {

        /// <summary>
        /// Filters by region, acntr, cntr and branch codes, a from/to date range and an accounting
        /// year, then returns the BTN_EXCEL result set or its status message.
        /// </summary>
        public DataTable VoucherReportLineofServiceExcel(VoucherReportLineofServiceExcelRequestVM inputPrameter)
        {
            try
            {

                ErrorModelcs errorRes = new ErrorModelcs();
                DataTable myResult = new DataTable();
                var arrayListData = new OracleDynamicParameters();
                arrayListData.Add(":V_REGN", inputPrameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":V_ACNTR", inputPrameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":V_CNTR", inputPrameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":V_BRN", inputPrameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Both dates are bound as Varchar2 strings, so the procedure parses whatever text
                // the request holds.
                arrayListData.Add(":V_FRMDT", inputPrameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":V_TODT", inputPrameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The accounting year is the only numeric input here and is bound as Int32.
                arrayListData.Add(":ACYR", inputPrameter.AcYear, OracleMappingType.Int32, ParameterDirection.Input);
                // The P_DATA ref cursor is the result set that the reader in the else branch
                // reads.
                arrayListData.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // A Varchar2 output parameter needs a buffer size, so 500 caps the message length
                // the procedure can return.
                arrayListData.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var result = DbConnection.QueryMultiple(
                   "CP_VOUCHER_LOS_RPT.BTN_EXCEL",
                    arrayListData,
                    commandType: CommandType.StoredProcedure);

                // Output values are read only after the procedure has run. Any non-null message is
                // returned in place of the cursor data.
                var message = arrayListData.Get<string>("@MSG");
                if (message != null)
                {
                    errorRes.Status_Message = message;

                    // Builds a one-column, one-row table, so the status text comes back with the
                    // same return type as report data.
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = Type.GetType("System.String");
                    myResult.Columns.Add(dc);

                    dr = myResult.NewRow();
                    dr[0] = errorRes.Status_Message;

                    myResult.Rows.Add(dr);
                }
                else
                {
                    // Reads the non-public "reader" field of the Dapper grid reader through
                    // reflection. This gets the OracleDataReader on the ref cursor, which
                    // DataTable.Load can consume directly.
                    var dataReader = (OracleDataReader)result.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(result);
                    // With no rows, the table is returned with no columns at all, which
                    // distinguishes it from the status table.
                    if (dataReader.HasRows)
                    {
                        myResult.Load(dataReader);
                    }
                }
                return myResult;

            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace for the caller.
                throw;
            }
        }
        /// <summary>
        /// Filters by role type, region and acntr codes and an Int32 division code, and follows the
        /// same message-or-cursor flow as the Excel method against LOAD_DATA.
        /// </summary>
        public DataTable VoucherReportLineofServiceList(VoucherReportLineofServiceListRequestVM inputPrameter)
        {
            try
            {
                ErrorModelcs errorRes = new ErrorModelcs();
                DataTable myResult = new DataTable();
                var arrayListData = new OracleDynamicParameters();
                arrayListData.Add(":ROLE_TYP", inputPrameter.RoleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":V_REGN", inputPrameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":V_ACNTR", inputPrameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                arrayListData.Add(":DIVCD", inputPrameter.DivisionCode, OracleMappingType.Int32, ParameterDirection.Input);
                
                arrayListData.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                arrayListData.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var result = DbConnection.QueryMultiple(
                   "CP_VOUCHER_LOS_RPT.LOAD_DATA",
                    arrayListData,
                    commandType: CommandType.StoredProcedure);

                // As in the Excel method, a non-null message replaces the data with a single
                // Status_Message row.
                var message = arrayListData.Get<string>("@MSG");
                if (message != null)
                {
                    errorRes.Status_Message = message;

                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = Type.GetType("System.String");
                    myResult.Columns.Add(dc);

                    dr = myResult.NewRow();
                    dr[0] = errorRes.Status_Message;

                    myResult.Rows.Add(dr);
                }
                else
                {
                    // Uses the same reflection on the grid reader's "reader" field to reach the
                    // cursor.
                    var dataReader = (OracleDataReader)result.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(result);
                    if (dataReader.HasRows)
                    {
                        myResult.Load(dataReader);
                    }
                }
                return myResult;

            }
            catch (Exception)
            {
                // Exceptions from the procedure call or the reflection step reach the caller
                // unchanged.
                throw;
            }
        }

    }
}
