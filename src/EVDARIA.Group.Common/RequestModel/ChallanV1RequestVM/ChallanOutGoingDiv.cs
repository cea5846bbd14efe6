/*
 * Wraps one int, DIVCD, which reads 0 when a caller leaves it unset.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutGoingDiv
    {
        public int DIVCD { get; set; }
    }
}
