/*
 * Declares an EMAILID/CNSNO string row and its envelope with an ErrorModelcs, and EMAILID is
 * unvalidated text, so any format check belongs to the caller.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingSendMailVM
{
    public class PodApprovalBillingSendMail
    {
        public string EMAILID { get; set; }
        public string CNSNO { get; set; }
    }

    public class PodApprovalBillingSendMailList
    {
        public ErrorModelcs Error { get; set; }
        public List<PodApprovalBillingSendMail> podApprovalBillingSendMails { get; set; }
    }
}
