/*
 * Request body holding login_brn, CNSNO and EWBNO, all strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class SaveEWBCNSRequestModel
    {
        public string login_brn { get; set; }
        public string CNSNO { get; set; }
        public string EWBNO { get; set; }
    }
}
