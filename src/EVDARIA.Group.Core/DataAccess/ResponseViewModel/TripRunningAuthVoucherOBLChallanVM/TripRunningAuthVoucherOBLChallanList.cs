/*
 * Pairs an ErrorModelcs with TripRunningAuthVoucherOBLChallan rows; voucherOBLChallans stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherOBLChallanVM
{
    public class TripRunningAuthVoucherOBLChallanList
    {
        public ErrorModelcs Error { get; set; }
        public List<TripRunningAuthVoucherOBLChallan> voucherOBLChallans { get; set; }
    }
}
