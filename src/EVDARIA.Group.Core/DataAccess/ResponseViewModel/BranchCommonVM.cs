/*
 * Response shape for BRNCD/BRNNM pairs with ErrorModelcs. An unassigned branchCommons stays null
 * rather than empty.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BranchCommonVM
    {
        public class BranchCommon
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class BranchCommonList
        {
            public ErrorModelcs Error { get; set; }
            public List<BranchCommon> branchCommons { get; set; }
        }
    }
}
