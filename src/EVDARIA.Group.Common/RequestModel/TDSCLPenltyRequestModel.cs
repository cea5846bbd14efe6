/*
 * Request shape of four strings: login_brn, TCSNO, the TCSDT date and ROUTENO.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TDSCLPenltyRequestModel
    {
        public string login_brn { get; set; }
        public string TCSNO { get; set; }
        public string TCSDT { get; set; }
        public string ROUTENO { get; set; }
    }
}
