/*
 * Contract for YMS gate-in data. Three lookups return types nested in YMSGateInResponseModel, the
 * city lookup does the same, and four saves return ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IYMSGateInRepository
    {
        /// <summary>
        /// GetCommodityList and GetContainerList take the same YMSGateInContainerReq type but
        /// return different list types.
        /// </summary>
        YMSGateInResponseModel.YMSGateInCommodityList GetCommodityList(YMSGateInContainerReq inputParameter);

        YMSGateInResponseModel.YMSGateInContainerList GetContainerList(YMSGateInContainerReq inputParameter);

        YMSGateInResponseModel.YMSGateInCustomerYardTerminalList GetCustomerYardTerminalList(YMSGateInCustomerYardTerminalReq inputParameter);

        ErrorModelcs GetGateInOutSave(YMSGateInSaveReq inputParameter);

        YMSGateInResponseModel.YMSGateInCityList GetCityList(YMSGateInCityReq inputParameter);

        ErrorModelcs SurveyorSave(YMSGateInSurveyorSaveReq inputParameter);

        ErrorModelcs SlotSave(YMSGateInSlotSaveReq inputParameter);

        ErrorModelcs JobAsignSave(YMSGateJobAsignSave inputParameter);
    }
}
