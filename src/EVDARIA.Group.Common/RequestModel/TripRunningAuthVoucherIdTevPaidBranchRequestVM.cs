/*
 * Carries a division code, a fleet branch and a branch code, all as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherIdTevPaidBranchRequestVM
    {
        public string DivCode { get; set; }
        public string FleetBranch { get; set; }
        public string BranchCode { get; set; }
    }
}
