/*
 * Describes one entry with string keys and a double Amount, which defaults to zero when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentSaveDataCns
    {
        public string CnsBrn { get; set; }
        public string CnsNo { get; set; }
        public string CnsDate { get; set; }
        public string CustomerCode { get; set; }
        public double Amount { get; set; }
    }
}
