/*
 * Defines a BRNCD/BRNNM row, a CUSTCD/CUSTNM row and a wrapper returning one list of each with an
 * ErrorModelcs, all at namespace level rather than nested. The two lists are independent
 * properties, so either can be null or differ in length from the other.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportBranchCodeVM
{
    public class KpiReportBranchCodePData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class KpiReportBranchCodeRData
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }

    public class KpiReportBranchCodeList
    {
        public ErrorModelcs Error { get; set; }
        public List<KpiReportBranchCodePData> kpiReportBranchCodePDatas { get; set; }
        public List<KpiReportBranchCodeRData> kpiReportBranchCodeRDatas { get; set; }
    }
}
