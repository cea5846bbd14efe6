/*
 * Request body of three strings (division, yard and login branch) for a gate-in query. Any value
 * not set stays null.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class GateInShowConVin
    {
        public string DivisionCode { get; set; }
        public string YardCode { get; set; }
        public string LoginBranch { get; set; }
    }
}
