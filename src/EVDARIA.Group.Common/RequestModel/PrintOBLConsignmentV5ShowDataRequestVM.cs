/*
 * Holds LoginBranch with FromDate and ToDate, all three as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PrintOBLConsignmentV5ShowDataRequestVM
    {
        public string LoginBranch { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
