/*
 * Declares two EWB MIS report reads. Both results are list types nested inside EWBMisRepotDataVM:
 * one comes from a GSTIN request and one from a show request.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.EWBMisRepotRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.EWBMisRepot;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IEWBMisRepotRepository
    {
        EWBMisRepotDataVM.EWBMisRepotGSTINDataList GetEWBMisGSTIN(EWBMisRepotGstin eWBMisRepotGstin);
        EWBMisRepotDataVM.EWBMisRepotShowDataList GetEWBMISReport(EWBMisRepotShow eWBMisRepotShow);
    }
}
