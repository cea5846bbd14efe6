/*
 * Defines a two-string row and a list type that pairs an ErrorModelcs with those rows; the list
 * starts null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryAnctrDataVM
{
    public class TevEnrvSummaryAnctrData
    {
        public string ACNTRCD { get; set; }
        public string ACNTRNM { get; set; }
    }

    public class TevEnrvSummaryAnctrDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TevEnrvSummaryAnctrData> tevEnrvSummaryAnctrDatas { get; set; }
    }
}
