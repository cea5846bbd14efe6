/*
 * Declares two KYT attendance reads: report rows from KYTAttandanceRptShow and fleet branches from
 * LYTAttandanceRptFleetBrn, each returning its own list type.
 */
using EVDARIA.Group.Common.RequestModel.KYTAttandanceRptRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IKYTAttandanceRptRepository
    {
        KYTAttandanceRptShowDataList GetKYTAttandanceReport(KYTAttandanceRptShow kYTAttandanceRptShow);

        LYTAttandanceRptFleetBrnDataList GetKYTAttandanceFleetBranches(LYTAttandanceRptFleetBrn lYTAttandanceRptFleetBrn);
    }
}
