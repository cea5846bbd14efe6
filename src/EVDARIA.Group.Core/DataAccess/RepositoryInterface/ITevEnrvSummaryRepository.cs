/*
 * Contract for the TEV ENRV summary screen. It has region, branch and Anctr lists, summary and
 * bound data lists, a reference-number fetch and a save. Each list type comes from its own
 * response-view-model namespace.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryAnctrDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryBindDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryRegionDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ITevEnrvSummaryRepository
    {
        TevEnrvSummaryAnctrDataList TevEnrvSummaryAnctrDataList(TevEnrvSummaryAnctrDataRequestVM inputParameter);
        TevEnrvSummaryBindDataList TevEnrvSummaryBindSmDataList(TevEnrvSummaryBindDataRequestVM inputParameter);
        TevEnrvSummaryBranchDataList TevEnrvSummaryBranchDataList(TevEnrvSummaryBranchDataRequestVM inputParameter);
        TevEnrvSummaryDataList TevEnrvSummaryDataList(TevEnrvSummaryDataRequestVM inputParameter);
        /// <summary>
        /// Fetching the reference number returns ErrorModelcs, like the save below, rather than one
        /// of the list types.
        /// </summary>
        ErrorModelcs TevEnrvSummaryGetRefNo(TevEnrvSummaryGetRefNoRequestVM inputParameter);
        TevEnrvSummaryRegionDataList TevEnrvSummaryRegionDataList(TevEnrvSummaryRegionDataRequestVM inputParameter);
        /// <summary>
        /// The save and the reference-number fetch are the only two members that return
        /// ErrorModelcs; the other five return list types.
        /// </summary>
        ErrorModelcs TevEnrvSummarySaveData(TevEnrvSummarySaveDataRequestVM inputParameter);
    }
}
