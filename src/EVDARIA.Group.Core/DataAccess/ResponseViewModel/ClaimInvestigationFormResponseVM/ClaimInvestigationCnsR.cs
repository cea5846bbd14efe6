/*
 * Pairs a CNSNO with a RISK value, both held as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsR
    {
        public string CNSNO { get; set; }
        public string RISK { get; set; }
    }
}
