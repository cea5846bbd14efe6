/*
 * Contract for the SRS inventory approval flow. It has four reads (grid, RefNo list, branches,
 * RefId) and three writes (reject, approve, submit), and each write returns an ErrorModelcs
 * status.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SRSInventoryAppDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISRSInventoryAppRepository
    {
        SRSInvAppGridBindDataList GetSRSInvAppGridData(SRSInventoryAppRequestVM.SRSInvAppGridBind sRSInvAppGridBind);

        SRSInvAppRefNoDataList GetSRSInvAppRefNoList(SRSInventoryAppRequestVM.SRSInvAppRefNo sRSInvAppRefNo);

        /// <summary>
        /// Every request type here is nested in SRSInventoryAppRequestVM, while the results come
        /// from SRSInventoryAppDataVM through the static using above.
        /// </summary>
        ErrorModelcs SaveSRSInvAppRejact(SRSInventoryAppRequestVM.SRSInvAppRejact sRSInvAppRejact);

        ErrorModelcs SaveSRSInvApprove(SRSInventoryAppRequestVM.SRSInvApprv sRSInvApprv);

        ErrorModelcs SaveSRSInvAppSubmit(SRSInventoryAppRequestVM.SRSInvSubmit sRSInvSubmit);

        SRSInvBranchesDataList GetSRSInvBranches(SRSInventoryAppRequestVM.SRSInvBranches sRSInvBranches);

        SRSInvRefIdDataList GetSRSInvRefId(SRSInventoryAppRequestVM.SRSInvRefId sRSInvRefId);
    }
}
