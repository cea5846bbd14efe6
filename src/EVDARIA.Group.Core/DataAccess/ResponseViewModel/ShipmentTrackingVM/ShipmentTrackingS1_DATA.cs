/*
 * Holds one CNSNO/STATUS string row for the ShipmentTrackingList S1_DATA list.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ShipmentTrackingVM
{
    public class ShipmentTrackingS1_DATA
    {
        public string CNSNO { get; set; }
        public string STATUS { get; set; }
    }
}
