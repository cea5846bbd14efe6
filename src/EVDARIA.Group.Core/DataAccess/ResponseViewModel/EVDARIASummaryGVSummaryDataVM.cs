/*
 * Nests a summary row pairing a HEAD string with an AMOUNT string, and a wrapper that returns
 * those rows with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EVDARIASummaryGVSummaryDataVM
    {
        public class EVDARIASummaryGridSummary
        {
            public string HEAD { get; set; }
            public string AMOUNT { get; set; }
        }
        public class EVDARIASummaryGridSummaryList
        {
            public ErrorModelcs Error { get; set; }
            public List<EVDARIASummaryGridSummary> evdaRiaSummaryGridSummaries { get; set; }
        }
    }
}
