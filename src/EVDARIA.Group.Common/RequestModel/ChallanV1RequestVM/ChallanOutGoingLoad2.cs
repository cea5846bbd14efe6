/*
 * Wraps one string, LGNBRN, which stays null until set.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutGoingLoad2
    {
        public string LGNBRN { get; set; }
    }
}
