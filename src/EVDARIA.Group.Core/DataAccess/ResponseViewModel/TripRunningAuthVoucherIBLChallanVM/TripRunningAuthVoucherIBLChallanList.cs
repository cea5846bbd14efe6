/*
 * Pairs an ErrorModelcs with TripRunningAuthVoucherIBLChallan rows; the voucherIBLChallans list is
 * null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherIBLChallanVM
{
    public class TripRunningAuthVoucherIBLChallanList
    {
        public ErrorModelcs Error { get; set; }
        public List<TripRunningAuthVoucherIBLChallan> voucherIBLChallans { get; set; }
    }
}
