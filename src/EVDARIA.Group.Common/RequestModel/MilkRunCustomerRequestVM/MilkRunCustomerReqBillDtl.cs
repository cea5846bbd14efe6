/*
 * Pairs branchCode and custCode strings, both null until set.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqBillDtl
    {
        public string branchCode { get; set; }
        public string custCode { get; set; }
    }
}
