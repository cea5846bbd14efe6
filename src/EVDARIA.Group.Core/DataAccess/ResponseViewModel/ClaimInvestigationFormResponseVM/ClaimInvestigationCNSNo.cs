/*
 * Row holding CNSNO and CNSDT as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCNSNo
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
    }
}
