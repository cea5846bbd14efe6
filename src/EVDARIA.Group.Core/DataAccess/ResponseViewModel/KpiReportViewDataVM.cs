/*
 * Defines two row types with the same BRNCD and CUSTCD string fields and a wrapper that holds one
 * list of each plus an ErrorModelcs. Since the shapes match, only the list a row sits in tells the
 * two apart.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportViewDataVM
{
    public class KpiReportViewDataP
    {
        public string BRNCD { get; set; }
        public string CUSTCD { get; set; }
    }

    public class KpiReportViewDataR
    {
        public string BRNCD { get; set; }
        public string CUSTCD { get; set; }
    }

    public class KpiReportViewDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<KpiReportViewDataP> kpiReportViewDataPs { get; set; }
        /// <summary>
        /// A separate property from the list above, so its count need not match and it can stay
        /// null on its own.
        /// </summary>
        public List<KpiReportViewDataR> kpiReportViewDataRs { get; set; }
    }
}
