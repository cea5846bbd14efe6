/*
 * Pairs a string with a double, divCode, which reads 0 when unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineACBranchRequestVM
    {
        public string accntr { get; set; }
        public double divCode { get; set; }
    }
}
