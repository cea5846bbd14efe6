/*
 * Runs stored procedures in the Oracle package cp_tev_ibl_obl through Dapper and returns driver
 * details, inbound and outbound challan lists, or district, pin and delivery lookups. Each method
 * binds its request fields as Varchar2 inputs, adds one or two ref cursor outputs plus a
 * 500-character ERRMSG output, and executes with QueryMultiple. A non-null ERRMSG is treated as
 * failure: the message is returned to the caller and the cursors are left unread. The three lookup
 * methods return a DataTable instead of typed lists, taking the live OracleDataReader out of
 * Dapper's grid reader by reflection. Exceptions are rethrown unchanged.
 */
using System;
using System.Collections.Generic;

using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.RequestViewModel.TripRunningAuthVoucherVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.SecurityMaintenanceSerivceVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDistrictVM;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using System.Data;
using System.Data.Common;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDriverDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherIBLChallanVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherOBLChallanVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Fetches two driver result sets in one call for a fleet branch and up to two driver
        /// codes; unlike the challan methods, empty cursors give empty lists rather than a "No Data
        /// Found" error.
        /// </summary>
        public TripRunningAuthVoucherDriverDataList getTripRunningAuthVoucherDriverData(TripRunningAuthVoucherDriverDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs oErrorModelcs = new ErrorModelcs();
                TripRunningAuthVoucherDriverDataList tripRunningAuthVoucherDriverDataList = new TripRunningAuthVoucherDriverDataList();
                List<TripRunningAuthVoucherDriverDataResp1> result1 = null;
                List<TripRunningAuthVoucherDriverDataResp2> result2 = null;
                var param = new OracleDynamicParameters();
                // Names are added with a ':' prefix but read back below as '@ERRMSG'; both resolve
                // to the same entry because the parameter collection strips the leading prefix
                // when storing and looking up names.
                param.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":DRVRCD1", inputParameter.driverCd1, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":DRVRCD2", inputParameter.driverCd2, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The two cursors come back as consecutive result sets, so DRV_CUR1 feeds the
                // first Read below and DRV_CUR2 the second.
                param.Add(":DRV_CUR1", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":DRV_CUR2", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Output Varchar2 parameters need an explicit size; 500 is the buffer the
                // procedure's error text must fit in.
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string Sqlcmd = "cp_tev_ibl_obl.SHOW_DRIVER";
                var multi = DbConnection.QueryMultiple(
                    Sqlcmd,
                    param, commandType: CommandType.StoredProcedure);

                // Output values are only populated after the command has executed, so this must
                // follow QueryMultiple.
                var resultData = param.Get<string>("@ERRMSG");
                // Null means the procedure reported no error; when set, both response lists stay
                // null and only Error is filled.
                if (resultData != null)
                {
                    oErrorModelcs.Status_Message = resultData;
                    tripRunningAuthVoucherDriverDataList.Error = oErrorModelcs;
                }
                else
                {
                    // Each Read consumes the next result set, so these two calls must stay in this
                    // order to match Resp1 and Resp2.
                    result1 = multi.Read<TripRunningAuthVoucherDriverDataResp1>().ToList();
                    result2 = multi.Read<TripRunningAuthVoucherDriverDataResp2>().ToList();
                    tripRunningAuthVoucherDriverDataList.voucherDriverDataResp1s = result1;
                    tripRunningAuthVoucherDriverDataList.voucherDriverDataResp2s = result2;
                }

                return tripRunningAuthVoucherDriverDataList;

            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace, so callers see exactly where the
                // database call failed.
                throw;
            }
        }

        /// <summary>
        /// Lists inbound challans for a login branch, branch code and lorry number from the single
        /// CLN_CUR cursor.
        /// </summary>
        public TripRunningAuthVoucherIBLChallanList getTripRunningAuthVoucherIBLChallanData(TripRunningAuthVoucherIBLChallanRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs oErrorModelcs = new ErrorModelcs();
                TripRunningAuthVoucherIBLChallanList tripRunningAuthVoucherIBLChallanData = new TripRunningAuthVoucherIBLChallanList();
                List<TripRunningAuthVoucherIBLChallan> result = null;
                var param = new OracleDynamicParameters();
                param.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BRNCD", inputParameter.branchCode,OracleMappingType.Varchar2,ParameterDirection.Input);
                param.Add(":LRYNO", inputParameter.lorryNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":CLN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string Sqlcmd = "cp_tev_ibl_obl.SHOW_IBLCLN";
                var multi = DbConnection.QueryMultiple(
                    Sqlcmd,
                    param, commandType: CommandType.StoredProcedure);

                // An error message from the procedure short-circuits the method before the cursor
                // is read.
                var resultData = param.Get<string>("@ERRMSG");
                if (resultData != null)
                {
                    oErrorModelcs.Status_Message = resultData;
                    tripRunningAuthVoucherIBLChallanData.Error = oErrorModelcs;
                }
                else
                {
                    result = multi.Read<TripRunningAuthVoucherIBLChallan>().ToList();
                    // An empty cursor is reported as an error, for example zero rows gives
                    // Error.Status_Message "No Data Found" and voucherIBLChallans left unassigned,
                    // so callers can check Error alone.
                    if (result.Count == 0)
                    {
                        oErrorModelcs.Status_Message = "No Data Found";
                        tripRunningAuthVoucherIBLChallanData.Error = oErrorModelcs;
                    }
                    else
                    {
                        tripRunningAuthVoucherIBLChallanData.voucherIBLChallans = result;
                    }     
                }

                return tripRunningAuthVoucherIBLChallanData;
            }
            catch (Exception ex)
            {
                // Rethrown as is, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Outbound counterpart of the inbound challan lookup; it takes the same inputs plus a
        /// fleet number and calls SHOW_OBLCLN.
        /// </summary>
        public TripRunningAuthVoucherOBLChallanList getTripRunningAuthVoucherOBLChallanData(TripRunningAuthVoucherOBLChallanRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs oErrorModelcs = new ErrorModelcs();
                TripRunningAuthVoucherOBLChallanList tripRunningAuthVoucherOBLChallanData = new TripRunningAuthVoucherOBLChallanList();
                List<TripRunningAuthVoucherOBLChallan> result = null;
                var param = new OracleDynamicParameters();
                param.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LRYNO", inputParameter.lorryNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // FLTNO is the one input the inbound variant does not send.
                param.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":CLN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string Sqlcmd = "cp_tev_ibl_obl.SHOW_OBLCLN";
                var multi = DbConnection.QueryMultiple(
                    Sqlcmd,
                    param, commandType: CommandType.StoredProcedure);

                // A non-null message means failure, and the challan list is then left unread.
                var resultData = param.Get<string>("@ERRMSG");
                if (resultData != null)
                {
                    oErrorModelcs.Status_Message = resultData;
                    tripRunningAuthVoucherOBLChallanData.Error = oErrorModelcs;
                }
                else
                {
                    result = multi.Read<TripRunningAuthVoucherOBLChallan>().ToList();
                    // Zero rows becomes the "No Data Found" error and voucherOBLChallans stays
                    // unassigned.
                    if (result.Count == 0)
                    {
                        oErrorModelcs.Status_Message = "No Data Found";
                        tripRunningAuthVoucherOBLChallanData.Error = oErrorModelcs;
                    }
                    else
                    {
                        tripRunningAuthVoucherOBLChallanData.voucherOBLChallans = result;
                    }
                }

                return tripRunningAuthVoucherOBLChallanData;
            }
            catch (Exception ex)
            {
                // Rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns district rows for a city as an untyped DataTable, so the column set is whatever
        /// the DIST_CUR cursor carries.
        /// </summary>
        public DataTable getTripRunningAuthVoucherDistrictData(TripRunningAuthVoucherDistrictRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs oErrorModelcs = new ErrorModelcs();
                DataTable dataTable = new DataTable();
                var param = new OracleDynamicParameters();

                param.Add(":CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DIST_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // The package name is written in upper case here; Oracle resolves unquoted
                // identifiers case-insensitively, so this reaches the same package as the
                // lower-case calls above.
                var multi = DbConnection.QueryMultiple(
                    "CP_TEV_IBL_OBL.GET_DISTRICT",
                    param, commandType: CommandType.StoredProcedure);
        

                var resultData = param.Get<string>("@ERRMSG");
                // On error the caller still gets a DataTable, shaped as one string column named
                // Status_Message with a single row holding the message; a result with that column
                // is how the error is recognised.
                if (resultData != null)
                {
                    oErrorModelcs.Status_Message = resultData;
                    DataRow dr = null;
                    DataColumn dcStatus = new DataColumn("Status_Message");
                    // Resolves to the same type as typeof(string).
                    dcStatus.DataType = System.Type.GetType("System.String");
                    dataTable.Columns.Add(dcStatus);

                    dr = dataTable.NewRow();
                    dr[0] = oErrorModelcs.Status_Message;

                    dataTable.Rows.Add(dr);
                }
                else
                {
                    // Dapper's grid reader does not expose its data reader, so the non-public
                    // instance field named reader is read by reflection and cast to
                    // OracleDataReader to let DataTable.Load pull the cursor with its own columns.
                    var rawExecutableSqlList = multi.GetType();
                    var dfg = rawExecutableSqlList.GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    var df = (Oracle.ManagedDataAccess.Client.OracleDataReader)dfg.GetValue(multi);

                    // With no rows nothing is loaded, and the caller receives a DataTable with no
                    // columns and no rows.
                    if (df.HasRows)
                    {
                        // Load consumes the current result set, which here is the DIST_CUR cursor.
                        dataTable.Load(df);
                    }
                }

                // Disposing the grid reader also closes the data reader taken from it, so this
                // must come after Load.
                multi.Dispose();
                return dataTable;

            }
            catch (Exception ex)
            {
                // Rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns pin codes for a city, district and state code, built the same way as the
        /// district lookup.
        /// </summary>
        public DataTable getTripRunningAuthVoucherPinData(TripRunningAuthVoucherPinRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs oErrorModelcs = new ErrorModelcs();
                DataTable dataTable = new DataTable();
                var param = new OracleDynamicParameters();

                param.Add(":CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DIST", inputParameter.dist, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":STCD", inputParameter.stCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":PIN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var multi = DbConnection.QueryMultiple(
                    "CP_TEV_IBL_OBL.GET_PIN",
                    param, commandType: CommandType.StoredProcedure);


                var resultData = param.Get<string>("@ERRMSG");
                // Errors come back as a one-row Status_Message table rather than as an exception.
                if (resultData != null)
                {
                    oErrorModelcs.Status_Message = resultData;
                    DataRow dr = null;
                    DataColumn dcStatus = new DataColumn("Status_Message");
                    dcStatus.DataType = System.Type.GetType("System.String");
                    dataTable.Columns.Add(dcStatus);

                    dr = dataTable.NewRow();
                    dr[0] = oErrorModelcs.Status_Message;

                    dataTable.Rows.Add(dr);
                }
                else
                {
                    // Takes the underlying OracleDataReader from the grid reader's non-public
                    // reader field so the PIN_CUR columns load as they are.
                    var rawExecutableSqlList = multi.GetType();
                    var dfg = rawExecutableSqlList.GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    var df = (Oracle.ManagedDataAccess.Client.OracleDataReader)dfg.GetValue(multi);

                    // An empty cursor yields a table with no columns, which differs from the error
                    // shape because it lacks Status_Message.
                    if (df.HasRows)
                    {
                        dataTable.Load(df);
                    }
                }

                // Called only after Load has finished reading.
                multi.Dispose();
                return dataTable;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns delivery detail rows for a branch code and the next branch from the DTL_CUR
        /// cursor.
        /// </summary>
        public DataTable getTripRunningAuthVoucherDlyData(TripRunningAuthVoucherDlyRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs oErrorModelcs = new ErrorModelcs();
                DataTable dataTable = new DataTable();
                var param = new OracleDynamicParameters();

                param.Add(":BRNCD", inputParameter.branchCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":NEXTBRN", inputParameter.nextBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var multi = DbConnection.QueryMultiple(
                    "CP_TEV_IBL_OBL.GET_DLYDTL",
                    param, commandType: CommandType.StoredProcedure);


                // Read after execution; null means success.
                var resultData = param.Get<string>("@ERRMSG");
                if (resultData != null)
                {
                    oErrorModelcs.Status_Message = resultData;
                    DataRow dr = null;
                    DataColumn dcStatus = new DataColumn("Status_Message");
                    dcStatus.DataType = System.Type.GetType("System.String");
                    dataTable.Columns.Add(dcStatus);

                    dr = dataTable.NewRow();
                    dr[0] = oErrorModelcs.Status_Message;

                    dataTable.Rows.Add(dr);
                }
                else
                {
                    // Same reflection step as the other lookups, so the column set comes straight
                    // from the cursor.
                    var rawExecutableSqlList = multi.GetType();
                    var dfg = rawExecutableSqlList.GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    var df = (Oracle.ManagedDataAccess.Client.OracleDataReader)dfg.GetValue(multi);

                    if (df.HasRows)
                    {
                        dataTable.Load(df);
                    }
                }

                // Closes the reader chain once the table holds its own copy of the rows.
                multi.Dispose();
                return dataTable;

            }
            catch (Exception ex)
            {
                // Rethrown unchanged.
                throw;
            }
        }
    }
}
