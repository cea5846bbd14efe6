/*
 * Holds Supplier, ItemCodeLike, BranchCode and CustomerCode, all strings, and the type applies no
 * pattern matching itself.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterWagesDataItemRequestVM
    {
        public string Supplier { get; set; }
        public string ItemCodeLike { get; set; }
        public string BranchCode { get; set; }
        public string CustomerCode { get; set; }
    }
}
