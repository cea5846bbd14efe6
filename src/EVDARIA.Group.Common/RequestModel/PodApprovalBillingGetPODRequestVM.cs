/*
 * Holds RegionCode, Cntr, Branch, Segment, LoginUser and PODStatus, six strings with no allowed
 * values enforced.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PodApprovalBillingGetPODRequestVM
    {
        public string RegionCode { get; set; }
        public string Cntr { get; set; }
        public string Branch { get; set; }
        public string Segment { get; set; }
        public string LoginUser { get; set; }
        public string PODStatus { get; set; }
    }
}
