/*
 * Groups six strings; LoginBranch, DrpBranch and Branch are three separate values. CsnDate is
 * spelled as written, unlike CnsDate in the other claim holders.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationCnsRequestVM
    {
        public string DivisionCode { get; set; }
        public string CnsNo { get; set; }
        public string LoginBranch { get; set; }
        public string DrpBranch { get; set; }
        public string CsnDate { get; set; }
        public string Branch { get; set; }
    }
}
