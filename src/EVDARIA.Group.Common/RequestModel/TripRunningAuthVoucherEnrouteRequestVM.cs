/*
 * Request shape of five strings, including VoucherDt as an unparsed date, fromCity, toCity and
 * modeType.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherEnrouteRequestVM
    {
        public string fleetNo { get; set; }
        public string VoucherDt { get; set; }
        public string fromCity { get; set; }
        public string toCity { get; set; }
        public string modeType { get; set; }
    }
}
