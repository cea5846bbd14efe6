/*
 * Holds a fleet number, a fleet branch and a vehicle number as three string fields.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherShowOBLRequestVM
    {
        public string fleetNumber { get; set; }
        public string fleetBranch { get; set; }
        public string vehNumber { get; set; }
    }
}
