/*
 * Groups a division code, a fleet number and from and to cities into one request with string
 * fields only.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherFuelInfoCCSRequestVM
    {
        public string divisionCode { get; set; }
        public string fleetNo { get; set; }
        public string fromCity { get; set; }
        public string toCity { get; set; }
    }
}
