/*
 * Sends one Resion text and a LoginUser for a list of PodApprovalBillingReject rows, each keyed by
 * CnsNo, CnsDate and CnsBranchCode, whereas the approve rows call that field CnsBranch.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class PodApprovalBillingRejectRequestVM
    {
        public string Resion { get; set; }
        public string LoginUser { get; set; }
        public List<PodApprovalBillingReject> podApprovalBillingRejects { get; set; }
    }

    public class PodApprovalBillingReject
    {
        public string CnsNo { get; set; }
        public string CnsDate { get; set; }
        public string CnsBranchCode { get; set; }
    }
}
