/*
 * Defines a row of three strings, FLTNO, VOUNO and VOUDT, and a list type pairing an ErrorModelcs
 * with such rows, null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryBindDataVM
{
    public class TevEnrvSummaryBindData
    {
        public string FLTNO { get; set; }
        public string VOUNO { get; set; }
        public string VOUDT { get; set; }
    }

    public class TevEnrvSummaryBindDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TevEnrvSummaryBindData> tevEnrvSummaryBindDatas { get; set; }
    }
}
