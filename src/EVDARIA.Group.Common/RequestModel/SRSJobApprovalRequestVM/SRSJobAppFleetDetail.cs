/*
 * Request shape of four strings, RTYPE, LGNBRN, JOBNO and JOB_BRN, each null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppFleetDetail
    {
        public string RTYPE { get; set; }
        public string LGNBRN { get; set; }
        public string JOBNO { get; set; }
        public string JOB_BRN { get; set; }
    }
}
