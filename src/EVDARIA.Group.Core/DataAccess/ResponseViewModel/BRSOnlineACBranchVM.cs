/*
 * Response shape for BRNCD/BRNNM pairs. It has the same fields as BranchCommonVM but is a separate
 * type, and an unassigned list is null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineACBranchVM
    {
        public class BRSOnlineACBranch
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class BRSOnlineACBranchList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineACBranch> bRSOnlineACBranches { get; set; }
        }
    }
}
