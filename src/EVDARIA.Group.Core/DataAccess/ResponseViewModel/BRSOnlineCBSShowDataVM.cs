/*
 * Response shape for REF_NO, CHQ_ADV_NO, CR_AMT and DR_AMT rows with ErrorModelcs. The amounts are
 * strings, so arithmetic on them needs parsing.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineCBSShowDataVM
    {
        public class BRSOnlineCBSShowData
        {
            public string REF_NO { get; set; }
            public string CHQ_ADV_NO { get; set; }
            public string CR_AMT { get; set; }
            public string DR_AMT { get; set; }
        }
        public class BRSOnlineCBSShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineCBSShowData> bRSOnlineCBSShows { get; set; }
        }
    }
}
