/*
 * Carries update values for one record: branch, supplier and customer codes, tbb, mrnInv, address,
 * city and billOption strings, plus pinCode as a double that defaults to zero.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqUpdate
    {
        public string loginBranch { get; set; }
        public string suppCode { get; set; }
        public string tbb { get; set; }
        public string mrnInv { get; set; }
        public string addrs { get; set; }
        public string city { get; set; }
        public double pinCode { get; set; }
        public string billOption { get; set; }
        public string custCode { get; set; }
    }
}
