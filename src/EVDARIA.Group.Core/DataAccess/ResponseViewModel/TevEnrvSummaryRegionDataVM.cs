/*
 * Defines a RGNCD/RGNNM row and a list type that pairs an ErrorModelcs with those rows; the list
 * is null until set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryRegionDataVM
{
    public class TevEnrvSummaryRegionData
    {
        public string RGNCD { get; set; }
        public string RGNNM { get; set; }
    }

    public class TevEnrvSummaryRegionDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TevEnrvSummaryRegionData> tevEnrvSummaryRegionDatas { get; set; }
    }
}
