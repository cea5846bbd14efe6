/*
 * Pairs an ErrorModelcs with a list of TCSCLRate rows, null until set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLRateVM
{
    public class TCSCLRateList
    {
        public ErrorModelcs Error { get; set; }
        public List<TCSCLRate> tCSCLRates { get; set; }
    }
}
