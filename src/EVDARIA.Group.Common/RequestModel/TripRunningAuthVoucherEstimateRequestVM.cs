/*
 * Carries divisionCode, the branch keys, flag, toCity and ROUTE_REFID as strings, fleetNo as a
 * double, and a state, district and pin code for each end.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherEstimateRequestVM
    {
        public string divisionCode { get; set; }
        public string fromBranch { get; set; }
        public string toBranch { get; set; }
        public double fleetNo { get; set; }
        public string fleetBranch { get; set; }
        public string flag { get; set; }
        public string toCity { get; set; }
        public string fmState { get; set; }
        public string fmDist { get; set; }
        /// <summary>
        /// Both pin codes are doubles defaulting to zero, so a missing pin code reads as zero, not
        /// null.
        /// </summary>
        public double fmPinCode { get; set; }
        public string toState { get; set; }
        public string toDist { get; set; }
        public double toPinCode { get; set; }
        public string ROUTE_REFID { get; set; }
    }
}
