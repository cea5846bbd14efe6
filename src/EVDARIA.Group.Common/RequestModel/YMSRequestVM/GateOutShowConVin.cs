/*
 * Same shape as GateInShowConVin without the yard code: only division and login branch, as
 * strings.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class GateOutShowConVin
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
    }
}
