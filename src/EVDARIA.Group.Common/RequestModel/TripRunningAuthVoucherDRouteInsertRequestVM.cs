/*
 * Wraps a list of TripRunningAuthVoucherDRouteWaySeq rows; the list is null when omitted.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDRouteInsertRequestVM
    {
        public List<TripRunningAuthVoucherDRouteWaySeq> TripRunningAuthVoucherDRouteInsertLists { get; set; }
    }
}
