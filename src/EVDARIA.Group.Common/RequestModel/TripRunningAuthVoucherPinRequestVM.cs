/*
 * Holds city, dist and stCd as three string fields of one request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherPinRequestVM
    {
        public string city { get; set; }
        public string dist { get; set; }
        public string stCd { get; set; }
    }
}
