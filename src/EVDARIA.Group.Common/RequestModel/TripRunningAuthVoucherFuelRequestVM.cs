/*
 * Bundles a fleet number, from and to cities and a document branch and type into one request; all
 * five values are strings and are null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherFuelRequestVM
    {
        public string fleetNo { get; set; }
        public string fromCity { get; set; }
        public string toCity { get; set; }
        public string docBranch { get; set; }
        public string docType { get; set; }
    }
}
