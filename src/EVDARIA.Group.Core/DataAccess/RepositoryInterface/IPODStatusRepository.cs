/*
 * Single-method contract that maps a PODSTS request to the PODSTSDataList nested inside
 * PODStatusDataVM.
 */
using EVDARIA.Group.Common.RequestModel.PODStatusRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IPODStatusRepository
    {
        PODStatusDataVM.PODSTSDataList GetPODSData(PODSTS pODSTS);
    }
}
