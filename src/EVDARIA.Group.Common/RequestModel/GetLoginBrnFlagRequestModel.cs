/*
 * Wraps one string, login_brn, which defaults to null when unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class GetLoginBrnFlagRequestModel
    {
        public string login_brn { get; set; }
    }
}
