/*
 * Request body holding a single LRYNO string, null by default.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppCost
    {
        public string LRYNO { get; set; }
    }
}
