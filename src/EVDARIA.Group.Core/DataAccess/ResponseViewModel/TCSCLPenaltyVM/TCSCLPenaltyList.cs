/*
 * Pairs an ErrorModelcs with TCSCLPenalty rows; the list is null until set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLPenaltyVM
{
    public class TCSCLPenaltyList
    {
        public ErrorModelcs Error { get; set; }
        public List<TCSCLPenalty> tCSCLPenalties { get; set; }
    }
}
