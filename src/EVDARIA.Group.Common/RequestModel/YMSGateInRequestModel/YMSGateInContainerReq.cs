/*
 * Pairs a Text string with a Contype string in one request.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateInContainerReq
    {
        public string Text { get; set; }
        public string Contype { get; set; }
    }
}
