/*
 * Declares the ChallanToTEV data access. ChallanToTEVAnctrDataList, ChallanToTEVBranchDataList and
 * ChallanToTEVLoadBranchDataList share both request and result types, so they are interchangeable
 * at the type level and differ only in what the implementation queries. Fleet and challan lookups
 * have their own types, the grid and show lookups share ChallanToTEVGridDataRequestVM, and
 * ChallanToTEVsaveData returns only an ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVChallanDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVFleetDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVGridDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVshowDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IChallanToTEVRepository
    {
        ChallanToTEVBranchDataList ChallanToTEVAnctrDataList(ChallanToTEVBranchDataRequestVM inputParameter);

        ChallanToTEVBranchDataList ChallanToTEVBranchDataList(ChallanToTEVBranchDataRequestVM inputParameter);

        ChallanToTEVFleetDataList ChallanToTEVFleetDataList(ChallanToTEVFleetDataRequestVM inputParameter);

        ChallanToTEVBranchDataList ChallanToTEVLoadBranchDataList(ChallanToTEVBranchDataRequestVM inputParameter);

        ChallanToTEVChallanDataList ChallanToTEVChallanDataList(ChallanToTEVChallanDataRequestVM inputParameter);

        ChallanToTEVGridDataList ChallanToTEVGridDataList(ChallanToTEVGridDataRequestVM inputParameter);

        ChallanToTEVshowDataList ChallanToTEVshowDataList(ChallanToTEVGridDataRequestVM inputParameter);

        ErrorModelcs ChallanToTEVsaveData(ChallanToTEVsaveDataRequestVM inputParameter);
    }
}
