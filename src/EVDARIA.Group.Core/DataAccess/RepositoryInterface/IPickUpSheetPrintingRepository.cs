/*
 * Read contract for the pickup sheet printing screen. Each of its five methods pairs one request
 * model with a list type imported from that method's own response-view-model namespace. None of
 * them returns ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingCustomerDetailsVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingGetBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPickDetailsVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPrintMrnVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPrintPickupVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IPickUpSheetPrintingRepository
    {
        PickUpSheetPrintingCustomerDetailsList PickUpSheetPrintingCustomerDetailsList(PickUpSheetPrintingCustomerDetailsRequestVM inputParameter);
        PickUpSheetPrintingGetBranchList PickUpSheetPrintingGetBranchList(PickUpSheetPrintingGetBranchRequestVM inputParameter);
        PickUpSheetPrintingPickDetailsList PickUpSheetPrintingPickDetailsList(PickUpSheetPrintingPickDetailsRequestVM inputParameter);
        /// <summary>
        /// The Mrn and Pickup print lists are separate calls with separate request types, so each
        /// print source can be fetched on its own.
        /// </summary>
        PickUpSheetPrintingPrintMrnList PickUpSheetPrintingPrintMrnList(PickUpSheetPrintingPrintMrnRequestVM inputParameter);
        PickUpSheetPrintingPrintPickupList PickUpSheetPrintingPrintPickupList(PickUpSheetPrintingPrintPickupRequestVM inputParameter);
    }
}
