/*
 * Combines an int AcYear, which defaults to zero, with user and branch strings and a FromDate and
 * ToDate string pair.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentShowDataRequestVM
    {
        public int AcYear { get; set; }
        public string LoginUser { get; set; }
        public string LoginBranch { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
