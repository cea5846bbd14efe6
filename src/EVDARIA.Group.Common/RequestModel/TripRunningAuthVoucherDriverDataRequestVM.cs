/*
 * Request shape of three strings: fleetBranch and two driver codes, driverCd1 and driverCd2.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDriverDataRequestVM
    {
        public string fleetBranch { get; set; }
        public string driverCd1 { get; set; }
        public string driverCd2 { get; set; }
    }
}
