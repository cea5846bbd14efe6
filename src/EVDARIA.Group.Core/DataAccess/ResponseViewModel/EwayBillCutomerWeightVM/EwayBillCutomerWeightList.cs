/*
 * Pairs an ErrorModelcs with a list of EwayBillCutomerWeight rows; both stay null unless set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillCutomerWeightVM
{
    public class EwayBillCutomerWeightList
    {
        public ErrorModelcs Error { get; set; }
        public List<EwayBillCutomerWeight> ewayBillCutomerWeights { get; set; }
    }
}
