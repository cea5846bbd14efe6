/*
 * Sends a LoginuUser string with a list of PodApprovalBillingPodApprove rows, each naming one
 * record by the CnsNo, CnsDate and CnsBranch strings. The list is null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class PodApprovalBillingPodApproveRequestVM
    {
        public string LoginuUser { get; set; }
        public List<PodApprovalBillingPodApprove> podApprovalBillingPodApproves { get; set; }
    }

    public class PodApprovalBillingPodApprove
    {
        public string CnsNo { get; set; }
        public string CnsDate { get; set; }
        public string CnsBranch { get; set; }
    }
}
