/*
 * Carries an ErrorModelcs beside a list of EwayBillKamDetails rows, and neither is set by default.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillKamDetailsVM
{
    public class EwayBillKamDetailsList
    {
        public ErrorModelcs Error { get; set; }
        public List<EwayBillKamDetails> ewayBillKamDetails { get; set; }
    }
}
