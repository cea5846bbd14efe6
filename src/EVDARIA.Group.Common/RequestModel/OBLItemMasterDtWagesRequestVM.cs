/*
 * Pairs a BranchCode string with CustomerCode stored as a double.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class OBLItemMasterDtWagesRequestVM
    {
        public string BranchCode { get; set; }
        public double CustomerCode { get; set; }
    }
}
