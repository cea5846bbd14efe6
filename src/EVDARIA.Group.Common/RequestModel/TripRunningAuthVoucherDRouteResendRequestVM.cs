/*
 * Wraps a list of TripRunningAuthVoucherDRouteWaySeq rows under a resend-specific property name.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDRouteResendRequestVM
    {
        public List<TripRunningAuthVoucherDRouteWaySeq> TripRunningAuthVoucherDRouteResendLists { get; set; }
    }
}
