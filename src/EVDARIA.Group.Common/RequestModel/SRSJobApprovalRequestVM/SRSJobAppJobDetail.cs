/*
 * Request shape of four strings, RTYPE, JOBNO, JOB_BRN and PUSER, with no defaults or checks.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppJobDetail
    {
        public string RTYPE { get; set; }
        public string JOBNO { get; set; }
        public string JOB_BRN { get; set; }
        public string PUSER { get; set; }
    }
}
