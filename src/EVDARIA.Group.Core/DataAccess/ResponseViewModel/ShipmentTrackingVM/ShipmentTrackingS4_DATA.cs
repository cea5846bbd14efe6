/*
 * Holds one CNSNO/STATUS string row for the ShipmentTrackingList S4_DATA list.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ShipmentTrackingVM
{
    public class ShipmentTrackingS4_DATA
    {
        public string CNSNO { get; set; }
        public string STATUS { get; set; }
    }
}
