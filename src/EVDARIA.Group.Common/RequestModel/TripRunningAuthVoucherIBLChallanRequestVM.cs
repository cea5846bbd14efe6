/*
 * Holds loginBranch, branchCode and lorryNo as three string fields of one request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherIBLChallanRequestVM
    {
        public string loginBranch { get; set; }
        public string branchCode { get; set; }
        public string lorryNo { get; set; }
    }
}
