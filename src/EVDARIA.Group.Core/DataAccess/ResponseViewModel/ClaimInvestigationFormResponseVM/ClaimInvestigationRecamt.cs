/*
 * Wraps a single RECAMT value, stored as a string rather than a number.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationRecamt
    {
        public string RECAMT { get; set; }
    }
}
