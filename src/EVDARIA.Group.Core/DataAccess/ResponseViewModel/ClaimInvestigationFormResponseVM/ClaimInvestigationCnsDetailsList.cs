/*
 * Returns two lists, detail rows and ROUTE/VEHNO rows, together with four single strings (REGIS,
 * LOC, LOCDT, VEH_MOD) that apply to the whole result, not to each row.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsDetailsList
    {
        public ErrorModelcs Error { get; set; }
        public List<ClaimInvestigationCnsDetails> claimInvestigationCnsDetails { get; set; }
        public List<ClaimInvestigationCnsDetailsR> claimInvestigationCnsDetailsRs { get; set; }
        public string REGIS { get; set; }
        public string LOC { get; set; }
        public string LOCDT { get; set; }
        public string VEH_MOD { get; set; }
    }
}
