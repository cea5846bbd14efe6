/*
 * Describes one row: a FLAG string, supplier and address strings, and three doubles, pinCode,
 * distance and mob, which default to zero.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqSubmitListreq
    {
        public string FLAG { get; set; }
        public string suppCode { get; set; }
        public string suppName { get; set; }
        public string suppBrn { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        /// <summary>
        /// As a double, pinCode drops any leading zeros, and the same holds for mob.
        /// </summary>
        public double pinCode { get; set; }
        public string V_BOUND { get; set; }
        public string xDocBranch { get; set; }
        public string supCust { get; set; }
        public string mrnInv { get; set; }
        public string tbb { get; set; }
        /// <summary>
        /// txtTat is a string, so no numeric range is enforced on it.
        /// </summary>
        public string txtTat { get; set; }
        public string custZN { get; set; }
        public double distance { get; set; }
        public string emailId { get; set; }
        public string emailCC { get; set; }
        public double mob { get; set; }
    }
}
