/*
 * Pairs an ErrorModelcs with rows of the single-row type
 * TripRunningAuthVoucherDRouteGetSeqDataList, plus three strings held once per result rather than
 * per row.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDRouteGetSeqVM
{
    public class TripRunningAuthVoucherDRouteGetSeqList
    {
        public ErrorModelcs Error { get; set; }
        public List<TripRunningAuthVoucherDRouteGetSeqDataList> tripRunningAuthVoucherDRouteGetSeqs { get; set; }
        public string ROUTE_REFID { get; set; }
        public string KMS { get; set; }
        public string STYPE { get; set; }
    }
}
