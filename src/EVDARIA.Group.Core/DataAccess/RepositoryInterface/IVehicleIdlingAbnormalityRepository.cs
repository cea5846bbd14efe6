/*
 * Contract for reading and saving vehicle idling abnormality data outside the approval interface.
 * It reuses that interface's region, branch and data request and response types, but saves through
 * its own VehicleIdlingAbnormalitySaveDataRequestVM.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityRegionDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IVehicleIdlingAbnormalityRepository
    {
        /// <summary>
        /// Takes the same branch request model as VehicleIdlingAbnormalityBranchDataList below, but
        /// returns a different type, VehicleIdlingAbnormalityBranchBindList.
        /// </summary>
        VehicleIdlingAbnormalityBranchBindList VehicleIdlingAbnormalityBindList(VehicleIdlingAbnormalityBranchDataRequestVM inputParameter);
        VehicleIdlingAbnormalityBranchDataList VehicleIdlingAbnormalityBranchDataList(VehicleIdlingAbnormalityBranchDataRequestVM inputParameter);
        VehicleIdlingAbnormalityDataList VehicleIdlingAbnormalityDataList(VehicleIdlingAbnormalityRequestDataVM inputParameter);
        VehicleIdlingAbnormalityRegionDataList VehicleIdlingAbnormalityRegionDataList(VehicleIdlingAbnormalityRegionDataRequestVM inputParameter);
        ErrorModelcs VehicleIdlingAbnormalitySaveData(VehicleIdlingAbnormalitySaveDataRequestVM inputParameter);
    }
}
