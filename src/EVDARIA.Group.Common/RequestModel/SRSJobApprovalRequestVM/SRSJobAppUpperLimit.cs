/*
 * Request body with one BRNCD string, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppUpperLimit
    {
        public string BRNCD { get; set; }
    }
}
