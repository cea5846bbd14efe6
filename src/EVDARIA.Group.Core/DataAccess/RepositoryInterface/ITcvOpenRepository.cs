/*
 * Contract for the TcvOpen screen. It has six lookups (vehicle numbers, vehicle detail, route,
 * other route, location, rate) and a save. All seven take the same GetTcvOpenRequestModel, so one
 * request object carries the inputs for every step.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.ViewModels;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ITcvOpenRepository
    {
        VehnoVM.VehnoList GetVehNo(GetTcvOpenRequestModel getTcvOpenRequestModel);

        GetVhnDtlVM.VehDTL_list GetVehDtl(GetTcvOpenRequestModel getTcvOpenRequestModel);

        GetRouteVM.RouteList GetRoute(GetTcvOpenRequestModel getTcvOpenRequestModel);

        GetOthRouteVM.OtherRouteList GetOthRoute(GetTcvOpenRequestModel getTcvOpenRequestModel);

        GetLocationVM.LocList GetLoc(GetTcvOpenRequestModel getTcvOpenRequestModel);

        GetRateVM.Rate_list GetRate(GetTcvOpenRequestModel getTcvOpenRequestModel);

        ErrorModelcs SaveData(GetTcvOpenRequestModel getTcvOpenRequestModel);
    }
}
