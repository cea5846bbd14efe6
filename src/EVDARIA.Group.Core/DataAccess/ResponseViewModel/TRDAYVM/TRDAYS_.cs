/*
 * Pairs an ErrorModelcs with TransitDays rows in the trdays list, which starts null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TRDAYVM
{
    public class TRDAYS_
    {
        public ErrorModelcs Error { get; set; }
        public List<TransitDays> trdays { get; set; }
    }
}
