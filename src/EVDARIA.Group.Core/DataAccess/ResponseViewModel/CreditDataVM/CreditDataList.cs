/*
 * Wraps CreditData rows in a list beside an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditDataVM
{
    public class CreditDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<CreditData> creditData { get; set; }
    }
}
