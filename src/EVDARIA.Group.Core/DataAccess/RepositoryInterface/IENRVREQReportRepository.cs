/*
 * Declares two report reads, each taking a request model from ENRVREQReportRequestVM and returning
 * its own list type: one for report rows and one for branch data.
 */
using EVDARIA.Group.Common.RequestModel.ENRVREQReportRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ENRVREQReportDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IENRVREQReportRepository
    {
        ENRVREQReportShowDataList GetENREQReport(ENRVREQReportShow eNRVREQReportShow);

        ENRVReportBranchDataList GetENREQReportBranch(ENRVReportBranch eNRVReportBranch);
    }
}
