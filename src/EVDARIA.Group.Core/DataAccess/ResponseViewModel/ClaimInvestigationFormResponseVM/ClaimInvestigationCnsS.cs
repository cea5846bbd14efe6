/*
 * Pairs a CNSNO with an SRNO, which here is text, not a number.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsS
    {
        public string CNSNO { get; set; }
        public string SRNO { get; set; }
    }
}
