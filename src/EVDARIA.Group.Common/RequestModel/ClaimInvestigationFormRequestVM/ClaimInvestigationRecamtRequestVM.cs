/*
 * Four string fields of one request; CnsDate is text, so its format is left to the caller.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationRecamtRequestVM
    {
        public string DivisionCode { get; set; }
        public string CnsNo { get; set; }
        public string BranchCode { get; set; }
        public string CnsDate { get; set; }
    }
}
