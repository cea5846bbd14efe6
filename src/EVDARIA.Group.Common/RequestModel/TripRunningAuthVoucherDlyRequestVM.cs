/*
 * Request body pairing branchCd with nextBranch, both strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDlyRequestVM
    {
        public string branchCd { get; set; }
        public string nextBranch { get; set; }
    }
}
