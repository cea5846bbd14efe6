/*
 * Declares no members, so an instance holds no values.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReq
    {
    }
}
