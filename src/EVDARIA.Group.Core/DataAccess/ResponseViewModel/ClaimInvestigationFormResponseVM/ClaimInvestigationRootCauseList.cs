/*
 * Carries a list of ROOT_CAUSE and REASON rows next to an ErrorModelcs slot; neither member is set
 * by default.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationRootCauseList
    {
        public ErrorModelcs Error { get; set; }
        public List<ClaimInvestigationRootCause> claimInvestigationRootCause { get; set; }
    }
}
