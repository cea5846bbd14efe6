/*
 * Request shape of five strings: divisionCode, loginBranch, branchCode, acCntrCode and
 * serviceType, none checked or defaulted here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherBranchSelectionRequestVM
    {
        public string divisionCode { get; set; }
        public string loginBranch { get; set; }
        public string branchCode { get; set; }
        public string acCntrCode { get; set; }
        public string serviceType { get; set; }
    }
}
