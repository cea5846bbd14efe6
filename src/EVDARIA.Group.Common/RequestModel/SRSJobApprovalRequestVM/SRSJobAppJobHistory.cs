/*
 * Request body holding one LRYNO string, null by default.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppJobHistory
    {
        public string LRYNO { get; set; }
    }
}
