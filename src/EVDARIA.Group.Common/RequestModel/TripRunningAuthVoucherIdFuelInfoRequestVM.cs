/*
 * Wraps a single division code string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherIdFuelInfoRequestVM
    {
        public string DivisionCode { get; set; }
    }
}
