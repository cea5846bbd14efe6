/*
 * Nests one flat result: an ErrorModelcs and the double DSL_RATE, which is 0 when unset.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherVendorRateDSLVM
    {
        public class TripRunningAuthVoucherVendorRateDSLList
        {
            public ErrorModelcs Error { get; set; }
            public double DSL_RATE { get; set; }
        }
    }
}
