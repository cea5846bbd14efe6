/*
 * Response shape for MONYR/MONTH string pairs. Note that the wrapper is named
 * BRSOnlineMonthVMList, not BRSOnlineMonthList.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineMonthVM
    {
        public class BRSOnlineMonth
        {
            public string MONYR { get; set; }
            public string MONTH { get; set; }
        }
        public class BRSOnlineMonthVMList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineMonth> bRSOnlineMonths { get; set; }
        }
    }
}
