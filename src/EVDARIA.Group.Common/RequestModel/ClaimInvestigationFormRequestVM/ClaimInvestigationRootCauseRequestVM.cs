/*
 * Two strings, FLAG and ROOT_CAUSE, with no checks or defaults.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationRootCauseRequestVM
    {
        public string FLAG { get; set; }
        public string ROOT_CAUSE { get; set; }
    }
}
