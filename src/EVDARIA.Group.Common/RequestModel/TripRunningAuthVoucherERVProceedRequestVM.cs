/*
 * Request shape of six strings: divisionCode, branchCode, fromCity, toCity, nextBkgBrn and
 * eravToBrn, none validated or defaulted here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherERVProceedRequestVM
    {
        public string divisionCode { get; set; }
        public string branchCode { get; set; }
        public string fromCity { get; set; }
        public string toCity { get; set; }
        public string nextBkgBrn { get; set; }
        public string eravToBrn { get; set; }
    }
}
