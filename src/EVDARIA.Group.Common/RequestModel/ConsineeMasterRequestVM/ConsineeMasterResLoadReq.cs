/*
 * Declares a class with no members, so every instance carries no data at all.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterResLoadReq
    {
    }
}
