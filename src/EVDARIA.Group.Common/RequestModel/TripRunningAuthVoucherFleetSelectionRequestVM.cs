/*
 * Carries a division code, a fleet number and a branch code as three strings for one request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherFleetSelectionRequestVM
    {
        public string divisionCode { get; set; }
        public string fleetNumber { get; set; }
        public string branchCode { get; set; }
    }
}
