/*
 * Carries BranchCode, CustomerCode, FromDate and ToDate, all strings with no validation in the
 * type.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class KpiReportBranchCodeRequestVM
    {
        public string BranchCode { get; set; }
        public string CustomerCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
