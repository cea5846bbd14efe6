/*
 * Bundles three lists of rows that each carry a CNSNO, plus an ErrorModelcs slot, an Amount kept
 * as text and a SrNo held as a double.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsList
    {
        public ErrorModelcs Error { get; set; }
        public List<ClaimInvestigationCnsP> claimInvestigationCnsPs { get; set; }
        public List<ClaimInvestigationCnsR> claimInvestigationCnsRs { get; set; }
        public List<ClaimInvestigationCnsS> claimInvestigationCnsS { get; set; }
        public string Amount { get; set; }
        public double SrNo { get; set; }
    }
}
