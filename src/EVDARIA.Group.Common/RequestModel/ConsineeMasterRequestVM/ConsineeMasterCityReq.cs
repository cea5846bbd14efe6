/*
 * Holds a single branch string, which stays null until a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterCityReq
    {
        public string branch { get; set; }
    }
}
