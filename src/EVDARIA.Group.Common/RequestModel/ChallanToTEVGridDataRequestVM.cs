/*
 * Pairs a FleetNo with a BranchCode; both are strings and null when unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanToTEVGridDataRequestVM
    {
        public string FleetNo { get; set; }
        public string BranchCode { get; set; }
    }
}
