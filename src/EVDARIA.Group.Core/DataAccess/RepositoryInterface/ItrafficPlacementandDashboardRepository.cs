/*
 * Contract for traffic placement and the centralized traffic dashboard. It covers orders, bids,
 * suppliers, vehicle availability, stock, pickups and order tracking. Most members take a type
 * nested in trafficPlacementandDashboardRequestVM and return either a response type reached
 * through the static using of trafficPlacementandDashboardVM or, for writes, ErrorModelcs. Two
 * members take raw arrays in place of a request model.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.trafficPlacementandDashboardVM;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ItrafficPlacementandDashboardRepository
    {
        ErrorModelcs AcceptRejOrder(trafficPlacementandDashboardRequestVM.AcceptRejOrderReqVM inputParameter);

        ErrorModelcs CancelPostOrder(trafficPlacementandDashboardRequestVM.CancelOrderRequestVM inputParameter);

        /// <summary>
        /// Takes raw parameters: one DivisionCode plus REQID and VEHNO string arrays. The signature
        /// does not require the two arrays to have the same length.
        /// </summary>
        ErrorModelcs CheckORDERVSAVILOWN(string DivisionCode, string[] REQID, string[] VEHNO);

        BidDataVMList GetBidData(trafficPlacementandDashboardRequestVM.BidDataRequestVM inputParameter);

        BidOrderOutput GetBidOrders(trafficPlacementandDashboardRequestVM.BidOrderInput inputParameter);

        /// <summary>
        /// The four dashboard members name their argument inparameter, and each pairs one request
        /// type with one response type.
        /// </summary>
        CentralizedTrafficDashboardTopOwnerBDtlList GetCentralizedTrafficDashboardOwnerBrokerData(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardTopOwnerBrokerDtlData inparameter);

        CentralizedTrafficDashboardShowList GetCentralizedTrafficDashboardShow(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardShowData inparameter);

        CentralizedTrafficDashboardShowDailogList GetCentralizedTrafficDashboardShowDailogData(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardDailogData inparameter);

        CentralizedTrafficDashboardShowSummaryList GetCentralizedTrafficDashboardShowSummary(trafficPlacementandDashboardRequestVM.CentralizedTrafficDashboardShowSummaryData inparameter);

        SMGetDataList Getdata(trafficPlacementandDashboardRequestVM.SMGetDataRequestVM inputParameter);

        IncomingVehOutput GetIncomingVehData(trafficPlacementandDashboardRequestVM.IncomingVehInput inputParameter);

        SMOrderList GetOrder(trafficPlacementandDashboardRequestVM.SMOrderRequestModel inputParameter);

        OrderDetailOutput GetOrderDetail(trafficPlacementandDashboardRequestVM.OrderDetailInput inputParameter);

        /// <summary>
        /// GetPickUpData reads with WhatsappPickupInput, and saveWhatsappPickup below writes with a
        /// separate SavePickUpData type.
        /// </summary>
        PickUpReqOutput GetPickUpData(trafficPlacementandDashboardRequestVM.WhatsappPickupInput inputParameter);

        StockDataOutput GetStockData(trafficPlacementandDashboardRequestVM.StockDataInput inputParameter);

        BidSupplierOutput GetSupplierList(trafficPlacementandDashboardRequestVM.BidSupplierInput inputParameter);

        SMOrderTrackOraderList GetTrackOrder(trafficPlacementandDashboardRequestVM.SMOrderTrackOraderRequestVM inputParameter);

        VehAvailOutput GetVehAvailableList(trafficPlacementandDashboardRequestVM.VehAvailInput inputParameter);

        ErrorModelcs saveBidOrderData(trafficPlacementandDashboardRequestVM.SaveBidOrderData inputParameter);

        /// <summary>
        /// Uses the same raw style as CheckORDERVSAVILOWN: DivisionCode, login_brn and empcode
        /// strings, followed by six arrays (five string arrays and the double array RATE). Nothing
        /// in the signature ties the array lengths together, so any pairing of entries by index is
        /// left to callers and the implementation.
        /// </summary>
        ErrorModelcs SaveDataORDERVSAVILOWN(string DivisionCode, string login_brn, string empcode, string[] REQID, string[] VEHNO, string[] ARRDT, string[] ARRTIME, double[] RATE, string[] REMARKS);

        ErrorModelcs saveVehAvailability(trafficPlacementandDashboardRequestVM.SaveVehAvailData inputParameter);

        ErrorModelcs saveWhatsappPickup(trafficPlacementandDashboardRequestVM.SavePickUpData inputParameter);
    }
}
