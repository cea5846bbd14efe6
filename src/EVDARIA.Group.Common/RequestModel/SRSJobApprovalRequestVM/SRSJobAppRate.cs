/*
 * Request shape pairing an ITMCD string with a FLAG string.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppRate
    {
        public string ITMCD { get; set; }
        public string FLAG { get; set; }
    }
}
