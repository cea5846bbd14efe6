/*
 * Pairs two strings, CnsNo and CnsDate, and does not check the date.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationChasisNoRequestVM
    {
        public string CnsNo { get; set; }
        public string CnsDate { get; set; }
    }
}
