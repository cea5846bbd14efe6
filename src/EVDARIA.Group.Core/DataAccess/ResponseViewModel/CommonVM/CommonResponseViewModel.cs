/*
 * Nests a branch row of BRNCD and BRNNM and a list wrapper that returns those rows with an
 * ErrorModelcs slot; the outer class has no members of its own.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CommonVM
{
    public class CommonResponseViewModel
    {
        public class CMBranch
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        public class CMBranchList
        {
            public ErrorModelcs Error { get; set; }
            public List<CMBranch> cMBranches { get; set; }
        }
    }
}
