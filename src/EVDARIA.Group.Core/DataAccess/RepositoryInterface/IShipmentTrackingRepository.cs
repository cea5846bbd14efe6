/*
 * Single-method contract that turns a ShipmentTrackingStatusRequestVM into a ShipmentTrackingList.
 */
using EVDARIA.Group.Common.RequestModel.ShipmentTrackingRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ShipmentTrackingVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IShipmentTrackingRepository
    {
        ShipmentTrackingList ShipmentTrackingList(ShipmentTrackingStatusRequestVM inputParameter);
    }
}
