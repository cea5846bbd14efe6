/*
 * Holds two separate strings, FleetNoI and FleetNo, each set on its own.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanToTEVFleetDataRequestVM
    {
        public string FleetNoI { get; set; }
        public string FleetNo { get; set; }
    }
}
