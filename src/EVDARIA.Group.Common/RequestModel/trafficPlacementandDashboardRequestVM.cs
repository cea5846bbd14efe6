/*
 * Groups the request bodies for traffic placement and the traffic dashboard as nested classes
 * under one container, so callers name them as trafficPlacementandDashboardRequestVM.X. The types
 * cover order actions (accept/reject, cancel, bid data), dashboard filters by region, controlling
 * code and date range, inputs keyed by employee and branch, and save payloads for bid orders,
 * vehicle availability and pickups. Every field is a string except the dialog's REQID, so dates,
 * rates and pincodes reach the repositories as unchecked text.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    /// <summary>
    /// Has no members of its own; it only encloses the classes below.
    /// </summary>
    public class trafficPlacementandDashboardRequestVM
    {
        /// <summary>
        /// Shares ReqID and BidType with the cancel and bid-data requests, so an order is addressed
        /// the same way in all three. SUPP_RATE is text, not a number.
        /// </summary>
        public class AcceptRejOrderReqVM
        {
            public string ReqType { get; set; }
            public string BidType { get; set; }
            public string ReqID { get; set; }
            public string SUPP_NAME { get; set; }
            public string SUPP_PAN { get; set; }
            public string SUPP_MOBILE { get; set; }
            public string SUPP_REMARK { get; set; }
            public string SUPP_RATE { get; set; }
            public string EmpCode { get; set; }
        }
        /// <summary>
        /// Carries the same ReqType, ReqID and BidType as the accept/reject request, plus a
        /// free-text Reason.
        /// </summary>
        public class CancelOrderRequestVM
        {
            public string ReqType { get; set; }
            public string ReqID { get; set; }
            public string Reason { get; set; }
            public string BidType { get; set; }
        }
        /// <summary>
        /// Smallest order key: only BidType and ReqID.
        /// </summary>
        public class BidDataRequestVM
        {
            public string BidType { get; set; }
            public string ReqID { get; set; }
        }
        /// <summary>
        /// Same LOGINEMP and FROMBRN pair as OrderDetailInput, without TOBRN.
        /// </summary>
        public class BidOrderInput
        {
            public string LOGINEMP { get; set; }
            public string FROMBRN { get; set; }
        }
        /// <summary>
        /// Extends the dashboard show filter with PanNo and SType. FromDate and ToDate are strings
        /// with no format enforced here.
        /// </summary>
        public class CentralizedTrafficDashboardTopOwnerBrokerDtlData
        {
            public string RegionCode { get; set; }
            public string ContrCode { get; set; }
            public string FromDate { get; set; }
            public string ToDate { get; set; }
            public string PanNo { get; set; }
            public string SType { get; set; }
        }
        /// <summary>
        /// Base dashboard filter: region, controlling code and a from/to date range.
        /// </summary>
        public class CentralizedTrafficDashboardShowData
        {
            public string RegionCode { get; set; }
            public string ContrCode { get; set; }
            public string FromDate { get; set; }
            public string ToDate { get; set; }
        }
        /// <summary>
        /// REQID is a double here, while every other request id in this file is a string. Moving an
        /// id between them needs a conversion, and a double holds whole numbers exactly only up to
        /// 2^53.
        /// </summary>
        public class CentralizedTrafficDashboardDailogData
        {
            public double REQID { get; set; }
        }
        /// <summary>
        /// The show filter plus a DataType string.
        /// </summary>
        public class CentralizedTrafficDashboardShowSummaryData
        {
            public string RegionCode { get; set; }
            public string ContrCode { get; set; }
            public string DataType { get; set; }
            public string FromDate { get; set; }
            public string ToDate { get; set; }
        }
        /// <summary>
        /// A Flag plus a from/to zone pair.
        /// </summary>
        public class SMGetDataRequestVM
        {
            public string Flag { get; set; }
            public string FromZone { get; set; }
            public string ToZone { get; set; }
        }
        /// <summary>
        /// IncomingVehInput and StockDataInput have identical fields (EmpCode, LoginBrn) but are
        /// separate types, so one can't be passed where the other is expected.
        /// </summary>
        public class IncomingVehInput
        {
            public string EmpCode { get; set; }
            public string LoginBrn { get; set; }
        }
        /// <summary>
        /// Order filter keyed by login employee, branch and branch role. PICKUPDATE is a string.
        /// </summary>
        public class SMOrderRequestModel
        {
            public string LOGINEMP { get; set; }
            public string LOGINBRN { get; set; }
            public string BRNROLE { get; set; }
            public string FILTER { get; set; }
            public string PICKUPDATE { get; set; }
        }
        public class OrderDetailInput
        {
            public string LOGINEMP { get; set; }
            public string FROMBRN { get; set; }
            public string TOBRN { get; set; }
        }
        public class WhatsappPickupInput
        {
            public string LOGINEMP { get; set; }
            public string LOGINBRN { get; set; }
        }
        public class StockDataInput
        {
            public string EmpCode { get; set; }
            public string LoginBrn { get; set; }
        }
        /// <summary>
        /// ReqID ties this to the order requests above. It also carries from/to branches, a
        /// destination pincode, body type and supplier type.
        /// </summary>
        public class BidSupplierInput
        {
            public string LoginBrn { get; set; }
            public string EmpCode { get; set; }
            public string ReqID { get; set; }
            public string FrmBrn { get; set; }
            public string ToBrn { get; set; }
            public string ToPincode { get; set; }
            public string Body_Type { get; set; }
            public string Supp_Type { get; set; }
        }
        /// <summary>
        /// Uses LOGIN_BRN and EMP_CODE with underscores, unlike LOGINBRN elsewhere, so any
        /// name-based binding must use these exact spellings.
        /// </summary>
        public class SMOrderTrackOraderRequestVM
        {
            public string LOGIN_BRN { get; set; }
            public string FRMDT { get; set; }
            public string TODT { get; set; }
            public string EMP_CODE { get; set; }
        }
        /// <summary>
        /// Adds BrnRole to the usual employee and branch pair.
        /// </summary>
        public class VehAvailInput
        {
            public string EmpCode { get; set; }
            public string LoginBrn { get; set; }
            public string BrnRole { get; set; }
        }
        /// <summary>
        /// Save payload for a bid order, linked to an order by ORDERID. Resp_Status, LhcNo and Flag
        /// appear only here, not in SaveVehAvailData.
        /// </summary>
        public class SaveBidOrderData
        {
            public string EmpCode { get; set; }
            public string LoginBranch { get; set; }
            public string ORDERID { get; set; }
            public string SuppPan { get; set; }
            public string SuppName { get; set; }
            public string SuppMobile { get; set; }
            public string SuppContact { get; set; }
            public string BodyTyp { get; set; }
            public string VehicleTyp { get; set; }
            public string Vehicleno { get; set; }
            public string Remarks { get; set; }
            public string Resp_Status { get; set; }
            public string LhcNo { get; set; }
            public string Flag { get; set; }
        }
        /// <summary>
        /// Shares the employee, branch, order, supplier and vehicle fields with SaveBidOrderData
        /// and adds SuppEmail plus a MinRate/MaxRate pair. The rates are strings, so nothing here
        /// checks that MinRate is not above MaxRate.
        /// </summary>
        public class SaveVehAvailData
        {
            public string EmpCode { get; set; }
            public string LoginBranch { get; set; }
            public string ORDERID { get; set; }
            public string SuppPan { get; set; }
            public string SuppName { get; set; }
            public string SuppMobile { get; set; }
            public string SuppEmail { get; set; }
            public string SuppContact { get; set; }
            public string BodyTyp { get; set; }
            public string VehicleTyp { get; set; }
            public string Vehicleno { get; set; }
            public string MinRate { get; set; }
            public string MaxRate { get; set; }
        }
        /// <summary>
        /// Property names are camelCase, unlike every sibling class, so code that maps fields by
        /// exact, case-sensitive name must use these spellings.
        /// </summary>
        public class SavePickUpData
        {
            public string empCode { get; set; }
            public string loginBranch { get; set; }
            public string orderID { get; set; }
            public string ticketNo { get; set; }
            public string ticketBrn { get; set; }
            public string remark { get; set; }
        }
    }
}
