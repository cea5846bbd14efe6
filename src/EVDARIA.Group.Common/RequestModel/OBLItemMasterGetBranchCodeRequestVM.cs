/*
 * Wraps one BranchCode string, which is null when unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class OBLItemMasterGetBranchCodeRequestVM
    {
        public string BranchCode { get; set; }
    }
}
