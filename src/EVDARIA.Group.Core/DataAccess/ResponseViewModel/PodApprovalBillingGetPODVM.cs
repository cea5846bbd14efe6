/*
 * Declares a CNSNO/CNSDT/CNSBRN string row and the envelope that pairs a list of them with an
 * ErrorModelcs. CNSDT is text, not a date type, and unset properties remain null.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingGetPODVM
{
    public class PodApprovalBillingGetPOD
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
        public string CNSBRN { get; set; }
    }

    public class PodApprovalBillingGetPODList
    {
        public ErrorModelcs Error { get; set; }
        public List<PodApprovalBillingGetPOD> podApprovalBillingGetPODs { get; set; }
    }
}
