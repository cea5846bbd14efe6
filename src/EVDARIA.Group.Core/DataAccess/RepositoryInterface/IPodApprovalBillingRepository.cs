/*
 * Contract for POD approval billing. A POD list and row-bound details are read, approve and reject
 * each return an ErrorModelcs, and a send-mail call returns its own list type.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingGetPODVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingPodRowBoundVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingSendMailVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IPodApprovalBillingRepository
    {
        PodApprovalBillingGetPODList PodApprovalBillingGetPODList(PodApprovalBillingGetPODRequestVM inputParameter);
        /// <summary>
        /// Approve and reject take distinct request models, so their inputs can differ, and both
        /// report their outcome only through ErrorModelcs.
        /// </summary>
        ErrorModelcs PodApprovalBillingPodApprove(PodApprovalBillingPodApproveRequestVM inputParameter);
        PodApprovalBillingPodRowBoundList PodApprovalBillingPodRowBoundList(PodApprovalBillingPodRowBoundRequestVM inputParameter);
        ErrorModelcs PodApprovalBillingReject(PodApprovalBillingRejectRequestVM inputParameter);
        PodApprovalBillingSendMailList PodApprovalBillingSendMail(PodApprovalBillingSendMailRequestVM inputParameter);
    }
}
