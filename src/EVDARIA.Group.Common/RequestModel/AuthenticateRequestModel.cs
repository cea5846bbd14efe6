/*
 * Carries five strings as one object; any one a caller leaves unset stays null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class AuthenticateRequestModel
    {
        public string UserCode { get; set; }
        public string Password { get; set; }
        public string Branch { get; set; }
        public string Type { get; set; }
        public string AcYear { get; set; }
    }
}
