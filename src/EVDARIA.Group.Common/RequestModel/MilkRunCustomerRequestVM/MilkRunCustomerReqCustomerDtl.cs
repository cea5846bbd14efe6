/*
 * Wraps one branchCode string, which is null when a caller leaves it unset.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqCustomerDtl
    {
        public string branchCode { get; set; }
    }
}
