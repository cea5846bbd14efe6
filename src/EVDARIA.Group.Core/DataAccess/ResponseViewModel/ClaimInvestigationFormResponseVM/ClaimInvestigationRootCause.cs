/*
 * One row pairing a ROOT_CAUSE value with its REASON, both as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationRootCause
    {
        public string ROOT_CAUSE { get; set; }
        public string REASON { get; set; }
    }
}
