/*
 * Response shape for matched rows with REF_NO, CHQ_ADV_NO, CR_AMT and DR_AMT. The amounts are
 * strings, so any total or comparison has to parse them first. It has the same fields as the CBS
 * matched and CBS show types.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineBankMatchedDataVM
    {
        public class BRSOnlineBankMatchedData
        {
            public string REF_NO { get; set; }
            public string CHQ_ADV_NO { get; set; }
            public string CR_AMT { get; set; }
            public string DR_AMT { get; set; }
        }
        public class BRSOnlineBankMatchedDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineBankMatchedData> bRSOnlineBankMatchedDatas { get; set; }
        }
    }
}
