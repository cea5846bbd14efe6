/*
 * Defines a BRNCD/BRNNM row and a list type that pairs an ErrorModelcs with those rows; the list
 * is null until set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryBranchDataVM
{
    public class TevEnrvSummaryBranchData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class TevEnrvSummaryBranchDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TevEnrvSummaryBranchData> tevEnrvSummaryBranchDatas { get; set; }
    }
}
