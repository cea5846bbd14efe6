/*
 * Request body with one string, RegionCode, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummaryRegionDataRequestVM
    {
        public string RegionCode { get; set; }
    }
}
