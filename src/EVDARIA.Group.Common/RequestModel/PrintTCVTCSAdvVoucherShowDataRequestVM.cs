/*
 * Holds BranchCode with FromDate and ToDate, all strings with no checks.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PrintTCVTCSAdvVoucherShowDataRequestVM
    {
        public string BranchCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
