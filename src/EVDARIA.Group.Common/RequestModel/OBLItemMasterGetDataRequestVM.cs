/*
 * Pairs CustomerCode and ItemCode, both kept as strings here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class OBLItemMasterGetDataRequestVM
    {
        public string CustomerCode { get; set; }
        public string ItemCode { get; set; }
    }
}
