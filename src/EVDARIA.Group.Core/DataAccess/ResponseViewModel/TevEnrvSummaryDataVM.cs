/*
 * Defines a FLTNO/VEHNO row and a list type pairing an ErrorModelcs with those rows, null until
 * assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryDataVM
{
    public class TevEnrvSummaryData
    {
        public string FLTNO { get; set; }
        public string VEHNO { get; set; }
    }

    public class TevEnrvSummaryDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TevEnrvSummaryData> tevEnrvSummaryDatas { get; set; }
    }
}
