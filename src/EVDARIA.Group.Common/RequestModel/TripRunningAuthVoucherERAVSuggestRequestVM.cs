/*
 * Request shape of bkgBranch, fromCity, fromState, fromDist, toCity, fleetBrn and body as strings,
 * with fromPIN as a double that reads zero when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherERAVSuggestRequestVM
    {
        public string bkgBranch { get; set; }
        public string fromCity { get; set; }
        public string fromState { get; set; }
        public string fromDist { get; set; }
        public double fromPIN { get; set; }
        public string toCity { get; set; }
        public string fleetBrn { get; set; }
        public string body { get; set; }
    }
}
