/*
 * Declares no members, so an instance carries no values.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PodApprovalBillingPodRowBoundRequestVM
    {
    }
}
