/*
 * Request body pairing login_brn with TCSNO, both strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TCSDTLRequestModel
    {
        public string login_brn { get; set; }
        public string TCSNO { get; set; }
    }
}
