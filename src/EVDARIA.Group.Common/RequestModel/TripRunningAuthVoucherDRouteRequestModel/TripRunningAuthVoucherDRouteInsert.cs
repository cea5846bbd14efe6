/*
 * Carries a route insert request: string header fields V_DIVCD, V_LGNBRN, V_LGNUSR, V_SEQ_TYPE,
 * V_ROUTEID and V_BODY_TYPE, V_TOTKM as a double defaulting to zero, and a list of
 * TripRunningAuthVoucherDRouteWaySeq rows.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucherDRouteRequestModel
{
    public class TripRunningAuthVoucherDRouteInsert
    {
        public string V_DIVCD { get; set; }
        public string V_LGNBRN { get; set; }
        public string V_LGNUSR { get; set; }
        public string V_SEQ_TYPE { get; set; }
        public string V_ROUTEID { get; set; }
        public string V_BODY_TYPE { get; set; }
        public double V_TOTKM { get; set; }
        public List<TripRunningAuthVoucherDRouteWaySeq> tripRunningAuthVoucherDRouteInsertList { get; set; }
    }
}
