/*
 * Holds DocType, DocBranchCode, PayTo and DocNo, four strings with no default beyond null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentTdsDataListRequestVM
    {
        public string DocType { get; set; }
        public string DocBranchCode { get; set; }
        public string PayTo { get; set; }
        public string DocNo { get; set; }
    }
}
