/*
 * Response shape for CLNBRN, CLNNO and CLNDT rows. The date is a string, so ordering by date needs
 * parsing.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVChallanDataVM
{
    public class ChallanToTEVChallanData
    {
        public string CLNBRN { get; set; }
        public string CLNNO { get; set; }
        public string CLNDT { get; set; }
    }

    public class ChallanToTEVChallanDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ChallanToTEVChallanData> challanToTEVChallanDatas { get; set; }
    }
}
