/*
 * Holds Supplier, OldRecord, BranchCode and CustomerCode as strings, with OldRecord stored as text
 * rather than a boolean.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterWagesDataRequestVM
    {
        public string Supplier { get; set; }
        public string OldRecord { get; set; }
        public string BranchCode { get; set; }
        public string CustomerCode { get; set; }
    }
}
