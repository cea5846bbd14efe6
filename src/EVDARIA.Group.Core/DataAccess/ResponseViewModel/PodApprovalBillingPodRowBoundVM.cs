/*
 * Declares a CNSNO/PODST string row and an envelope carrying an ErrorModelcs with a list of those
 * rows, each null when left unassigned.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingPodRowBoundVM
{
    public class PodApprovalBillingPodRowBound
    {
        public string CNSNO { get; set; }
        public string PODST { get; set; }
    }

    public class PodApprovalBillingPodRowBoundList
    {
        public ErrorModelcs Error { get; set; }
        public List<PodApprovalBillingPodRowBound> podApprovalBillingPodRowBounds { get; set; }
    }
}
