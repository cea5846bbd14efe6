/*
 * Pairs two string codes, login_brn and to_brn, each null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class GetCNSCLNDtlRequestModel
    {
        public string login_brn { get; set; }
        public string to_brn { get; set; }
    }
}
