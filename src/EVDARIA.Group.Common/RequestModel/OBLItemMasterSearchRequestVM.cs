/*
 * Holds a BranchCode string, CustomerCode as a double and an ItemCode string.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class OBLItemMasterSearchRequestVM
    {
        public string BranchCode { get; set; }
        public double CustomerCode { get; set; }
        public string ItemCode { get; set; }
    }
}
