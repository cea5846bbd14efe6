/*
 * Pairs FleetBranch and FleetNo, both kept as strings and null by default.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestChkDriverChargedVM
    {
        public string FleetBranch { get; set; }
        public string FleetNo { get; set; }
    }
}
