/*
 * Runs three Oracle stored procedures through the repository's DbConnection and returns their
 * results: toll detail rows, a trip estimate, and enroute detail rows. Each method builds an
 * OracleDynamicParameters set, executes the procedure with QueryMultiple, and then reads the
 * output parameters. The toll and enroute methods return a DataTable that holds either one
 * Status_Message row, when the procedure's error output is non-null, or every row of its ref
 * cursor. The estimate method copies eleven numeric outputs and the DEF_CUR rows into a
 * TripRunningAuthVoucherEstimateList when MSG is null or "DONE", and otherwise returns only an
 * Error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using Microsoft.Extensions.Configuration;
using System.Reflection;
using EVDARIA.Group.Core.Dapper.Aspect;
using Microsoft.Extensions.DependencyInjection;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.RequestViewModel;
using System.Data.SqlClient;
using static EVDARIA.Group.Infrastructure.Repository.SendBookingRequestRepository;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.BookingConfirmationRetriveAllByYearViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.BookingConfimationRetrieveViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VoucherPeriodMonthYearViewModel;
using EVDARIA.Group.Common.DataAccess.RequestModels;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherEstimateVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.BookingConfirmationCancelViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.ModifyBookingConfirmationStatusViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverAttendanceBLoaderViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverQualificationBloaderViewModel;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        #region "Toll Detail"
        /// <summary>
        /// Returns toll rows for a route id and mode type. A caller tells an error from data by
        /// checking for a single column named Status_Message.
        /// </summary>
        public DataTable getTripRunningAuthVoucherTollData(TripRunningAuthVoucherTollRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                DataTable dtStockLedger = new DataTable();
                // Parameters are built fresh on each call, so concurrent calls share nothing
                // except DbConnection.
                var parameters = new OracleDynamicParameters();
                parameters.Add(":ROUTID", inputParameter.routId, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MODETYP", inputParameter.modeType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // An output Varchar2 needs a buffer size, so the procedure's message can be at
                // most 500 characters here.
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // The procedure runs here, and the output parameters are only filled once it has
                // executed, which is why the Get calls come after this line.
                var reader = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_TOLLDTL"
                                , param: parameters
                                , commandType: CommandType.StoredProcedure);
                // Dapper returns null for a string output left as DB null, which is the case the
                // check below relies on.
                var sMsg = parameters.Get<string>("@ERRMSG");
                // This is true for any non-null message, including an empty string. In that case
                // the table gets one string column, Status_Message, with a single row holding the
                // text, and the cursor is never read.
                if (sMsg is string)
                {

                    Error.Status_Message = sMsg;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dtStockLedger.Columns.Add(dc);
                    dr = dtStockLedger.NewRow();
                    dr[0] = Error.Status_Message;
                    dtStockLedger.Rows.Add(dr);
                }
                else
                {
                    // Reflection pulls the private "reader" field out of Dapper's grid reader so
                    // that the raw OracleDataReader can be loaded with the cursor's own column
                    // names and types. If that field is missing, GetField returns null and this
                    // line throws, and the catch below rethrows the exception.
                    OracleDataReader rdr = reader.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reader) as OracleDataReader;
                    // When the cursor is empty, the table is returned with no columns and no rows,
                    // which is different from the error table's single column.
                    if (rdr.HasRows)
                    {
                        dtStockLedger.Load(rdr);

                    }
                }
                return dtStockLedger;
            }

            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, so callers
                // see the Oracle or reflection exception unchanged.
                throw;
            }
        }
        #endregion "Toll"
        #region"Trip Voucher Estimate"
        /// <summary>
        /// Returns the estimate figures and the definition rows for a trip described by division,
        /// branches, fleet, locations and route reference. On failure it returns the same object
        /// type with only Error set.
        /// </summary>
        public TripRunningAuthVoucherEstimateList getTripRunningAuthVoucherEstimateData(TripRunningAuthVoucherEstimateRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                TripRunningAuthVoucherEstimateList estimateList = new TripRunningAuthVoucherEstimateList();
                List<TripRunningAuthVoucherDefListData> lstdefitionData = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRMBRN", inputParameter.fromBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOBRN", inputParameter.toBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The fleet number and both pin codes are bound as Double, so these properties
                // must convert to numbers. This differs from the enroute method, which binds
                // fleetNo as Varchar2.
                parameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":flag", inputParameter.flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FMSTATE", inputParameter.fmState, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FMDISTRICT", inputParameter.fmDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FMPINCODE", inputParameter.fmPinCode, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":TOSTATE", inputParameter.toState, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TODISTRICT", inputParameter.toDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOPINCODE", inputParameter.toPinCode, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ROUTE_REFID", inputParameter.ROUTE_REFID, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Eleven Double outputs and one Varchar2 message are declared before the cursor,
                // and each is read back by name after execution.
                parameters.Add(":MaxKM", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":KMPL", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":FixLiters", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":DieselRate", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":DieselAMT", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":TPAMT", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":DriverCharges", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":TOLL", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":ENR", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":OFLV", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":ROTID", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":DEF_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Only DEF_CUR comes back as a result set. The other values arrive through output
                // parameters.
                var reader = DbConnection.QueryMultiple("cp_tev_ibl_obl.GET_ESTIMATE"
                                , param: parameters
                                , commandType: CommandType.StoredProcedure);
                // All eleven numbers are read whether or not the procedure reports an error. They
                // are only copied into the result on the success path.
                var maxKm = parameters.Get<double>("@MaxKM");
                var kmPl = parameters.Get<double>("@KMPL");
                var fixLiters = parameters.Get<double>("@FixLiters");
                var dieselRate = parameters.Get<double>("@DieselRate");
                var dieselAmt = parameters.Get<double>("@DieselAMT");
                var tpAmt = parameters.Get<double>("@TPAMT");
                var driverCharges = parameters.Get<double>("@DriverCharges");
                var toll = parameters.Get<double>("@TOLL");
                var enr = parameters.Get<double>("@ENR");
                var sMsg = parameters.Get<string>("@MSG");
                var oflv = parameters.Get<double>("@OFLV");
                var rotId = parameters.Get<double>("@ROTID");

                // A null message or the exact text "DONE" counts as success. Any other text, for
                // example "DONE." or a lowercase "done", takes the error branch.
                if (sMsg == null || sMsg == "DONE")
                {

                    estimateList.maxKm = maxKm;
                    estimateList.kmPl = kmPl;
                    estimateList.fixLitr = fixLiters;
                    estimateList.dieselRate = dieselRate;
                    estimateList.dieselAmt = dieselAmt;
                    estimateList.tpAmt = tpAmt;
                    estimateList.driverCharge = driverCharges;
                    estimateList.toll = toll;
                    estimateList.enr = enr;
                    estimateList.oflv = oflv;
                    estimateList.rotId = rotId;
                    // Dapper maps each DEF_CUR row to TripRunningAuthVoucherDefListData by
                    // matching column names to properties. The cursor is consumed only on this
                    // path.
                    lstdefitionData = reader.Read<TripRunningAuthVoucherDefListData>().ToList();
                    estimateList.tripRunningAuthVoucherDefListData = lstdefitionData;
                }
                else
                {
                    // On error, the numeric fields keep their defaults and
                    // tripRunningAuthVoucherDefListData stays unassigned, so callers should check
                    // Error first.
                    Error.Status_Message = sMsg;
                    estimateList.Error = Error;
                }
                // The same object is returned on both branches. Error is set only when the message
                // was something other than null or "DONE".
                return estimateList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion "Trip Voucher Estimate"
        #region "Enroute Detail"
        /// <summary>
        /// Returns enroute rows for a fleet, voucher date, city pair and mode type. It uses the
        /// same error-or-rows DataTable contract as the toll method.
        /// </summary>
        public DataTable getTripRunningAuthVoucherEnrouteData(TripRunningAuthVoucherEnrouteRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                DataTable dtEnrouteRetrun = new DataTable();
                var parameters = new OracleDynamicParameters();
                // Here fleetNo is bound as Varchar2, unlike the Double binding in the estimate
                // method.
                parameters.Add(":FLEETNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The voucher date is sent as a string, so its format is whatever the caller
                // supplies, and the procedure must be able to parse it.
                parameters.Add(":VOUDT", inputParameter.VoucherDt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MODETYP", inputParameter.modeType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // As with the toll call, the error text is limited to a 500-character output
                // buffer.
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var reader = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_ENRDTL"
                               , param: parameters
                               , commandType: CommandType.StoredProcedure);
                var sMsg = parameters.Get<string>("@ERRMSG");
                // Any non-null ERRMSG produces a one-row Status_Message table, and the enroute
                // cursor is then left unread. For example, a message "X" gives a table with one
                // column and one row containing "X".
                if (sMsg is string)
                {
                    Error.Status_Message = sMsg;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dtEnrouteRetrun.Columns.Add(dc);
                    dr = dtEnrouteRetrun.NewRow();
                    dr[0] = Error.Status_Message;
                    dtEnrouteRetrun.Rows.Add(dr);
                }
                else
                {
                    // This uses the same private-field reflection as the toll method and depends
                    // on Dapper's internal field still being named "reader".
                    OracleDataReader rdr = reader.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reader) as OracleDataReader;
                    if (rdr.HasRows)
                    {
                        // Load copies all remaining cursor rows and builds the columns from the
                        // reader's schema.
                        dtEnrouteRetrun.Load(rdr);

                    }
                }
                // An empty cursor yields an empty, column-less table rather than an error row.
                return dtEnrouteRetrun;
            }

            catch (Exception)
            {
                // The exception is rethrown unchanged, so callers handle Oracle failures
                // themselves.
                throw;
            }
        }
        #endregion "Enroute Detail"
    }
}
