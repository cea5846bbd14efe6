/*
 * Pairs a BranchCode string with CustomerCode typed as a double.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterSupplierDataRequestVM
    {
        public string BranchCode { get; set; }
        public double CustomerCode { get; set; }
    }
}
