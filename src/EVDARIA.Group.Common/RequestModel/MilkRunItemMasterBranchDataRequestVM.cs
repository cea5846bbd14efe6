/*
 * Wraps one BranchCode string, which is null until a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterBranchDataRequestVM
    {
        public string BranchCode { get; set; }
    }
}
