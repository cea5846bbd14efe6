/*
 * One line in SRSJobAppRejSave.sRSJobAppRejs: integer SRNO, double RMAMT, RMRATE and RMQTY, and
 * strings REMRK and DTLFLG.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppRej
    {
        public int SRNO { get; set; }
        public double RMAMT { get; set; }
        public double RMRATE { get; set; }
        public double RMQTY { get; set; }
        public string REMRK { get; set; }
        public string DTLFLG { get; set; }
    }
}
