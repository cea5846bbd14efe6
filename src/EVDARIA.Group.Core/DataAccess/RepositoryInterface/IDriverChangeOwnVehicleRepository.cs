/*
 * Declares own-vehicle driver-change data access. The Acntr, fleet branch and fleet number lookups
 * return typed lists, and DriverChangeOwnVehicleSaveData writes and returns only an ErrorModelcs.
 * Each call has a request type named after it.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleAcntrDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleFltBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleFltNoVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IDriverChangeOwnVehicleRepository
    {
        DriverChangeOwnVehicleAcntrDataList DriverChangeOwnVehicleAcntrData(DriverChangeOwnVehicleAcntrDataRequestVM inputParameter);
        DriverChangeOwnVehicleFltBranchList DriverChangeOwnVehicleFltBranchList(DriverChangeOwnVehicleFltBranchRequestVM inputParameter);
        DriverChangeOwnVehicleFltNoList DriverChangeOwnVehicleFltNoList(DriverChangeOwnVehicleFltNoRequestVM inputParameter);
        ErrorModelcs DriverChangeOwnVehicleSaveData(DriverChangeOwnVehicleSaveRequestVM inputParameter);
    }
}
