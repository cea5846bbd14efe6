/*
 * Request body with one string, BranchCode, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummaryBranchDataRequestVM
    {
        public string BranchCode { get; set; }
    }
}
