/*
 * Nests every row class and result wrapper inside an outer class that has no members of its own.
 * Row classes hold only string properties, TRIPS, CNT, WEIGHT and SUPPRATE included, so any
 * arithmetic, sorting or date handling needs parsing first. Each wrapper pairs an ErrorModelcs
 * Error with one or more lists of those rows, and none sets a default, so an Error or list left
 * unset is null. Several row classes repeat one set of fields under different type names, and such
 * types cannot stand in for each other.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class trafficPlacementandDashboardVM
    {
        /// <summary>
        /// REQID, VEHNO and SUPPNAME; MarketVehData is the same three plus SUPPRATE, but neither
        /// derives from the other.
        /// </summary>
        public class OwnVehData
        {
            public string REQID { get; set; }
            public string VEHNO { get; set; }
            public string SUPPNAME { get; set; }
        }
        /// <summary>
        /// SUPPRATE is text; comparing values as strings puts 100 before 95, so parse before
        /// ordering.
        /// </summary>
        public class MarketVehData
        {
            public string REQID { get; set; }
            public string VEHNO { get; set; }
            public string SUPPNAME { get; set; }
            public string SUPPRATE { get; set; }
        }
        /// <summary>
        /// The two lists share REQID, VEHNO and SUPPNAME as their common fields, so any matching
        /// across them goes by those.
        /// </summary>
        public class BidDataVMList
        {
            public ErrorModelcs Error { get; set; }
            public List<OwnVehData> OwnVehDtl { get; set; }
            public List<MarketVehData> MarketVehDtl { get; set; }
        }
        /// <summary>
        /// Field for field the same as OrderDetailList, yet a different type.
        /// </summary>
        public class BidOrderList
        {
            public string ORDERID { get; set; }
            public string FROMBRN { get; set; }
            public string TOBRN { get; set; }
        }
        /// <summary>
        /// Its list is named OrderDetailListDtl, as in OrderDetailOutput, but holds BidOrderList
        /// rows, so the two wrappers are not interchangeable even though their property names
        /// match.
        /// </summary>
        public class BidOrderOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<BidOrderList> OrderDetailListDtl { get; set; }
        }
        /// <summary>
        /// Same PANNO, SUPPNAME and TRIPS fields as CentralizedTrafficDashboardPTop50Data and
        /// PTop5BData.
        /// </summary>
        public class CentralizedTrafficDashboardTopOwnerBrokerData
        {
            public string PANNO { get; set; }
            public string SUPPNAME { get; set; }
            public string TRIPS { get; set; }
        }
        public class CentralizedTrafficDashboardTopOwnerBDtlList
        {
            public ErrorModelcs Error { get; set; }
            public List<CentralizedTrafficDashboardTopOwnerBrokerData> centralizedTrafficDashboardTopOwnerBrokerData { get; set; }
        }
        /// <summary>
        /// REGN and CNTR with one value column, ORDERS here; PBidData and PBidExcepData have the
        /// same pair with BIDS and BIDEXCEP instead.
        /// </summary>
        public class CentralizedTrafficDashboardPOrderData
        {
            public string REGN { get; set; }
            public string CNTR { get; set; }
            public string ORDERS { get; set; }
        }
        public class CentralizedTrafficDashboardPBidData
        {
            public string REGN { get; set; }
            public string CNTR { get; set; }
            public string BIDS { get; set; }
        }
        public class CentralizedTrafficDashboardPBidExcepData
        {
            public string REGN { get; set; }
            public string CNTR { get; set; }
            public string BIDEXCEP { get; set; }
        }
        /// <summary>
        /// Identical fields to PTop5BData; which list of CentralizedTrafficDashboardShowList holds
        /// a row is the only place the two differ.
        /// </summary>
        public class CentralizedTrafficDashboardPTop50Data
        {
            public string PANNO { get; set; }
            public string SUPPNAME { get; set; }
            public string TRIPS { get; set; }
        }
        public class CentralizedTrafficDashboardPTop5BData
        {
            public string PANNO { get; set; }
            public string SUPPNAME { get; set; }
            public string TRIPS { get; set; }
        }
        /// <summary>
        /// TRIPS keyed by STYP, with no REGN or CNTR.
        /// </summary>
        public class CentralizedTrafficDashboardPOwnerBrokerData
        {
            public string STYP { get; set; }
            public string TRIPS { get; set; }
        }
        /// <summary>
        /// A type name and CNT pair; PBidCountData and PVehCountData repeat it as BTYPE and VTYPE.
        /// </summary>
        public class CentralizedTrafficDashboardPOrderCountData
        {
            public string OTYPE { get; set; }
            public string CNT { get; set; }
        }
        public class CentralizedTrafficDashboardPBidCountData
        {
            public string BTYPE { get; set; }
            public string CNT { get; set; }
        }
        public class CentralizedTrafficDashboardPVehCountData
        {
            public string VTYPE { get; set; }
            public string CNT { get; set; }
        }
        /// <summary>
        /// Nine lists under one Error, one per row class from POrderData to PVehCountData; each is
        /// set or left null on its own, so check each before use.
        /// </summary>
        public class CentralizedTrafficDashboardShowList
        {
            public ErrorModelcs Error { get; set; }
            public List<CentralizedTrafficDashboardPOrderData> centralizedTrafficDashboardPOrderData { get; set; }
            public List<CentralizedTrafficDashboardPBidData> centralizedTrafficDashboardPBidData { get; set; }
            public List<CentralizedTrafficDashboardPBidExcepData> centralizedTrafficDashboardPBidExcepData { get; set; }
            public List<CentralizedTrafficDashboardPTop50Data> centralizedTrafficDashboardPTop50Data { get; set; }
            public List<CentralizedTrafficDashboardPTop5BData> centralizedTrafficDashboardPTop5BData { get; set; }
            public List<CentralizedTrafficDashboardPOwnerBrokerData> centralizedTrafficDashboardPOwnerBrokerData { get; set; }
            public List<CentralizedTrafficDashboardPOrderCountData> centralizedTrafficDashboardPOrderCountData { get; set; }
            public List<CentralizedTrafficDashboardPBidCountData> centralizedTrafficDashboardPBidCountData { get; set; }
            public List<CentralizedTrafficDashboardPVehCountData> centralizedTrafficDashboardPVehCountData { get; set; }
        }
        /// <summary>
        /// REQID, SUPPNAME and SUPPRATE: the fields of MarketVehData without VEHNO.
        /// </summary>
        public class CentralizedTrafficDashboardShowDailogData
        {
            public string REQID { get; set; }
            public string SUPPNAME { get; set; }
            public string SUPPRATE { get; set; }
        }
        public class CentralizedTrafficDashboardShowDailogList
        {
            public ErrorModelcs Error { get; set; }
            public List<CentralizedTrafficDashboardShowDailogData> centralizedTrafficDashboardShowDailogData { get; set; }
        }
        /// <summary>
        /// One shape for every kind, unlike the separate POrder, PBid and PBidExcep rows: DATA_TYPE
        /// names the kind and CNT holds its value as text, so a single list can mix kinds and a
        /// reader has to split it by DATA_TYPE.
        /// </summary>
        public class CentralizedTrafficDashboardPData
        {
            public string REGN { get; set; }
            public string CNTR { get; set; }
            public string DATA_TYPE { get; set; }
            public string CNT { get; set; }
        }
        public class CentralizedTrafficDashboardShowSummaryList
        {
            public ErrorModelcs Error { get; set; }
            public List<CentralizedTrafficDashboardPData> centralizedTrafficDashboardPData { get; set; }
        }
        /// <summary>
        /// FZONE and TZONE with ORDERS; SMGetData2 has the same pair with VEHNO.
        /// </summary>
        public class SMGetData1
        {
            public string FZONE { get; set; }
            public string TZONE { get; set; }
            public string ORDERS { get; set; }
        }
        public class SMGetData2
        {
            public string FZONE { get; set; }
            public string TZONE { get; set; }
            public string VEHNO { get; set; }
        }
        /// <summary>
        /// Keeps the two zone lists apart; FZONE and TZONE are the only fields they share.
        /// </summary>
        public class SMGetDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SMGetData1> sMGetData1s { get; set; }
            public List<SMGetData2> sMGetData2s { get; set; }
        }
        /// <summary>
        /// ARRDT is text, so sorting by it follows character order, which matches time order only
        /// for formats that start with the year.
        /// </summary>
        public class IncomingVehList
        {
            public string VEHNO { get; set; }
            public string FROMBRN { get; set; }
            public string ARRDT { get; set; }
        }
        public class IncomingVehOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<IncomingVehList> IncomingVehDtl { get; set; }
        }
        /// <summary>
        /// PICKUPDATE is text as well; nothing here checks its format.
        /// </summary>
        public class smOrder
        {
            public string REQID { get; set; }
            public string FROMBRN { get; set; }
            public string TOBRN { get; set; }
            public string PICKUPDATE { get; set; }
        }
        public class SMOrderList
        {
            public ErrorModelcs Error { get; set; }
            public List<smOrder> smOrders { get; set; }
        }
        public class OrderDetailList
        {
            public string ORDERID { get; set; }
            public string FROMBRN { get; set; }
            public string TOBRN { get; set; }
        }
        public class OrderDetailOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<OrderDetailList> OrderDetailListDtl { get; set; }
        }
        /// <summary>
        /// ORDERID with TICKETNO and TICKETBRN as three strings.
        /// </summary>
        public class PickUpReqList
        {
            public string ORDERID { get; set; }
            public string TICKETNO { get; set; }
            public string TICKETBRN { get; set; }
        }
        public class PickUpReqOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<PickUpReqList> PickUpReqListDtl { get; set; }
        }
        /// <summary>
        /// WEIGHT is text, so any total per BRNCD needs parsing first.
        /// </summary>
        public class StockDataList
        {
            public string BRNCD { get; set; }
            public string CNSNO { get; set; }
            public string WEIGHT { get; set; }
        }
        public class StockDataBrnList
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        /// <summary>
        /// Holds StockDataDtl and StockDataBrnDtl side by side; BRNCD is their one shared field, so
        /// the BRNNM for a stock row is found by matching BRNCD.
        /// </summary>
        public class StockDataOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<StockDataList> StockDataDtl { get; set; }
            public List<StockDataBrnList> StockDataBrnDtl { get; set; }
        }
        /// <summary>
        /// Names its key SUPP_PANNO where the dashboard rows use PANNO.
        /// </summary>
        public class SupplierList
        {
            public string SUPP_PANNO { get; set; }
            public string SUPPNAME { get; set; }
            public string SUPP_MOBILE { get; set; }
        }
        public class BidSupplierOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<SupplierList> SupplierListDtl { get; set; }
        }
        /// <summary>
        /// REQID, VEHNO and ARRDT, the same three as IncomingVehList but with REQID in place of
        /// FROMBRN.
        /// </summary>
        public class SMOrderTrackOrader
        {
            public string REQID { get; set; }
            public string VEHNO { get; set; }
            public string ARRDT { get; set; }
        }
        public class SMOrderTrackOraderList
        {
            public ErrorModelcs Error { get; set; }
            public List<SMOrderTrackOrader> sMOrderTrackOraders { get; set; }
        }
        public class VehAvailList
        {
            public string VEHNO { get; set; }
            public string VEHICLE_TYPE { get; set; }
            public string SUPPNAME { get; set; }
        }
        public class VehAvailOutput
        {
            public ErrorModelcs Error { get; set; }
            public List<VehAvailList> VehAvailListDtl { get; set; }
        }
    }
}
