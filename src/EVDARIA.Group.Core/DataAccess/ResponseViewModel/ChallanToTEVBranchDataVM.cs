/*
 * Response shape for BRNCD/BRNNM branch rows with ErrorModelcs. It sits in its own namespace,
 * which callers must import.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVBranchDataVM
{
    public class ChallanToTEVBranchData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class ChallanToTEVBranchDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ChallanToTEVBranchData> challanToTEVBranchDatas { get; set; }
    }
}
