/*
 * Pairs LoginBranch and CustomerCode strings, each null until assigned.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LoadTallyReportLoadDataRequestVM
    {
        public string LoginBranch { get; set; }
        public string CustomerCode { get; set; }
    }
}
