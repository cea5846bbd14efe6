/*
 * Response shape for BNKCD/BNKNM string pairs with ErrorModelcs. An unassigned
 * bRSOnlineBankAccCodes stays null rather than an empty list.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineBankAccCodeVM
    {
        public class BRSOnlineBankAccCode
        {
            public string BNKCD { get; set; }
            public string BNKNM { get; set; }
        }
        public class BRSOnlineBankAccCodeList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineBankAccCode> bRSOnlineBankAccCodes { get; set; }
        }
    }
}
