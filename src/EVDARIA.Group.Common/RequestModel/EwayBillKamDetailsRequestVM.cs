/*
 * Pairs LoginBranch with CnorPan, both strings and null by default.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EwayBillKamDetailsRequestVM
    {
        public string LoginBranch { get; set; }
        public string CnorPan { get; set; }
    }
}
