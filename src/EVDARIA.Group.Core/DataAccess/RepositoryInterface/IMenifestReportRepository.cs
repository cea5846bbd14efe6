/*
 * Declares manifest report reads for branches, manifests, pick-up branches and MRN printing, each
 * returning a list type.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.MenifestReportGetBranchRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportGetBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportGetMeniFestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportPrintMrnVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IMenifestReportRepository
    {
        MenifestReportGetBranchList MenifestReportGetBranchList(MenifestReport inputParameter);
        MenifestReportGetMeniFestList MenifestReportGetMeniFestList(MenifestReportGetMeniFestRequestVM inputParameter);
        /// <summary>
        /// Returns the same MenifestReportGetBranchList type as MenifestReportGetBranchList, but
        /// takes MenifestReportGetBranchrequestdata instead of MenifestReport. A change to that
        /// list type affects both.
        /// </summary>
        MenifestReportGetBranchList MenifestReportGetPickUpBranchList(MenifestReportGetBranchrequestdata inputParameter);
        MenifestReportPrintMrnList MenifestReportPrintMrnList(MenifestReportPrintMrnRequestVM inputParameter);
    }
}
