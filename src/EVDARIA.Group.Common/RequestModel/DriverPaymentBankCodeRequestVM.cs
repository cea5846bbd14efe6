/*
 * Pairs a BankCode string with a BranchCode string, each null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverPaymentBankCodeRequestVM
    {
        public string BankCode { get; set; }
        public string BranchCode { get; set; }
    }
}
