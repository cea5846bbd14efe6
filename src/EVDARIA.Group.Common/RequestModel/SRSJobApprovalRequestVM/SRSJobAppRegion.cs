/*
 * Holds FLTBRN and DIVCD, typed string here but int in SRSJobAppImgUrl.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppRegion
    {
        public string DIVCD { get; set; }
        public string FLTBRN { get; set; }
    }
}
