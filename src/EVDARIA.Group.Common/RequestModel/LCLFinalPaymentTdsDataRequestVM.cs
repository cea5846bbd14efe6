/*
 * Carries double amounts and an int DivisionCode, all zero when unset, alongside three strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentTdsDataRequestVM
    {
        public string LoginBranchCode { get; set; }
        /// <summary>
        /// VendorCode is typed double, so a code with leading zeros or letters cannot be held in
        /// it.
        /// </summary>
        public double VendorCode { get; set; }
        public string PayTo { get; set; }
        public string LclDate { get; set; }
        public double BalAmount { get; set; }
        public double HandAmount { get; set; }
        public double OtherAmount { get; set; }
        public double DeductionAmount { get; set; }
        public int DivisionCode { get; set; }
    }
}
