/*
 * Wraps a single PickUpBranch string, which is null when not set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PickUpSheetPrintingCustomerDetailsRequestVM
    {
        public string PickUpBranch { get; set; }
    }
}
