/*
 * Wraps one FleetNo string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalityRequestDataVM
    {
        public string FleetNo { get; set; }
    }
}
