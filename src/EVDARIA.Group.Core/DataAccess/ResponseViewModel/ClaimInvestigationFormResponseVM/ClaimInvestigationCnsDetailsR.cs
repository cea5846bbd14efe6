/*
 * Row holding ROUTE and VEHNO as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsDetailsR
    {
        public string ROUTE { get; set; }
        public string VEHNO { get; set; }
    }
}
