/*
 * Combines LoginBranch, BranchCode, CustomerCode and Puser with a FromDate and ToDate pair, all
 * six as unchecked strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LoadTallyReportMis2RequestVM
    {
        public string LoginBranch { get; set; }
        public string BranchCode { get; set; }
        public string CustomerCode { get; set; }
        public string Puser { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
