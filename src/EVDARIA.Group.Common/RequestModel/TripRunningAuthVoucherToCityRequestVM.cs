/*
 * Pairs a division code with a to-branch code, both as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherToCityRequestVM
    {
        public string divCode { get; set; }
        public string ToBranchCode { get; set; }
    }
}
