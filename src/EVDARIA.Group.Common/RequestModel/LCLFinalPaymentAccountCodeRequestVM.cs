/*
 * Pairs AcntrCode and BankCode strings, both null until set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentAccountCodeRequestVM
    {
        public string AcntrCode { get; set; }
        public string BankCode { get; set; }
    }
}
