/*
 * Declares ChallanV1 data access: page-load data, an outgoing-challan save, and BRNMust, division,
 * fleet, vehicle-document and Load2 lookups, each with its own request type. SaveOutGoingChallan
 * and GetChallanOutGoingBTNOK return only an ErrorModelcs, so the latter returns no data despite
 * its Get prefix.
 */
using EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IChallanV1Repository
    {
        ChallanV1DataVM.ChallanPageLoadData GetChallanLoadData(ChallanLoad challanLoad);

        ErrorModelcs SaveOutGoingChallan(ChallanOutgoingSave challanOutgoingSave);

        ChallanV1DataVM.ChallanOutGoingBRNMustList ChallanOutGoingBRNMustData(ChallanOutGoingBRNMust challanOutGoingBRNMust);

        ChallanV1DataVM.ChallanOutGoingDivDataList GetChallanOutGoingDivData(ChallanOutGoingDiv challanOutGoingDiv);

        ChallanV1DataVM.ChallanOutGoingFleetsDataList GetChallanOutGoingFleetData(ChallanOutGoingFleets challanOutGoingFleets);

        ChallanV1DataVM.ChallanOutGoingVehDocList GetChallanOutGoingVehDoc(ChallanOutGoingVehDoc challanOutGoingVehDoc);

        ChallanV1DataVM.ChallanOutGoingLoad2DataList GetChallanOutGoingLoad2(ChallanOutGoingLoad2 challanOutGoingLoad2);

        ErrorModelcs GetChallanOutGoingBTNOK(ChallanOutGoingBTNOK challanOutGoingBTNOK);
    }
}
