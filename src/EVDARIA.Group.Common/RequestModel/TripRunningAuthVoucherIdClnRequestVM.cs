/*
 * Pairs a branch code with a lorry number, both as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherIdClnRequestVM
    {
        public string BranchCode { get; set; }
        public string LorryNo { get; set; }
    }
}
