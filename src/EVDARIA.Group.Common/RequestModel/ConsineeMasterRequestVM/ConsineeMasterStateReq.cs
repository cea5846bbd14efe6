/*
 * Holds a city and a branch string, each null unless a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterStateReq
    {
        public string city { get; set; }
        public string branch { get; set; }
    }
}
