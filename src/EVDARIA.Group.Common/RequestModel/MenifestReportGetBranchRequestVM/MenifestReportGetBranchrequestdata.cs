/*
 * Wraps one BranchCode string, which stays null unless assigned.
 */
namespace EVDARIA.Group.Common.RequestModel.MenifestReportGetBranchRequestVM
{
    public class MenifestReportGetBranchrequestdata
    {
        public string BranchCode { get; set; }
    }
}
