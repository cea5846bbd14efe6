/*
 * Pairs DivCode and RegionCode, both strings and null until set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CommonCMBranchRegionRequest1VM
    {
        public string DivCode { get; set; }
        public string RegionCode { get; set; }
    }
}
