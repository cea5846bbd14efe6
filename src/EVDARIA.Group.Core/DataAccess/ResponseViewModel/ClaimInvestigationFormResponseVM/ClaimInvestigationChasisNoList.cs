/*
 * Wraps ErrorModelcs with CHASIS_NO rows. The list is null when unassigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationChasisNoList
    {
        public ErrorModelcs Error { get; set; }
        public List<ClaimInvestigationChasisNo> claimInvestigationChasisNo { get; set; }
    }
}
