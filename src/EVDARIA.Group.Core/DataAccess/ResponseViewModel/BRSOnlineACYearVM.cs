/*
 * Response shape for ACYRCD/ACYEAR pairs. It has the same fields as AcYearVM but is a distinct
 * type, so a list of one cannot be assigned to the other.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineACYearVM
    {
        public class BRSOnlineACYear
        {
            public string ACYRCD { get; set; }
            public string ACYEAR { get; set; }
        }
        public class BRSOnlineACYearList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineACYear> bRSOnlineACYears { get; set; }
        }
    }
}
