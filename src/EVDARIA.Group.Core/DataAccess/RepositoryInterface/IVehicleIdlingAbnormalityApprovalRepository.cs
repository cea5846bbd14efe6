/*
 * Contract for the approval side of vehicle idling abnormality data. GPS, region, branch and
 * abnormality lists are each read through a separate request model, and a save returns
 * ErrorModelcs. Each response type lives in its own namespace, which the using directives above
 * import, so the interface needs no static imports.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityApprovalData1VM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityApprovalGpsDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityRegionDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IVehicleIdlingAbnormalityApprovalRepository
    {
        VehicleIdlingAbnormalityApprovalGpsDataList VehicleIdlingAbnormalityApprovalGpsDataList(VehicleIdlingAbnormalityApprovalGpsDataRequestVM inputParameter);

        VehicleIdlingAbnormalityRegionDataList VehicleIdlingAbnormalityApprovalRegionDataList(VehicleIdlingAbnormalityRegionDataRequestVM inputParameter);

        /// <summary>
        /// Shares VehicleIdlingAbnormalityBranchDataRequestVM and the branch list type with
        /// IVehicleIdlingAbnormalityRepository, so changing either model affects both interfaces.
        /// </summary>
        VehicleIdlingAbnormalityBranchDataList VehicleIdlingAbnormalityApprovalBranchDataList(VehicleIdlingAbnormalityBranchDataRequestVM inputParameter);

        VehicleIdlingAbnormalityDataList VehicleIdlingAbnormalityApprovalDataList(VehicleIdlingAbnormalityRequestDataVM inputParameter);

        /// <summary>
        /// Returns VehicleIdlingAbnormalityDataList1, which is a different type from the
        /// VehicleIdlingAbnormalityDataList returned by the member above, and it takes its own
        /// request model.
        /// </summary>
        VehicleIdlingAbnormalityDataList1 VehicleIdlingAbnormalityDataList1(VehicleIdlingAbnormalityApprovalData1RequestVM inputParameter);

        ErrorModelcs VehicleIdlingAbnormalityApprovalSaveData(VehicleIdlingAbnormalityApprovalSaveDataVM inputParameter);
    }
}
