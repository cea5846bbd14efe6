/*
 * Holds three strings; V_BILDT is text, so its format goes unchecked.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationCnsNORequestVM
    {
        public string V_BILNO { get; set; }
        public string V_BILDT { get; set; }
        public string V_BILBRN { get; set; }
    }
}
