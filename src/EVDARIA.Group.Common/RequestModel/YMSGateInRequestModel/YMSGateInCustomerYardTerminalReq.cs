/*
 * Wraps one LoginBrn string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateInCustomerYardTerminalReq
    {
        public string LoginBrn { get; set; }
    }
}
