/*
 * Three strings plus BASEAMT, an integer, so it cannot carry a fractional amount.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TCSCLTdsRateRequestModel
    {
        public string login_brn { get; set; }
        public string DIVCD { get; set; }
        public string ven_pan_no { get; set; }
        public int BASEAMT { get; set; }
    }
}
