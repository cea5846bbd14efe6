/*
 * Holds suppCode, custCode and branchCode as three strings, each null until assigned.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqShow
    {
        public string suppCode { get; set; }
        public string custCode { get; set; }
        public string branchCode { get; set; }
    }
}
