/*
 * Wraps ErrorModelcs with CNSNO/CNSDT rows and a CUST_TYP string that is returned once, not per
 * row.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCNSNoList
    {
        public ErrorModelcs Error { get; set; }
        public List<ClaimInvestigationCNSNo> claimInvestigationCNSNo { get; set; }
        public string CUST_TYP { get; set; }
    }
}
