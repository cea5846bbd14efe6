/*
 * Wraps a list of TripRunningAuthVoucherDRouteCln rows so they arrive as one object.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDRouteClnRequestVM
    {
        public List<TripRunningAuthVoucherDRouteCln> TripRunningAuthVoucherDRouteClnLists { get; set; }
    }
}
