/*
 * Pairs a driver code with a fleet branch, both as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherHappyCarRequestVM
    {
        public string driverCode { get; set; }
        public string fleetbranch { get; set; }
    }
}
