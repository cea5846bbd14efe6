/*
 * Declares KPI report data access. The branch code, customer dropdown, load and view reads return
 * typed lists, and KpiReportProcess returns ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportBranchCodeVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportDrpCustVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportLoadDataListVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportViewDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IKpiReportRepository
    {
        KpiReportBranchCodeList KpiReportBranchCodeList(KpiReportBranchCodeRequestVM inputParameter);
        KpiReportDrpCustList KpiReportDrpCustList(KpiReportDrpCustRequestVM inputParameter);
        KpiReportLoadDataList KpiReportLoadDataList(KpiReportLoadDataListRequestVM inputParameter);
        ErrorModelcs KpiReportProcess(KpiReportProcessRequestVM inputParameter);
        /// <summary>
        /// Takes the same KpiReportBranchCodeRequestVM as KpiReportBranchCodeList, so both calls
        /// read one request shape.
        /// </summary>
        KpiReportViewDataList KpiReportViewDataList(KpiReportBranchCodeRequestVM inputParameter);
    }
}
