/*
 * Carries a P_FLEETNO string and two lists whose element types come from
 * EVDARIA.Group.Common.RequestModel. The property tripRunningAuthVoucherDRouteResends holds
 * TripRunningAuthVoucherDRouteWaySeq items. Both lists start null.
 */
using System.Collections.Generic;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Core.DataAccess.ViewModel
{
    public class TripRunningAuthVoucherDRouteRequestModel
    {
        public string P_FLEETNO { get; set; }
        public List<TripRunningAuthVoucherDRouteCln> tripRunningAuthVoucherDRouteClnLists { get; set; }
        public List<TripRunningAuthVoucherDRouteWaySeq> tripRunningAuthVoucherDRouteResends { get; set; }
    }
}
