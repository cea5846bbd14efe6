/*
 * Pairs BranchCode and LoginBranch strings, both null until assigned.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class OBLItemMasterGetCustomerRequestVM
    {
        public string BranchCode { get; set; }
        public string LoginBranch { get; set; }
    }
}
