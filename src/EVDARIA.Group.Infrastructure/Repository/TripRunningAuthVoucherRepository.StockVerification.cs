/*
 * Runs the trip running authority voucher queries against Oracle and returns each result as a
 * typed list, or in one case a single string. SqlCommands supplies the SQL text, and the
 * base-class helpers GetSqlApiListWithParamter and GetSqlValueWithParamers execute it. Most
 * methods collapse the rows of a request into a few bind values. Each text column becomes a
 * comma-joined string of its distinct values, and each numeric column becomes the sum over all
 * rows. The methods keep no state between calls, so they can be called in any order.
 */
using Dapper;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using System.Data;
using EVDARIA.Group.Common;


namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        #region BTN SHOW
        /// <summary>
        /// Returns the rows for the show action. The request goes only into the SQL builder, and no
        /// bind parameter list is passed, so any filtering from the request must already be in the
        /// SQL text.
        /// </summary>
        public List<TripRunningAuthVoucherBtnShow> ShowBtnRep(TripRunningAuthVoucherShowBtnRequestVM.TripRunningAuthVoucherShowBtnReqList request)
        {
            return GetSqlApiListWithParamter<TripRunningAuthVoucherBtnShow>(SqlCommands.TripRunningAuthVoucherShowBtnReq(request));
        }

        #endregion
        #region BTN SHOW IBL INCHARGE
        /// <summary>
        /// Returns the single value of the in-charge check as text.
        /// </summary>
        public string ShowBtnIBLIncharge(TripRunningAuthVoucherShowBtnIBLRequestVM.TripRunningAuthVoucherShowBtnIBLReqlist req)
        {

            // The scalar is read as a string and then ToString is called on it. That returns the
            // same text, but a null scalar would throw here instead of returning null.
            return GetSqlValueWithParamers<string>(SqlCommands.TripRunningAuthVoucherIBLFUNINCHARGECHECK(req)).ToString();
        }
        #endregion
        #region RAIL COST
        /// <summary>
        /// Looks up rail cost rows for the challans in the request. The request reaches the query
        /// twice: once through the SQL builder and once as three bind values.
        /// </summary>
        public List<TripRunningAuthVoucherCost> RailCostRep(TripRunningAuthVoucherCostRequestVM request)
        {
            // Each column is deduplicated on its own, so the three strings are no longer paired by
            // row. For example, rows (A, X) and (B, X) give CLNNO "A,B" but CLNBR "X". A null
            // request list makes Select throw before any query runs.
            var lstClnno = string.Join(",", request.TripRunningAuthVoucherCostReqLists.Select(s => s.CLNNO).ToArray().Distinct());
            var lstClnBrn = string.Join(",", request.TripRunningAuthVoucherCostReqLists.Select(s => s.CLNBRN).ToArray().Distinct());
            var lstClnDt = string.Join(",", request.TripRunningAuthVoucherCostReqLists.Select(s => s.CLNDT).ToArray().Distinct());
            // Parameter names come from Constants and must match the placeholders in the SQL text
            // from TripRunningAuthVoucherRailCostReq, or binding fails.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherCost>(SqlCommands.TripRunningAuthVoucherRailCostReq(request), GetOracleDynamicParameterList(oracleDynamicList: new List<OracleDynamicParameters>()
            {
                new OracleDynamicParameters(){ Direction = ParameterDirection.Input, DbType = OracleDbType.Varchar2, ParameterName = Constants.CLNNO, Value =lstClnno },
                new OracleDynamicParameters(){ Direction = ParameterDirection.Input, DbType = OracleDbType.Varchar2, ParameterName = Constants.CLNBR, Value =lstClnBrn },
                new OracleDynamicParameters(){ Direction = ParameterDirection.Input, DbType = OracleDbType.Varchar2, ParameterName = Constants.CLNDT, Value = lstClnDt },
            }));
        }
        #endregion

        #region GET LOADING ADVICE REPORT
        /// <summary>
        /// Builds the loading advice template from one aggregated set of values rather than one
        /// query per row.
        /// </summary>
        public List<TripRunningAuthVoucherLoadAdvTemplate> TripRunningAuthVoucherLoadAdvTempRep(TripRunningAuthVoucherLoadAdvTempRequestVM request)
        {
            // Five text columns are each reduced to their distinct values and comma-joined.
            // Repeated dates or branches across rows appear only once.
            var lstSdlDt = string.Join(",", request.TripRunningAuthVoucherLoadAdvTempReqLists.Select(s => s.SDLDT).ToArray().Distinct());
            var lstClnDt = string.Join(",", request.TripRunningAuthVoucherLoadAdvTempReqLists.Select(s => s.CLNDT).ToArray().Distinct());
            var lstClnNo = string.Join(",", request.TripRunningAuthVoucherLoadAdvTempReqLists.Select(s => s.CLNNO).ToArray().Distinct());
            var lstFrmBrn = string.Join(",", request.TripRunningAuthVoucherLoadAdvTempReqLists.Select(s => s.FRMBRN).ToArray().Distinct());
            var lstToBrn = string.Join(",", request.TripRunningAuthVoucherLoadAdvTempReqLists.Select(s => s.TOBRN).ToArray().Distinct());
            // The weight is summed over every row, duplicates included, and is not deduplicated.
            // For example, ACTWGT values 10.5, 4.5 and 10.5 bind as 26.5.
            var lstActWgt = request.TripRunningAuthVoucherLoadAdvTempReqLists.Sum(s => s.ACTWGT);
            // The SQL builder takes no arguments here, so every request value reaches the query
            // only through these bind parameters. The text values bind as NVarchar2, while most
            // other methods here use Varchar2.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherLoadAdvTemplate>(SqlCommands.TripRunningAuthVoucherLoadAdvTempReq(),GetOracleDynamicParameterList(

                new List<OracleDynamicParameters>()
                {
                    new OracleDynamicParameters() {Direction = ParameterDirection.Input,DbType = OracleDbType.NVarchar2,Value = lstSdlDt,ParameterName = Constants.SDLDT},
                    new OracleDynamicParameters() {Direction = ParameterDirection.Input,DbType = OracleDbType.NVarchar2,Value = lstClnDt,ParameterName = Constants.CLNDT},
                    new OracleDynamicParameters() {Direction = ParameterDirection.Input,DbType = OracleDbType.NVarchar2,Value = lstClnNo,ParameterName = Constants.CLNNO},
                    new OracleDynamicParameters() {Direction = ParameterDirection.Input,DbType = OracleDbType.NVarchar2,Value = lstFrmBrn,ParameterName = Constants.frmbrn},
                    new OracleDynamicParameters() {Direction = ParameterDirection.Input,DbType = OracleDbType.NVarchar2,Value = lstToBrn,ParameterName = Constants.tobrn},
                    new OracleDynamicParameters() {Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,Value = lstActWgt,ParameterName = Constants.ACTWGT},

                }));
        }
        #endregion

        #region GET TEV TEMPLATE
        /// <summary>
        /// Fetches the rail variant of the TEV template. Its rows are aggregated the same way as in
        /// TripRunningAuthVoucherSaveTevRep, but the SQL builder also receives the request.
        /// </summary>
        public List<TripRunningAuthVoucherSaveRailTevTemplate> TripRunningAuthVoucherSaveTevRailRep(TripRunningAuthVoucherSaveRailTevRequestVM request)
        {
            var lstFrmBrn = string.Join(",", request.TripRunningAuthVoucherSaveRailTevReqLists.Select(s => s.FRMBRN).ToArray().Distinct());
            var lstToBrn = string.Join(",", request.TripRunningAuthVoucherSaveRailTevReqLists.Select(s => s.TOBRN).ToArray().Distinct());
            var lstClnNo = string.Join(",", request.TripRunningAuthVoucherSaveRailTevReqLists.Select(s => s.CLNNO).ToArray().Distinct());
            var lstClnDt = string.Join(",", request.TripRunningAuthVoucherSaveRailTevReqLists.Select(s => s.CLNDT).ToArray().Distinct());
            // The row field SHDLYDT feeds the parameter named by Constants.SDLDT. The field name
            // and the parameter name differ.
            var lstSdlDt = string.Join(",", request.TripRunningAuthVoucherSaveRailTevReqLists.Select(s => s.SHDLYDT).ToArray().Distinct());
            // WGT is summed across all rows and bound as one Decimal. For example, weights 3 and 7
            // bind as 10.
            var lstWgt = request.TripRunningAuthVoucherSaveRailTevReqLists.Sum(s => s.WGT);

            // Six bind values go into a query whose text is built from the same request. The
            // builder and this parameter list must agree on the placeholder names.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherSaveRailTevTemplate>(SqlCommands.TripRunningAuthVoucherTevRailTemplateRequest(request),GetOracleDynamicParameterList(
                
                new List<OracleDynamicParameters>()
                {
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.frmbrn,Value=lstFrmBrn},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.tobrn,Value=lstToBrn},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.CLNNO,Value=lstClnNo},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.CLNDT,Value=lstClnDt},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.SDLDT,Value=lstSdlDt},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,ParameterName = Constants.WGT,Value=lstWgt},
                    
                }));
        }
        #endregion
        
        #region GET TEV TEMPLATE
        /// <summary>
        /// Fetches the non-rail TEV template. The request fields and parameter names match the rail
        /// method, but the SQL builder takes no arguments, so only the bind values carry the
        /// request.
        /// </summary>
        public List<TripRunningAuthVoucherSaveTevTemplate> TripRunningAuthVoucherSaveTevRep(TripRunningAuthVoucherSaveTevRequestVM request)
        {
            var lstFrmBrn = string.Join(",", request.TripRunningAuthVoucherSaveTevReqLists.Select(s => s.FRMBRN).ToArray().Distinct());
            var lstToBrn = string.Join(",", request.TripRunningAuthVoucherSaveTevReqLists.Select(s => s.TOBRN).ToArray().Distinct());
            var lstClnNo = string.Join(",", request.TripRunningAuthVoucherSaveTevReqLists.Select(s => s.CLNNO).ToArray().Distinct());
            var lstClnDt = string.Join(",", request.TripRunningAuthVoucherSaveTevReqLists.Select(s => s.CLNDT).ToArray().Distinct());
            // As in the rail method, SHDLYDT is bound under the SDLDT parameter name.
            var lstSdlDt = string.Join(",", request.TripRunningAuthVoucherSaveTevReqLists.Select(s => s.SHDLYDT).ToArray().Distinct());
            var lstWgt = request.TripRunningAuthVoucherSaveTevReqLists.Sum(s => s.WGT);

            // The text values bind as Varchar2 and the summed weight binds as Decimal.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherSaveTevTemplate>(SqlCommands.TripRunningAuthVoucherTevTemplateRequest(), GetOracleDynamicParameterList(
                
                new List<OracleDynamicParameters>()
                {
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.frmbrn,Value=lstFrmBrn},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.tobrn,Value=lstToBrn},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.CLNNO,Value=lstClnNo},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.CLNDT,Value=lstClnDt},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.SDLDT,Value=lstSdlDt},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,ParameterName = Constants.WGT,Value=lstWgt},
                }));
        }
        #endregion

        #region Driver Route Reporting
        /// <summary>
        /// Looks up driver route challan rows. The request fields carry a D_ prefix but bind to the
        /// same CLNNO, CLNBR and CLNDT parameter names that RailCostRep uses.
        /// </summary>
        public List<TripRunningAuthVoucherDRouteCnl> TripRunningAuthVoucherDRouteReportCnl(
            TripRunningAuthVoucherDRouteClnRequestVM request)
        {
            // The challan numbers, branches and dates are deduplicated separately, so a single
            // challan can no longer be matched to its own branch and date from these strings.
            var lstClnNo = string.Join(",", request.TripRunningAuthVoucherDRouteClnLists.Select(s => s.D_CLNNO).ToArray().Distinct());
            var lstClnBrn = string.Join(",", request.TripRunningAuthVoucherDRouteClnLists.Select(s => s.D_CLNBR).ToArray().Distinct());
            var lstClnDt = string.Join(",", request.TripRunningAuthVoucherDRouteClnLists.Select(s => s.D_CLNDT).ToArray().Distinct());
            
            // The request is passed both to the SQL builder and, in aggregated form, as bind
            // values.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherDRouteCnl>(SqlCommands.TripRunningAuthVoucherDRouteRailClnReq(request), GetOracleDynamicParameterList(oracleDynamicList: new List<OracleDynamicParameters>()
            {
                new OracleDynamicParameters(){ Direction = ParameterDirection.Input, DbType = OracleDbType.Varchar2, ParameterName = Constants.CLNNO, Value =lstClnNo },
                new OracleDynamicParameters(){ Direction = ParameterDirection.Input, DbType = OracleDbType.Varchar2, ParameterName = Constants.CLNBR, Value =lstClnBrn },
                new OracleDynamicParameters(){ Direction = ParameterDirection.Input, DbType = OracleDbType.Varchar2, ParameterName = Constants.CLNDT, Value = lstClnDt },
            }));
        }

        /// <summary>
        /// Sends the waypoint data for a route as one set of aggregated bind values. The same
        /// aggregation is used by TripRunningAuthVoucherDRouteReportInsert.
        /// </summary>
        public List<TripRunningAuthVoucherResend> TripRunningAuthVoucherDRouteReportResend(
            TripRunningAuthVoucherDRouteResendRequestVM request)
        {
            // The city, pincode, latitude and longitude lists are each deduplicated on their own.
            // Two waypoints that share a latitude but have different longitudes give a latitude
            // list one entry shorter than the longitude list.
            var lstVCity = string.Join(",", request.TripRunningAuthVoucherDRouteResendLists.Select(s => s.V_CITY).ToArray().Distinct());
            var lstVPincode = string.Join(",", request.TripRunningAuthVoucherDRouteResendLists.Select(s => s.V_PINCODE).ToArray().Distinct());
            var lstVLatitude = string.Join(",", request.TripRunningAuthVoucherDRouteResendLists.Select(s => s.V_LATITUDE).ToArray().Distinct());
            var lstVLongitude = string.Join(",", request.TripRunningAuthVoucherDRouteResendLists.Select(s => s.V_LONGITUDE).ToArray().Distinct());
            // Sequence numbers and kilometres are totalled rather than listed. For example,
            // waypoints numbered 1, 2 and 3 with 5, 7 and 4 km bind as 6 and 16.
            var lstVWaySeqNo = request.TripRunningAuthVoucherDRouteResendLists.Sum(s => s.V_WAY_SEQ_NO);
            var lstVWaySeqKm = request.TripRunningAuthVoucherDRouteResendLists.Sum(s => s.V_WAY_SEQ_KM);

            // The SQL builder takes no arguments, so the query sees only these six bind values and
            // not the individual waypoints.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherResend>(SqlCommands.TripRunningAuthVoucherDRouteRailRsend(), GetOracleDynamicParameterList(
                
                new List<OracleDynamicParameters>()
                {
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_CITY,Value=lstVCity},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_PINCODE,Value=lstVPincode},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_LATITUDE,Value=lstVLatitude},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_LONGITUDE,Value=lstVLongitude},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,ParameterName = Constants.V_WAY_SEQ_NO,Value=lstVWaySeqNo},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,ParameterName = Constants.V_WAY_SEQ_KM,Value=lstVWaySeqKm},
                    
                }));
        }

        /// <summary>
        /// Inserts route waypoint data through the insert SQL text. The way values are aggregated
        /// matches TripRunningAuthVoucherDRouteReportResend field for field.
        /// </summary>
        public List<TripRunningAuthVoucherInsert> TripRunningAuthVoucherDRouteReportInsert(
            TripRunningAuthVoucherDRouteInsertRequestVM request)
        {
            // Duplicate cities, pincodes or coordinates across rows collapse to one entry in each
            // comma-joined string.
            var lstVCity = string.Join(",", request.TripRunningAuthVoucherDRouteInsertLists.Select(s => s.V_CITY).ToArray().Distinct());
            var lstVPincode = string.Join(",", request.TripRunningAuthVoucherDRouteInsertLists.Select(s => s.V_PINCODE).ToArray().Distinct());
            var lstVLatitude = string.Join(",", request.TripRunningAuthVoucherDRouteInsertLists.Select(s => s.V_LATITUDE).ToArray().Distinct());
            var lstVLongitude = string.Join(",", request.TripRunningAuthVoucherDRouteInsertLists.Select(s => s.V_LONGITUDE).ToArray().Distinct());
            // The waypoint sequence numbers and distances are summed over all rows, duplicates
            // included, and each sum is bound as one Decimal.
            var lstVWaySeqNo = request.TripRunningAuthVoucherDRouteInsertLists.Sum(s => s.V_WAY_SEQ_NO);
            var lstVWaySeqKm = request.TripRunningAuthVoucherDRouteInsertLists.Sum(s => s.V_WAY_SEQ_KM);

            // The result rows map to TripRunningAuthVoucherInsert, and the parameter names come
            // from the same Constants entries that the resend query uses.
            return GetSqlApiListWithParamter<TripRunningAuthVoucherInsert>(SqlCommands.TripRunningAuthVoucherDRouteRailInsert(), GetOracleDynamicParameterList(
                
                new List<OracleDynamicParameters>()
                {
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_CITY,Value=lstVCity},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_PINCODE,Value=lstVPincode},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_LATITUDE,Value=lstVLatitude},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Varchar2,ParameterName = Constants.V_LONGITUDE,Value=lstVLongitude},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,ParameterName = Constants.V_WAY_SEQ_NO,Value=lstVWaySeqNo},
                    new OracleDynamicParameters(){Direction = ParameterDirection.Input,DbType = OracleDbType.Decimal,ParameterName = Constants.V_WAY_SEQ_KM,Value=lstVWaySeqKm},
                    
                }));
        }
        #endregion
    }
}
