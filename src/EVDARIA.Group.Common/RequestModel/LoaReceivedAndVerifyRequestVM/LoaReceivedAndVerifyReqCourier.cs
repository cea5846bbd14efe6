/*
 * Holds a double acYear, zero by default, with region, controlling and branchCode strings.
 */
namespace EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM
{
    public class LoaReceivedAndVerifyReqCourier
    {
        public double acYear { get; set; }
        public string region { get; set; }
        public string controlling { get; set; }
        public string branchCode { get; set; }
    }
}
