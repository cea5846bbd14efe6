/*
 * Request body pairing BranchCode with a Flag string.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummaryGetRefNoRequestVM
    {
        public string BranchCode { get; set; }
        public string Flag { get; set; }
    }
}
