/*
 * Contract for the pickup supp event screen. Three reads return list types nested in
 * PickupSuppEventDataVM, and one write takes a whole PickupSuppEventSaveList.
 */
using EVDARIA.Group.Common.RequestModel.PickupSuppEventRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IPickupSuppEventRepository
    {
        PickupSuppEventDataVM.PickupSuppEventsDataList GetPickupSuppEventData(PickupSuppEventRequestVM.PickupSuppEventData pickupSuppEventData);
        PickupSuppEventDataVM.PickupSuppEventGetDataList GetPickupSuppEventGetData(PickupSuppEventRequestVM.PickupSuppEventGetData pickupSuppEventGetData);
        PickupSuppEventDataVM.PickupSuppEventLoadDataList GetPickupSuppEventLoadData(PickupSuppEventRequestVM.PickupSuppEventLoad pickupSuppEventLoad);
        /// <summary>
        /// This is the write path: it takes a save list and returns an ErrorModelcs status, unlike
        /// the three list-returning reads above.
        /// </summary>
        ErrorModelcs GetPickupSuppEventSave(PickupSuppEventRequestVM.PickupSuppEventSaveList pickupSuppEventSaveList);
    }
}
