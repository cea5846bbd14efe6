/*
 * Runs Oracle stored procedures for order placement, bids, vehicle availability, pickups, stock
 * and the traffic dashboard, and maps what they return into response models. Each method fills a
 * fresh OracleDynamicParameters set with inputs, ref cursor outputs and, in all but one method, a
 * text error output. It executes the procedure through DbConnection.QueryMultiple and then reads
 * the error output first. Non-null error text is copied into an ErrorModelcs and the cursors are
 * left unread; otherwise each cursor is read in the order it was declared and mapped to a typed
 * list. Save and check methods return only the ErrorModelcs, and read methods return a wrapper
 * holding lists plus an Error slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper.Oracle;
using System.Linq;


using Dapper;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.trafficPlacementandDashboardVM;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Gets DbConnection from BaseRepository&lt;ErrorModelcs&gt; and declares no fields of its own.
    /// Each call therefore builds its parameters from nothing, and no result or state carries over
    /// from one call to the next.
    /// </summary>
    public class trafficPlacementandDashboardRepository : BaseRepository<ErrorModelcs>, ItrafficPlacementandDashboardRepository
    {
        /// <summary>
        /// Sends an accept or reject decision on a bid to CP_ACCPT_REJ_BID, together with the
        /// supplier's name, PAN, mobile, remark and rate and the acting employee code. The
        /// procedure answers through two outputs, CXID and p_error. Error text takes priority: when
        /// p_error is non-null only Status_Message is set, even if CXID also came back. When
        /// p_error is null and CXID is non-null, CXID goes into Status_Code. When both are null the
        /// returned ErrorModelcs is left as constructed. For example, p_error null and CXID "A1"
        /// give Status_Code "A1" with Status_Message untouched.
        /// </summary>
        public ErrorModelcs AcceptRejOrder(trafficPlacementandDashboardRequestVM.AcceptRejOrderReqVM inputParameter)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                repm.Add(":REQTYPE", inputParameter.ReqType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BIDTYP", inputParameter.BidType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":REQID", inputParameter.ReqID, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPNAME", inputParameter.SUPP_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPPANNO", inputParameter.SUPP_PAN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":MOBILENO", inputParameter.SUPP_MOBILE, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPREMARKS", inputParameter.SUPP_REMARK, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPRATE", inputParameter.SUPP_RATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":EMP_CODE", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Declared with no value and a 500-size buffer; the procedure writes into it, and
                // its value can only be read back after execution.
                repm.Add(":CXID", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // This call runs the procedure; no result set is read here, so anything the method
                // returns comes only from the two output parameters fetched after the call.
                var DataRst = DbConnection.QueryMultiple(sql: "CP_ACCPT_REJ_BID", param: repm, commandType: CommandType.StoredProcedure);
                var CXID = repm.Get<string>("@CXID");
                var MessageData = repm.Get<string>("@p_error");
                // The else-if means a CXID returned alongside an error message is dropped, so
                // callers never see both fields filled by one call.
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else if (CXID != null)
                {
                    rszt.Status_Code = CXID;
                }
                return rszt;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace. No
                // logging, wrapping or recovery happens here, so database and mapping errors reach
                // the caller unchanged; the identical catch blocks in the other methods behave the
                // same way.
                throw;
            }
        }

        /// <summary>
        /// Cancels a posted request through cp_order_cancel, passing request type, request id, a
        /// reason and the bid type. Only the p_error output comes back. A null Status_Message in
        /// the returned model is how success is signalled, since the else branch sets it to null
        /// explicitly.
        /// </summary>
        public ErrorModelcs CancelPostOrder(trafficPlacementandDashboardRequestVM.CancelOrderRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                // This method names the request-type parameter REQTYP, while AcceptRejOrder uses
                // REQTYPE, so each binding must keep the exact name its own procedure expects.
                repm.Add(":REQTYP", inputParameter.ReqType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":REQID", inputParameter.ReqID, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":REASON", inputParameter.Reason, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BIDTYP", inputParameter.BidType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var DataRst = DbConnection.QueryMultiple(sql: "cp_order_cancel", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else
                {
                    rszt.Status_Message = null;
                }
                return rszt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes request ids and vehicle numbers to CP_SAVE_ORDERVSAVILOWN.check_data and returns
        /// whatever error text the procedure sets. A null Status_Message means the procedure
        /// reported nothing. The two arrays are bound separately, and their lengths are not
        /// compared here, so pairing entries by index is left to the caller and the procedure.
        /// </summary>
        public ErrorModelcs CheckORDERVSAVILOWN(string DivisionCode, string[] REQID, string[] VEHNO)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                // PLSQLAssociativeArray binds the whole string array as one collection parameter,
                // so all entries go to the procedure in a single execution rather than one call
                // per element.
                repm.Add(":D_REQUESTID", REQID, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                repm.Add(":D_VEHNO", VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var DataRst = DbConnection.QueryMultiple(sql: "CP_SAVE_ORDERVSAVILOWN.check_data", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else
                {
                    rszt.Status_Message = null;
                }
                return rszt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads bids for one bid type and request id from CP_GETBID_DATA, which returns two
        /// cursors: own vehicles, then market vehicles. On error only Error is set and neither list
        /// is touched. On success each list is assigned only when it has rows, and Error is
        /// assigned whenever at least one list has rows. When both cursors are empty this method
        /// assigns neither list nor Error. Example: 3 own rows and 0 market rows give OwnVehDtl
        /// with 3 entries, MarketVehDtl unassigned, and an Error with no message.
        /// </summary>
        public BidDataVMList GetBidData(trafficPlacementandDashboardRequestVM.BidDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                BidDataVMList rsdl = new BidDataVMList();
                List<OwnVehData> OwnVehList = new List<OwnVehData>();
                List<MarketVehData> MarketVehList = new List<MarketVehData>();
                var repm = new OracleDynamicParameters();
                repm.Add(":BIDTYP", inputParameter.BidType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":REQID", inputParameter.ReqID, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The two cursor parameters are declared in this order, and the reads below must
                // follow the same order, because QueryMultiple hands back the cursors one after
                // another.
                repm.Add(":p_OWNVEH", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_MARKETVEH", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var BidDataRS = DbConnection.QueryMultiple("CP_GETBID_DATA", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    // The first Read consumes p_OWNVEH. Swapping this Read with the MarketVehData
                    // Read, or swapping the two Add calls, would map each cursor's rows onto the
                    // other type.
                    OwnVehList = BidDataRS.Read<OwnVehData>().ToList();
                    if(OwnVehList.Count > 0)
                    {
                        rsdl.OwnVehDtl = OwnVehList;
                        rsdl.Error = errlst;
                    }

                    MarketVehList = BidDataRS.Read<MarketVehData>().ToList();
                    if (MarketVehList.Count > 0)
                    {
                        rsdl.MarketVehDtl = MarketVehList;
                        rsdl.Error = errlst;
                    }
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches orders open for bidding for a login employee and from-branch via
        /// getOrderForBid's single cursor. On error only Error is set. On success the list and
        /// Error are both assigned only when rows exist, so an empty result leaves both unassigned
        /// by this method.
        /// </summary>
        public BidOrderOutput GetBidOrders(trafficPlacementandDashboardRequestVM.BidOrderInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                BidOrderOutput rsdl = new BidOrderOutput();
                List<BidOrderList> OrderList = new List<BidOrderList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.LOGINEMP, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FROMBRN", inputParameter.FROMBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var DtListRslt = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.getOrderForBid", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    OrderList = DtListRslt.Read<BidOrderList>().ToList();
                    if(OrderList.Count > 0)
                    {
                        rsdl.OrderDetailListDtl = OrderList;
                        rsdl.Error = errlst;
                    }
                    
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads top owner or broker details for the dashboard from P_TOPBO_DTL, filtered by
        /// region, contract code, a from/to date pair, PAN number and SType. This procedure names
        /// its error output MSG rather than p_error. Unlike the bid and order readers, a success
        /// here always assigns the list, even when it is empty, and leaves Error unassigned.
        /// </summary>
        public CentralizedTrafficDashboardTopOwnerBDtlList GetCentralizedTrafficDashboardOwnerBrokerData(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardTopOwnerBrokerDtlData inparameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                CentralizedTrafficDashboardTopOwnerBDtlList rsdl = new CentralizedTrafficDashboardTopOwnerBDtlList();
                List<CentralizedTrafficDashboardTopOwnerBrokerData> CentralizedTrafficDashboardTopOwnerOrBAllDtls = new List<CentralizedTrafficDashboardTopOwnerBrokerData>();
                var repm = new OracleDynamicParameters();
                repm.Add(":RGN", inparameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":CNT", inparameter.ContrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The dates go out as Varchar2 exactly as they sit on the request model; no
                // parsing or formatting is done in this method.
                repm.Add(":FDT", inparameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TDT", inparameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":PANNO", inparameter.PanNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":STYP", inparameter.SType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TOPBO_DTL", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var DataRst = DbConnection.QueryMultiple(sql: "CP_TRAFFIC_TCRP_DASHBOARD.P_TOPBO_DTL", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@MSG");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    CentralizedTrafficDashboardTopOwnerOrBAllDtls = DataRst.Read<CentralizedTrafficDashboardTopOwnerBrokerData> ().ToList();
                    rsdl.centralizedTrafficDashboardTopOwnerBrokerData = CentralizedTrafficDashboardTopOwnerOrBAllDtls;
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the full dashboard in one call to SHOW_DATA, which fills nine ref cursors besides
        /// the MSG error output. On error only Error is set and none of the nine lists is assigned.
        /// On success every cursor is read into its own list and each list is assigned regardless
        /// of its count, so an empty section arrives as an empty list rather than an unassigned
        /// one.
        /// </summary>
        public CentralizedTrafficDashboardShowList GetCentralizedTrafficDashboardShow(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardShowData inparameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                CentralizedTrafficDashboardShowList rsdl = new CentralizedTrafficDashboardShowList();
                List<CentralizedTrafficDashboardPOrderData> CentralizedTrafficDashboardPOrderDataList = new List<CentralizedTrafficDashboardPOrderData>();
                List<CentralizedTrafficDashboardPBidData> CentralizedTrafficDashboardPBidDataList = new List<CentralizedTrafficDashboardPBidData>();
                List<CentralizedTrafficDashboardPBidExcepData> CentralizedTrafficDashboardPBidExcepDataList = new List<CentralizedTrafficDashboardPBidExcepData>();
                List<CentralizedTrafficDashboardPTop50Data> CentralizedTrafficDashboardPTop50DataList = new List<CentralizedTrafficDashboardPTop50Data>();
                List<CentralizedTrafficDashboardPTop5BData> CentralizedTrafficDashboardPTop5BDataList = new List<CentralizedTrafficDashboardPTop5BData>();
                List<CentralizedTrafficDashboardPOwnerBrokerData> CentralizedTrafficDashboardPOwnerBrokerDataList = new List<CentralizedTrafficDashboardPOwnerBrokerData>();
                List<CentralizedTrafficDashboardPOrderCountData> CentralizedTrafficDashboardPOrderCountDataList = new List<CentralizedTrafficDashboardPOrderCountData>();
                List<CentralizedTrafficDashboardPBidCountData> CentralizedTrafficDashboardPBidCountDataList = new List<CentralizedTrafficDashboardPBidCountData>();
                List<CentralizedTrafficDashboardPVehCountData> CentralizedTrafficDashboardPVehCountDataList = new List<CentralizedTrafficDashboardPVehCountData>();

                var repm = new OracleDynamicParameters();
                repm.Add(":REGN", inparameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":CNTR", inparameter.ContrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FRMDT", inparameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TODT", inparameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // These nine cursor declarations fix the order in which QueryMultiple exposes the
                // result sets. Adding, removing or reordering one here needs the same change in
                // the Read sequence below, or every later section would be mapped from the wrong
                // cursor.
                repm.Add(":P_ORDER", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_BID", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_BIDEXCEP", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_TOP5O", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_TOP5B", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_OWNERBROKER", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_OTYPE", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_btype", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":P_vtype", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                
                repm.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var DataRst = DbConnection.QueryMultiple(sql: "CP_TRAFFIC_TCRP_DASHBOARD.SHOW_DATA", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@MSG");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    // Each Read consumes the next cursor in sequence: order, bid, bid exception,
                    // P_TOP5O, P_TOP5B, owner-broker, then the three count sets. One Read too many
                    // raises an exception once the cursors run out, and one too few shifts every
                    // later type onto the wrong data.
                    CentralizedTrafficDashboardPOrderDataList = DataRst.Read<CentralizedTrafficDashboardPOrderData>().ToList();
                    CentralizedTrafficDashboardPBidDataList = DataRst.Read<CentralizedTrafficDashboardPBidData>().ToList();
                    CentralizedTrafficDashboardPBidExcepDataList = DataRst.Read<CentralizedTrafficDashboardPBidExcepData>().ToList();
                    CentralizedTrafficDashboardPTop50DataList = DataRst.Read<CentralizedTrafficDashboardPTop50Data>().ToList();
                    CentralizedTrafficDashboardPTop5BDataList = DataRst.Read<CentralizedTrafficDashboardPTop5BData>().ToList();
                    CentralizedTrafficDashboardPOwnerBrokerDataList = DataRst.Read<CentralizedTrafficDashboardPOwnerBrokerData>().ToList();
                    CentralizedTrafficDashboardPOrderCountDataList = DataRst.Read<CentralizedTrafficDashboardPOrderCountData>().ToList();
                    CentralizedTrafficDashboardPBidCountDataList = DataRst.Read<CentralizedTrafficDashboardPBidCountData>().ToList();
                    CentralizedTrafficDashboardPVehCountDataList = DataRst.Read<CentralizedTrafficDashboardPVehCountData>().ToList();
                    // The nine assignments happen only after all nine reads finish, so an
                    // exception in any read escapes before the wrapper receives any section.
                    rsdl.centralizedTrafficDashboardPOrderData = CentralizedTrafficDashboardPOrderDataList;
                    rsdl.centralizedTrafficDashboardPBidData = CentralizedTrafficDashboardPBidDataList;
                    rsdl.centralizedTrafficDashboardPBidExcepData = CentralizedTrafficDashboardPBidExcepDataList;
                    rsdl.centralizedTrafficDashboardPTop50Data = CentralizedTrafficDashboardPTop50DataList;
                    rsdl.centralizedTrafficDashboardPTop5BData = CentralizedTrafficDashboardPTop5BDataList;
                    rsdl.centralizedTrafficDashboardPOwnerBrokerData = CentralizedTrafficDashboardPOwnerBrokerDataList;
                    rsdl.centralizedTrafficDashboardPOrderCountData = CentralizedTrafficDashboardPOrderCountDataList;
                    rsdl.centralizedTrafficDashboardPBidCountData = CentralizedTrafficDashboardPBidCountDataList;
                    rsdl.centralizedTrafficDashboardPVehCountData = CentralizedTrafficDashboardPVehCountDataList;
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads detail rows for a single request from P_RFB_DTL through its one RFBDTL cursor,
        /// with MSG as the error output. On success the list is assigned even when empty, and Error
        /// is left unassigned.
        /// </summary>
        public CentralizedTrafficDashboardShowDailogList GetCentralizedTrafficDashboardShowDailogData(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardDailogData inparameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                CentralizedTrafficDashboardShowDailogList rsdl = new CentralizedTrafficDashboardShowDailogList();
                List<CentralizedTrafficDashboardShowDailogData> CentralizedTrafficDashboardShowDailogDataList = new List<CentralizedTrafficDashboardShowDailogData>();
                var repm = new OracleDynamicParameters();
                // REQID is bound as OracleMappingType.Double here, while the other methods send
                // request ids as Varchar2, so the value on this request model has to convert to a
                // number.
                repm.Add(":REQID", inparameter.REQID, OracleMappingType.Double, ParameterDirection.Input);
                repm.Add(":RFBDTL", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var DataRst = DbConnection.QueryMultiple(sql: "CP_TRAFFIC_TCRP_DASHBOARD.P_RFB_DTL", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@MSG");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    CentralizedTrafficDashboardShowDailogDataList = DataRst.Read<CentralizedTrafficDashboardShowDailogData>().ToList();
                    rsdl.centralizedTrafficDashboardShowDailogData = CentralizedTrafficDashboardShowDailogDataList;
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one summary list from SHOW_SUMMARY_DATA for a region, contract code, a DATA_TYPE
        /// value and a from/to date range passed as text. It follows the same result handling as
        /// the owner-broker reader: MSG text goes to Error, and otherwise the P_DATA rows are
        /// assigned even when there are none.
        /// </summary>
        public CentralizedTrafficDashboardShowSummaryList GetCentralizedTrafficDashboardShowSummary(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardShowSummaryData inparameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                CentralizedTrafficDashboardShowSummaryList rsdl = new CentralizedTrafficDashboardShowSummaryList();
                List<CentralizedTrafficDashboardPData> CentralizedTrafficDashboardShowSummaryDataList = new List<CentralizedTrafficDashboardPData>();
                var repm = new OracleDynamicParameters();
                repm.Add(":REGN", inparameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":CNTR", inparameter.ContrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":DATA_TYPE", inparameter.DataType, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FRMDT", inparameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TODT", inparameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var DataRst = DbConnection.QueryMultiple(sql: "CP_TRAFFIC_TCRP_DASHBOARD.SHOW_SUMMARY_DATA", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@MSG");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    CentralizedTrafficDashboardShowSummaryDataList = DataRst.Read<CentralizedTrafficDashboardPData>().ToList();
                    rsdl.centralizedTrafficDashboardPData = CentralizedTrafficDashboardShowSummaryDataList;
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls ORDER_VS_AVIL_OWN1 with a flag and a from/to zone, getting back the single cursor
        /// CUR1 and no error output, so database failures reach the caller only as exceptions. The
        /// flag decides how the one cursor is mapped: "S" reads SMGetData1 rows into sMGetData1s,
        /// and "D" reads SMGetData2 rows into sMGetData2s. The comparison is exact and
        /// case-sensitive, so "s", null or any other value reads nothing and returns with no
        /// message. An empty cursor under either flag sets "No Data Found".
        /// </summary>
        public SMGetDataList Getdata(trafficPlacementandDashboardRequestVM.SMGetDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                SMGetDataList rsdl = new SMGetDataList();
                List<SMGetData1> SMGetData1List1 = new List<SMGetData1>();
                List<SMGetData2> SMGetData2List1 = new List<SMGetData2>();
                // Error is attached before the call and errlst is changed later. Because
                // rsdl.Error refers to the same object, the "No Data Found" text set below appears
                // in the returned result without any further assignment.
                rsdl.Error = errlst;
                var repm = new OracleDynamicParameters();
                repm.Add(":FLAG", inputParameter.Flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FZONE", inputParameter.FromZone, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TZONE", inputParameter.ToZone, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":CUR1", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The procedure runs for every flag, including a flag that neither branch below
                // handles, in which case CUR1 is simply never read.
                var DataRst = DbConnection.QueryMultiple(sql: "ORDER_VS_AVIL_OWN1", param: repm, commandType: CommandType.StoredProcedure);
                 
                if (inputParameter.Flag == "S")
                {
                    SMGetData1List1 = DataRst.Read<SMGetData1>().ToList();
                    if (SMGetData1List1.Count == 0)
                    {
                        errlst.Status_Message = "No Data Found";
                    }
                    else
                    {
                        rsdl.sMGetData1s = SMGetData1List1;
                    }
                }
                else if (inputParameter.Flag == "D")
                {
                    SMGetData2List1 = DataRst.Read<SMGetData2>().ToList();
                    if (SMGetData2List1.Count == 0)
                    {
                        errlst.Status_Message = "No Data Found";
                    }
                    else
                    {
                        rsdl.sMGetData2s = SMGetData2List1;
                    }
                }
                
                return rsdl;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists incoming vehicles for a login employee and branch from getIncominVehData's single
        /// p_DATA cursor. On error only Error is set. On success the list and Error are both
        /// assigned only when rows exist, so an empty result leaves them unassigned by this method.
        /// </summary>
        public IncomingVehOutput GetIncomingVehData(trafficPlacementandDashboardRequestVM.IncomingVehInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                IncomingVehOutput rsdl = new IncomingVehOutput();
                List<IncomingVehList> ListDt = new List<IncomingVehList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LoginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var ListDtRslt = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.getIncominVehData", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    ListDt = ListDtRslt.Read<IncomingVehList>().ToList(); ;
                    if(ListDt.Count > 0)
                    {
                        rsdl.IncomingVehDtl = ListDt;
                        rsdl.Error = errlst;
                    }
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads traffic orders from CP_GET_TRAFFIC_DATA using login employee, branch, branch role,
        /// a filter value and a pickup date sent as text. Non-null p_error text goes to Error. An
        /// empty cursor sets "No Data Found" and still assigns the empty list, so smOrders holds a
        /// list object in every success case. Rows found assign only smOrders and leave Error
        /// unassigned.
        /// </summary>
        public SMOrderList GetOrder(trafficPlacementandDashboardRequestVM.SMOrderRequestModel inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                SMOrderList rsdl = new SMOrderList();
                List<smOrder> smOrder1List = new List<smOrder>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.LOGINEMP, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LOGINBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BRNROLE", inputParameter.BRNROLE, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FILTER", inputParameter.FILTER, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":PICKUPDATE", inputParameter.PICKUPDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // p_DATA is the only cursor here, so its position after the p_error declaration
                // does not change which result set the single Read below receives.
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                var DataRst1 = DbConnection.QueryMultiple("CP_GET_TRAFFIC_DATA", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    smOrder1List = DataRst1.Read<smOrder>().ToList();
                    if(smOrder1List.Count == 0)
                    {
                        errlst.Status_Message = "No Data Found";
                        rsdl.Error = errlst;
                        rsdl.smOrders = smOrder1List;
                    }
                    else
                    {
                        rsdl.smOrders = smOrder1List;
                    }
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads order details for a from-branch and to-branch pair on behalf of a login employee
        /// from getOrderDetail. On error only Error is set. On success the list and Error are both
        /// assigned only when at least one row came back.
        /// </summary>
        public OrderDetailOutput GetOrderDetail(trafficPlacementandDashboardRequestVM.OrderDetailInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                OrderDetailOutput rsdl = new OrderDetailOutput();
                List<OrderDetailList> OrderDetailListDt = new List<OrderDetailList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.LOGINEMP, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FROMBRN", inputParameter.FROMBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TOBRN", inputParameter.TOBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var OrderDetailListDtRslt = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.getOrderDetail", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    OrderDetailListDt = OrderDetailListDtRslt.Read<OrderDetailList>().ToList();
                    if(OrderDetailListDt.Count > 0)
                    {
                        rsdl.OrderDetailListDtl = OrderDetailListDt;
                        rsdl.Error = errlst;
                    }
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads WhatsApp pickup requests for a login employee and branch from getWhatsappPIckUp.
        /// This differs from the similar readers in one way: on success Error is assigned whether
        /// or not rows arrived. An empty result therefore returns an Error with no message and
        /// PickUpReqListDtl unassigned.
        /// </summary>
        public PickUpReqOutput GetPickUpData(trafficPlacementandDashboardRequestVM.WhatsappPickupInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                PickUpReqOutput rsdl = new PickUpReqOutput();
                List<PickUpReqList> PickUpReqListDt = new List<PickUpReqList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.LOGINEMP, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LOGINBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var PickUpReqListDtRslt = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.getWhatsappPIckUp", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    PickUpReqListDt = PickUpReqListDtRslt.Read<PickUpReqList>().ToList();
                    if(PickUpReqListDt.Count > 0)
                    {
                        rsdl.PickUpReqListDtl = PickUpReqListDt;                        
                    }
                    rsdl.Error = errlst;
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads stock for a login employee and branch from getStockData, which returns two
        /// cursors: p_DATA and then p_DATABRN. Both are read before either count is checked. Each
        /// list is then assigned on its own when non-empty, and Error is assigned on every success.
        /// Example: 0 stock rows and 4 branch rows give StockDataBrnDtl with 4 entries,
        /// StockDataDtl unassigned, and an Error with no message.
        /// </summary>
        public StockDataOutput GetStockData(trafficPlacementandDashboardRequestVM.StockDataInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                StockDataOutput rsdl = new StockDataOutput();
                List<StockDataList> StockDataListDt = new List<StockDataList>();
                List<StockDataBrnList> StockDataBrnListDt = new List<StockDataBrnList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LoginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_DATABRN", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var StockDataListDtRslt = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.getStockData", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    // The StockDataList Read must come first to match p_DATA's declaration ahead
                    // of p_DATABRN; reversing either order maps each cursor onto the other type.
                    StockDataListDt = StockDataListDtRslt.Read<StockDataList>().ToList();
                    StockDataBrnListDt = StockDataListDtRslt.Read<StockDataBrnList>().ToList();
                    if(StockDataListDt.Count > 0)
                    {
                        rsdl.StockDataDtl = StockDataListDt;
                    }
                    if (StockDataBrnListDt.Count > 0)
                    {
                        rsdl.StockDataBrnDtl = StockDataBrnListDt;
                    }
                    rsdl.Error = errlst;
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists candidate suppliers for a request from get_supplier. The filters are login branch,
        /// employee, request id, from and to branch, destination pincode, body type and supplier
        /// type, all sent as text. On error only Error is set. On success the list and Error are
        /// both assigned only when rows exist, so an empty result leaves both unassigned.
        /// </summary>
        public BidSupplierOutput GetSupplierList(trafficPlacementandDashboardRequestVM.BidSupplierInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                BidSupplierOutput rsdl = new BidSupplierOutput();
                List<SupplierList> SupplierListDt = new List<SupplierList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGIN_BRN", inputParameter.LoginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":EMP_CODE", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":REQID", inputParameter.ReqID, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FRMBRN", inputParameter.FrmBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TOBRN", inputParameter.ToBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TOPINCD", inputParameter.ToPincode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BODYTYP", inputParameter.Body_Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPTYPE", inputParameter.Supp_Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var SupplierListDtRslt = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.get_supplier", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    SupplierListDt = SupplierListDtRslt.Read<SupplierList>().ToList();
                    if(SupplierListDt.Count > 0)
                    {
                        rsdl.SupplierListDtl = SupplierListDt;
                        rsdl.Error = errlst;
                    }                    
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads saved order tracking rows from get_save_data for a login branch, a from/to date
        /// range and an employee. As in Getdata, Error is attached first and errlst is changed
        /// afterwards, so both procedure error text and "No Data Found" reach the caller through
        /// rsdl.Error. sMOrderTrackOraders is assigned only when at least one row comes back.
        /// </summary>
        public SMOrderTrackOraderList GetTrackOrder(trafficPlacementandDashboardRequestVM.SMOrderTrackOraderRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                SMOrderTrackOraderList rsdl = new SMOrderTrackOraderList();
                List<SMOrderTrackOrader> sMOrderTrackOrader1List = new List<SMOrderTrackOrader>();
                rsdl.Error = errlst;
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGIN_BRN", inputParameter.LOGIN_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FRMDT", inputParameter.FRMDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TODT", inputParameter.TODT, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":EMP_CODE", inputParameter.EMP_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                var DataRst = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.get_save_data", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                }
                else
                { 
                    sMOrderTrackOrader1List = DataRst.Read<SMOrderTrackOrader>().ToList();
                    if (sMOrderTrackOrader1List.Count == 0)
                    {
                        errlst.Status_Message = "No Data Found";
                    }
                    else
                    {
                        rsdl.sMOrderTrackOraders = sMOrderTrackOrader1List;
                    }
                    
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists vehicle availability from getVehAvailability for a login employee, branch and
        /// branch role. On error only Error is set. On success VehAvailListDtl and Error are both
        /// assigned only when rows exist, so an empty result leaves them unassigned.
        /// </summary>
        public VehAvailOutput GetVehAvailableList(trafficPlacementandDashboardRequestVM.VehAvailInput inputParameter)
        {
            try
            {
                ErrorModelcs errlst = new ErrorModelcs();
                VehAvailOutput rsdl = new VehAvailOutput();
                List<VehAvailList> vehAvailListDt = new List<VehAvailList>();
                var repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LoginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BRNROLE", inputParameter.BrnRole, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var DataRst = DbConnection.QueryMultiple("CP_SAVE_ORDERVSAVILOWN.getVehAvailability", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    errlst.Status_Message = MessageData;
                    rsdl.Error = errlst;
                }
                else
                {
                    vehAvailListDt = DataRst.Read<VehAvailList>().ToList();
                    if(vehAvailListDt.Count > 0)
                    {
                        rsdl.VehAvailListDtl = vehAvailListDt;
                        rsdl.Error = errlst;
                    }
                }
                return rsdl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a supplier's response to an order offered for bidding through saveOrderForBid. It
        /// sends the order id, supplier PAN, name, mobile and contact, body and vehicle type,
        /// vehicle number, remarks, response status, LHC number and a flag. Only p_error comes
        /// back, and a null Status_Message means the procedure reported no problem.
        /// </summary>
        public ErrorModelcs saveBidOrderData(trafficPlacementandDashboardRequestVM.SaveBidOrderData inputParameter)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":ORDERID", inputParameter.ORDERID, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_PANNO", inputParameter.SuppPan, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPNAME", inputParameter.SuppName, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_MOBILE", inputParameter.SuppMobile, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_CONTACT", inputParameter.SuppContact, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BODY_TYPE", inputParameter.BodyTyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":VEHICLE_TYPE", inputParameter.VehicleTyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":VEHICLENO", inputParameter.Vehicleno, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":EVDARIA_REMARKS", inputParameter.Remarks, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":RESP_STATUS", inputParameter.Resp_Status, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LHCNO", inputParameter.LhcNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":FLAG", inputParameter.Flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var Querydtst = DbConnection.QueryMultiple(sql: "CP_SAVE_ORDERVSAVILOWN.saveOrderForBid", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else
                {
                    rszt.Status_Message = null;

                }
                return rszt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves several order and vehicle entries in one call to save_data. It sends login branch
        /// and employee as scalars, and request ids, vehicle numbers, arrival dates, arrival times,
        /// rates and remarks as six associative arrays. Each array is bound on its own and lengths
        /// are not compared here, so keeping entries aligned by index rests with the caller and the
        /// procedure. A null Status_Message means no error text was returned.
        /// </summary>
        public ErrorModelcs SaveDataORDERVSAVILOWN(string DivisionCode, string login_brn, string empcode, string[] REQID, string[] VEHNO, string[] ARRDT, string[] ARRTIME, double[] RATE, string[] REMARKS)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                repm.Add(":LOGIN_BRN", login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":EMP_CODE", empcode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":D_REQUESTID", REQID, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                repm.Add(":D_VEHNO", VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // Arrival date and time travel as separate string arrays, passed as given with no
                // combining or validation in this method.
                repm.Add(":D_ARRDT", ARRDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                repm.Add(":D_ARRTIME", ARRTIME, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // RATE arrives as double[] but is bound with OracleMappingType.Decimal, so the
                // collection is typed as an Oracle number rather than a binary floating-point
                // type.
                repm.Add(":D_RATE", RATE, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                repm.Add(":D_REMARKS", REMARKS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var Querydtst = DbConnection.QueryMultiple(sql: "CP_SAVE_ORDERVSAVILOWN.save_data", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else
                {
                    rszt.Status_Message = null;
                }
                return rszt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Records a vehicle offered by a supplier against an order through saveVehAvailability.
        /// The fields match saveBidOrderData's supplier and vehicle fields, plus an email address
        /// and a minimum and maximum rate, and without remarks, response status, LHC number or
        /// flag. Only p_error is returned, and a null Status_Message signals that the procedure
        /// reported nothing.
        /// </summary>
        public ErrorModelcs saveVehAvailability(trafficPlacementandDashboardRequestVM.SaveVehAvailData inputParameter)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.EmpCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":ORDERID", inputParameter.ORDERID, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_PANNO", inputParameter.SuppPan, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPPNAME", inputParameter.SuppName, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_MOBILE", inputParameter.SuppMobile, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_EMAIL", inputParameter.SuppEmail, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_CONTACT", inputParameter.SuppContact, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":BODY_TYPE", inputParameter.BodyTyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":VEHICLE_TYPE", inputParameter.VehicleTyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":VEHICLENO", inputParameter.Vehicleno, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Both rates are sent as Varchar2 text, and nothing here checks that the minimum
                // does not exceed the maximum.
                repm.Add(":SUPP_RATE_MIN", inputParameter.MinRate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":SUPP_RATE_MAX", inputParameter.MaxRate, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var Querydtst = DbConnection.QueryMultiple(sql: "CP_SAVE_ORDERVSAVILOWN.saveVehAvailability", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else
                {
                    rszt.Status_Message = null;
                }
                return rszt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Links a WhatsApp pickup order to a ticket through saveWhatsappPickUp. It sends login
        /// employee and branch, the order id, ticket number, ticket branch and a remark, which is
        /// bound under the name REMARKS1. Only p_error is returned, and a null Status_Message means
        /// the save went through without reported errors.
        /// </summary>
        public ErrorModelcs saveWhatsappPickup(trafficPlacementandDashboardRequestVM.SavePickUpData inputParameter)
        {
            try
            {
                ErrorModelcs rszt = new ErrorModelcs();
                OracleDynamicParameters repm = new OracleDynamicParameters();
                repm.Add(":LOGINEMP", inputParameter.empCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":LOGINBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":ORDERID", inputParameter.orderID, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TICKETNO", inputParameter.ticketNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":TICKETBRN", inputParameter.ticketBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":REMARKS1", inputParameter.remark, OracleMappingType.Varchar2, ParameterDirection.Input);
                repm.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var Querydtst = DbConnection.QueryMultiple(sql: "CP_SAVE_ORDERVSAVILOWN.saveWhatsappPickUp", param: repm, commandType: CommandType.StoredProcedure);
                var MessageData = repm.Get<string>("@p_error");
                if (MessageData != null)
                {
                    rszt.Status_Message = MessageData;
                }
                else
                {
                    rszt.Status_Message = null;
                }
                return rszt;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
