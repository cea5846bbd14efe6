/*
 * Wraps one SearchQry string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateInCityReq
    {
        public string SearchQry { get; set; }
    }
}
