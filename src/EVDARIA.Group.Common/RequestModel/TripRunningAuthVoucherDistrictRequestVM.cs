/*
 * Request body with one string, city, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDistrictRequestVM
    {
        public string city { get; set; }
    }
}
