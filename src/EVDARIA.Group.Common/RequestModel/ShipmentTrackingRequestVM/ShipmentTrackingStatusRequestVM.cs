/*
 * Request body pairing CnsNo with DivisionCode, both strings.
 */
namespace EVDARIA.Group.Common.RequestModel.ShipmentTrackingRequestVM
{
    public class ShipmentTrackingStatusRequestVM
    {
        public string CnsNo { get; set; }
        public string DivisionCode { get; set; }
    }
}
