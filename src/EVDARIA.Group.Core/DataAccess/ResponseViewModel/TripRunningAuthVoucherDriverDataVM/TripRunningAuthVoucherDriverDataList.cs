/*
 * Pairs an ErrorModelcs with two separate row lists; DRVRCD is the only property the two row types
 * share.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDriverDataVM
{
    public class TripRunningAuthVoucherDriverDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TripRunningAuthVoucherDriverDataResp1> voucherDriverDataResp1s { get; set; }
        public List<TripRunningAuthVoucherDriverDataResp2> voucherDriverDataResp2s { get; set; }
    }
}
