/*
 * Row holding CNSNO, CNSDT and CNSBRN as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsDetails
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
        public string CNSBRN { get; set; }
    }
}
