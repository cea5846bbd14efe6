/*
 * Holds one CNSNO/STATUS string row for the ShipmentTrackingList R_DATA list.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ShipmentTrackingVM
{
    public class ShipmentTrackingR_DATA
    {
        public string CNSNO { get; set; }
        public string STATUS { get; set; }
    }
}
