/*
 * Three IOFLHV report queries, each with its own request model and each returning an untyped
 * DataTable: a branch list, an Flt number list and the report rows.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IOFLHVReportRepository
    {
        DataTable IOFLHVReportFltBranchList(IOFLHVReportFltBranchListRequestVM inputPrameter);
        DataTable IOFLHVReportFltNoList(IOFLHVReportFltNoListRequestVM inputPrameter);
        DataTable IOFLHVReportShowDataList(IOFLHVReportShowDataListRequestVM inputPrameter);
    }
}
