/*
 * Holds RegionCode and ACNTRCode strings, both null unless they are assigned.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequesFleetBranchtVM
    {
        public string RegionCode { get; set; }
        public string ACNTRCode { get; set; }
    }
}
