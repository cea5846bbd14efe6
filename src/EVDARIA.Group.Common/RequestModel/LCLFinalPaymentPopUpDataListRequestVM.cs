/*
 * Holds LclBranchCode, LclNo and LclDate as strings, unparsed and unchecked here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentPopUpDataListRequestVM
    {
        public string LclBranchCode { get; set; }
        public string LclNo { get; set; }
        public string LclDate { get; set; }
    }
}
