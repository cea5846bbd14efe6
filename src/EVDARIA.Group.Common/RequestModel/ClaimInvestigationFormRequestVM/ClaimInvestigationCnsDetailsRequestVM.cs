/*
 * Holds three strings; CnsDate is text, and each stays null until set.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationCnsDetailsRequestVM
    {
        public string CnsNo { get; set; }
        public string CnsBranch { get; set; }
        public string CnsDate { get; set; }
    }
}
