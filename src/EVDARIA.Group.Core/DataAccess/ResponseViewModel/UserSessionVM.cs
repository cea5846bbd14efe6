/*
 * Holds three strings, EMPCD, BRNCD and BRNNM, with no defaults or checks.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class UserSessionVM
    {
        public string EMPCD { get; set; }
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }
}
