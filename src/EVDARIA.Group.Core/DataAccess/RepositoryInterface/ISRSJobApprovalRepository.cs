/*
 * Contract for the SRS job approval screen. It has thirteen lookups and one save. Each lookup
 * takes its own request type and returns a dedicated list type from SRSJobAppDataVM, and the save
 * returns ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SRSJobApprovalDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISRSJobApprovalRepository
    {
        SRSJobAppCostDataList GetSRSJobAppCost(SRSJobAppCost sRSJobAppCost);

        SRSJobAppDocDataList GetSRSJobAppDoc(SRSJobAppDoc sRSJobAppDoc);

        SRSJobAppFleetBranchDataList GetSRSJobAppFleetBranch(SRSJobAppFleetBranch sRSJobAppFleetBranch);

        SRSJobAppFleetDetailDataList GetSRSJobAppFleetDetails(SRSJobAppFleetDetail sRSJobAppFleetDetail);

        SRSJobAppItemDetailDataList GetSRSJobAppItemDetail(SRSJobAppItemDetails sRSJobAppItemDetails);

        SRSJobAppJobDetailDataList GetSRSJobAppJobDetails(SRSJobAppJobDetail sRSJobAppJobDetail);

        SRSJobAppJobHistoryDataList GetSRSJobAppJobHistory(SRSJobAppJobHistory sRSJobAppJobHistory);

        SRSJobAppUpperLimitDataList GetSRSJobAppUpperLimit(SRSJobAppUpperLimit sRSJobAppUpperLimit);

        /// <summary>
        /// This is the only write in this contract: both the approve and the reject outcome go
        /// through the single SRSJobAppRejSave request type.
        /// </summary>
        ErrorModelcs SaveSRSJobApproveReject(SRSJobAppRejSave sRSJobAppRejSave);

        SRSJobAppREGNDataList GetSRSJobAppRegions(SRSJobAppRegion sRSJobAppRegion);

        SRSJobAppCNTRLDataList GetSRSJobAppControllings(SRSJobAppControlling sRSJobAppControlling);

        SRSJobAppItemDescDataList GetSRSJobAppItemDesc(SRSJobAppItemDesc sRSJobAppItemDesc);

        SRSJobAppRateDataList GetSRSJobAppRate(SRSJobAppRate sRSJobAppRate);

        /// <summary>
        /// Image URLs come back as a list type, so zero, one or several rows may be returned for
        /// one request.
        /// </summary>
        SRSJobAppImgUrlDataList GetSRSJobAppImgUrl(SRSJobAppImgUrl sRSJobAppImgUrl);
    }
}
