/*
 * Returns RECAMT rows as a list alongside an ErrorModelcs slot; the list stays null until a caller
 * assigns it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationRecamtList
    {
        public ErrorModelcs Error { get; set; }
        public List<ClaimInvestigationRecamt> claimInvestigationRecamts { get; set; }
    }
}
