/*
 * Declares a BRNCD/BRNNM row and a wrapper returning a list of them with an ErrorModelcs, both
 * directly in the namespace. The list has no initializer and starts null.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportGetBranchVM
{
    public class MenifestReportGetBranch
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class MenifestReportGetBranchList
    {
        public ErrorModelcs Error { get; set; }
        public List<MenifestReportGetBranch> menifestReportGetBranches { get; set; }
    }
}
