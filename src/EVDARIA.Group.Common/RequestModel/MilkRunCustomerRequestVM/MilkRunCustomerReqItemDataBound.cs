/*
 * Pairs branchCode and divisionCode strings, with no default beyond null.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqItemDataBound
    {
        public string branchCode { get; set; }
        public string divisionCode { get; set; }
    }
}
