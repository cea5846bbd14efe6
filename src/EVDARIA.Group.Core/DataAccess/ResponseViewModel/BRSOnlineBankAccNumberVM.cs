/*
 * Response shape for BNKACNO strings, one per row, with ErrorModelcs. An unassigned list stays
 * null rather than empty.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineBankAccNumberVM
    {
        public class BRSOnlineBankAccNumber
        {
            public string BNKACNO { get; set; }
        }
        public class BRSOnlineBankAccNumberList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineBankAccNumber> bRSOnlineBankAccNumbers { get; set; }
        }
    }
}
