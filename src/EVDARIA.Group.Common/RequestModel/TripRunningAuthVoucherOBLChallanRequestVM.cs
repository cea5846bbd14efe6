/*
 * Carries loginBranch, branchCode, lorryNo and fleetNo as four string fields of one request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherOBLChallanRequestVM
    {
        public string loginBranch { get; set; }
        public string branchCode { get; set; }
        public string lorryNo { get; set; }
        public string fleetNo { get; set; }
    }
}
