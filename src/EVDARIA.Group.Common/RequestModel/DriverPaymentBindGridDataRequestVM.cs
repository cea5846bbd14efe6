/*
 * Holds CustomerCode and BranchCode strings, both defaulting to null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverPaymentBindGridDataRequestVM
    {
        public string CustomerCode { get; set; }
        public string BranchCode { get; set; }
    }
}
