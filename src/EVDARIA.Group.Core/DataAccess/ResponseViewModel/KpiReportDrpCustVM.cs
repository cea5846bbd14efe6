/*
 * Declares a CUSTCD/CUSTNM row and a wrapper pairing an ErrorModelcs with a list of those rows,
 * both directly in the namespace. The list is null until assigned.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportDrpCustVM
{
    public class KpiReportDrpCust
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }

    public class KpiReportDrpCustList
    {
        public ErrorModelcs Error { get; set; }
        public List<KpiReportDrpCust> kpiReportDrpCusts { get; set; }
    }
}
