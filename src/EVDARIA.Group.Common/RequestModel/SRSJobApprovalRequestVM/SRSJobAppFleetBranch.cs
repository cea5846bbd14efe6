/*
 * Request body with one string, LGNBRN, left null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppFleetBranch
    {
        public string LGNBRN { get; set; }
    }
}
