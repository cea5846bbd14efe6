/*
 * Returns FetchRate rows alongside an ErrorModelcs; both start null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM
{
    public class FetchRateList
    {
        public ErrorModelcs Error { get; set; }
        public List<FetchRate> fetchRates { get; set; }
    }
}
