/*
 * Wraps one BranchCode string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalityBranchDataRequestVM
    {
        public string BranchCode { get; set; }
    }
}
