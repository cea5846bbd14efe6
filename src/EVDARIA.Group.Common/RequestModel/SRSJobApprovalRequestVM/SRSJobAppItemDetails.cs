/*
 * Request shape pairing JOBNO with JOBDT, the date kept as a string.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppItemDetails
    {
        public string JOBNO { get; set; }
        public string JOBDT { get; set; }
    }
}
