/*
 * Wraps one fleet number string as the whole body of a request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherGPSRequestVM
    {
        public string fleetNo { get; set; }
    }
}
