/*
 * Holds a branch code, a voucher date and a cost code, all as strings, so voudate arrives as text.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherVendorRateDSLRequestVM
    {
        public string branchCode { get; set; }
        public string voudate { get; set; }
        public string costCode { get; set; }
    }
}
