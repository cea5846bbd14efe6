/*
 * Wraps one RegionCode string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalityRegionDataRequestVM
    {
        public string RegionCode { get; set; }
    }
}
