/*
 * Declares a lookup from a ChallanMiniNo request and an unload save. Both request types are nested
 * in ChallanUnloadRequestVM, and the save returns only an ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IChallanUnloadRepository
    {
        ChallanUnloadDataVM.ChallanMiniNoDataList GetChallanMinNo(ChallanUnloadRequestVM.ChallanMiniNo challanMiniNo);

        ErrorModelcs SaveChallanUnload(ChallanUnloadRequestVM.ChallanUnloadSave challanUnloadSave);
    }
}
