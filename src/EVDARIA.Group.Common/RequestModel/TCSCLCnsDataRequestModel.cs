/*
 * Request shape of five strings: login_brn, TCSNO, the TCSDT date, CNSNO and FLAG.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TCSCLCnsDataRequestModel
    {
        public string login_brn { get; set; }
        public string TCSNO { get; set; }
        public string TCSDT { get; set; }
        public string CNSNO { get; set; }
        public string FLAG { get; set; }
    }
}
