/*
 * Wraps a single BranchCode string, which is null when left unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PodApprovalBillingSendMailRequestVM
    {
        public string BranchCode { get; set; }
    }
}
