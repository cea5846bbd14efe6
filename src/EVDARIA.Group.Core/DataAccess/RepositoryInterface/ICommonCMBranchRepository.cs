/*
 * Declares Region, Controlling, Accntr and Branch lookups in two families. GetRegion, GetBranch
 * and GetBranchList return DataTables and GetControlling returns a typed list, while every
 * CM-prefixed call returns CMBranchList. The static using directives let these nested response
 * types appear unqualified.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.CommonCMBranchCntrVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.CommonVM.CommonResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ICommonCMBranchRepository
    {
        DataTable GetRegion(CommonCMBranchRegionRequestVM inputParameter);

        CommonCMBranchCntrList GetControlling(CommonCMBranchControllingRequestVM inputParameter);

        DataTable GetBranch(CommonCMBranchBrnRequestVM inputParameter);

        CMBranchList CMGetRegion(CommonCMBranchRegionRequest1VM dataRequestModel);

        /// <summary>
        /// Shares its request type with GetControlling but returns CMBranchList instead of
        /// CommonCMBranchCntrList.
        /// </summary>
        CMBranchList CMGetControlling(CommonCMBranchControllingRequestVM dataRequestModel);

        CMBranchList CMGetAccntr(CommonCMBranchAccntrRequest1VM dataRequestModel);

        CMBranchList CMGetBranch(CommonCMBranchBrnRequest1VM dataRequestModel);

        DataTable GetBranchList(CommonCMBranchGetBranchListRequestVM dataRequestModel);
    }
}
