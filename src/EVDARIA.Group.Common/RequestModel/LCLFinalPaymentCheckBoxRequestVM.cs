/*
 * Identifies one record by LclBranch, LclNo and LclDate, all three held as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentCheckBoxRequestVM
    {
        public string LclBranch { get; set; }
        public string LclNo { get; set; }
        public string LclDate { get; set; }
    }
}
