/*
 * Pairs a login branch with a branch code, both as strings.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPGridBindreq
    {
        public string loginBrn { get; set; }
        public string brnCode { get; set; }
    }
}
