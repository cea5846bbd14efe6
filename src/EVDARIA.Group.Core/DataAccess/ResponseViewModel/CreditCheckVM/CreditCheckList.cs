/*
 * Returns CreditCheck rows in a list together with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditCheckVM
{
    public class CreditCheckList
    {
        public ErrorModelcs Error { get; set; }
        public List<CreditCheck> creditcheck { get; set; }
    }
}
