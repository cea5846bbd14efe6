/*
 * Groups four strings; each stays null until set, and this object does no validation.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanToTEVBranchDataRequestVM
    {
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string RoleType { get; set; }
        public string BranchCode { get; set; }
    }
}
