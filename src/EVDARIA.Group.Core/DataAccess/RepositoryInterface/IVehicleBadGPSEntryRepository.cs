/*
 * Declares the data-access contract for bad GPS entries. Five lookup methods each take their own
 * request model and return a list wrapper, and a grid method returns
 * VehicleBadGPSEntryGridViewList. The one save method returns ErrorModelcs. The static using lets
 * the nested response types of VehicleBadGPSEntryVM be named without their outer class.
 */
using EVDARIA.Group.Common.RequestModel.VehicleBadGPSEntryRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleBadGPSEntryVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IVehicleBadGPSEntryRepository
    {
        VehicleBadGPSEntryBrnDtlList getVehicleBadGPSEntryBrnDtlData(VehicleBadGPSEntryReqBrnDtl inputParameter);
        VehicleBadGPSEntryVehTypeList getVehicleBadGPSEntryVehTypeData(VehicleBadGPSEntryReqVehType inputParameter);
        VehicleBadGPSEntryShowList getVehicleBadGPSEntryShowData(VehicleBadGPSEntryReqShow inputParameter);
        VehicleBadGPSEntryStateList getVehicleBadGPSEntryStateData(VehicleBadGPSEntryReqState inputParameter);
        VehicleBadGPSEntryDistrictList getVehicleBadGPSEntryDistrictData(VehicleBadGPSEntryReqDistrict inputParameter);
        /// <summary>
        /// This is the only write in the interface, and the only member that returns ErrorModelcs
        /// instead of a list wrapper.
        /// </summary>
        ErrorModelcs VehicleBadGPSEntrySaveData(VehicleBadGPSEntryReqSave inputParameter);
        VehicleBadGPSEntryGridViewList VehicleBadGPSEntryGridViewData(VehicleBadGPSEntryReqGridView inputParameter);
    }
}
