/*
 * Pairs BranchCode and LoginBranchCode, both strings with no checks.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterGetCustomerRequestVM
    {
        public string BranchCode { get; set; }
        public string LoginBranchCode { get; set; }
    }
}
