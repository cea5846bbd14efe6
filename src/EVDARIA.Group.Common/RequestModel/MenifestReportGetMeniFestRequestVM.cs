/*
 * Holds PickupBranch with FromDate and ToDate, all three as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MenifestReportGetMeniFestRequestVM
    {
        public string PickupBranch { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
