/*
 * Pairs two strings with an int, DIVCD, that reads 0 when unset.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutGoingVehDoc
    {
        public string V_REGIS { get; set; }
        public string V_BRN { get; set; }
        public int DIVCD { get; set; }
    }
}
