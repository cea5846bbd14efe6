/*
 * Holds the fuel branch, division code and from and to cities of one request, all as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherFuelBrnDtlRequestVM
    {
        public string fuelBranch { get; set; }
        public string divisionCode { get; set; }
        public string fromCity { get; set; }
        public string toCity { get; set; }
    }
}
