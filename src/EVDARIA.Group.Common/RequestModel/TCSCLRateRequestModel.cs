/*
 * Request shape of string keys login_brn, TCSNO, TCSDT, FLEETNO, ROUTENO and VNDRCODE, plus CLNWT
 * as a double defaulting to zero.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TCSCLRateRequestModel
    {
        public string login_brn { get; set; }
        public string TCSNO { get; set; }
        public string TCSDT { get; set; }
        public string FLEETNO { get; set; }
        public string ROUTENO { get; set; }
        public string VNDRCODE { get; set; }
        public double CLNWT { get; set; }
    }
}
