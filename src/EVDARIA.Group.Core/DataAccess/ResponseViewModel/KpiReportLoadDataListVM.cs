/*
 * Declares a BRNCD/BRNNM row and a wrapper that returns a list of them with an ErrorModelcs. The
 * list has no initializer, so callers must check it before iterating.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportLoadDataListVM
{
    public class KpiReportLoadData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class KpiReportLoadDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<KpiReportLoadData> kpiReportLoadDatas { get; set; }
    }
}
