/*
 * Holds supplier code, name and e-mail strings, with MOB stored as a double, which cannot keep
 * leading zeros.
 */
namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqBtnSubmit1
    {
        public string SUPPCODE { get; set; }
        public string SUPPNM { get; set; }
        public string EMAILID { get; set; }
        public double MOB { get; set; }
    }
}
