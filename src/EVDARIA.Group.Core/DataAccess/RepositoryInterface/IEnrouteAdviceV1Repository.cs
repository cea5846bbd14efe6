/*
 * Declares enroute advice reads for fleet, load, vehicle and advice data, plus one save returning
 * ErrorModelcs. All result lists are nested in EnrouteAdviceV1DataVM, and the request types come
 * from EnrouteAdviceV1RequestVM through a static import.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Common.RequestModel.EnrouteAdviceV1RequestVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IEnrouteAdviceV1Repository
    {
        EnrouteAdviceV1DataVM.EnroutAdviceFleetDataList GetEAFleetData(EnroutAdviceFleet enroutAdviceFleet);
        EnrouteAdviceV1DataVM.EnroutAdviceLoadDataList GetEALoadData(EnroutAdviceLoad enroutAdviceLoad);
        EnrouteAdviceV1DataVM.EnroutAdviceVehcilesDataList GetEAVehicles(EnroutAdviceVehciles enroutAdviceVehciles);
        EnrouteAdviceV1DataVM.EnroutAdviceDataList GetEnrouteAdviceData(EnroutAdviceFetch enroutAdviceFetch);
        ErrorModelcs SaveEnrouteAdvice(EnroutAdviceSave enroutAdviceSave);
    }
}
