/*
 * Response shape for FDATE/TDATE pairs. Both dates are strings, so range checks need parsing, and
 * an unassigned list is null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineDateVM
    {
        public class BRSOnlineDate
        {
            public string FDATE { get; set; }
            public string TDATE { get; set; }
        }
        public class BRSOnlineDateList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineDate> bRSOnlineDates { get; set; }
        }
    }
}
