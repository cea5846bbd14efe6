/*
 * Holds PayMode and BranchCode strings, both null by default.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverPaymentPayModeRequestVM
    {
        public string PayMode { get; set; }
        public string BranchCode { get; set; }
    }
}
