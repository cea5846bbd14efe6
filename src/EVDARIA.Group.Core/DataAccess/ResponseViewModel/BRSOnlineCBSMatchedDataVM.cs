/*
 * Response shape for matched rows of REF_NO, CHQ_ADV_NO, CR_AMT and DR_AMT strings. It has the
 * same fields as BRSOnlineBankMatchedData, but its list property is named CBSMatchedDatas.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineCBSMatchedDataVM
    {
        public class BRSOnlineCBSMatchedData
        {
            public string REF_NO { get; set; }
            public string CHQ_ADV_NO { get; set; }
            public string CR_AMT { get; set; }
            public string DR_AMT { get; set; }
        }
        public class BRSOnlineCBSMatchedDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineCBSMatchedData> CBSMatchedDatas { get; set; }
        }
    }
}
