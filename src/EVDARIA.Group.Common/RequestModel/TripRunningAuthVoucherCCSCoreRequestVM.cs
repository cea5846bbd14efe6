/*
 * Request body with fleetNo as a string, unlike the double in the estimate request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherCCSCoreRequestVM
    {
        public string fleetNo { get; set; }
    }
}
