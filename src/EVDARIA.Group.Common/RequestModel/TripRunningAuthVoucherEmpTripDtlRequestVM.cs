/*
 * Request shape of six strings, including fleetNo and ldFlag, plus MAXKM as a double that reads
 * zero when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherEmpTripDtlRequestVM
    {
        public string fromBrn { get; set; }
        public string toBrn { get; set; }
        public string fleetNo { get; set; }
        public string fleetBrn { get; set; }
        public string ldFlag { get; set; }
        public string toCity { get; set; }
        public double MAXKM { get; set; }
    }
}
