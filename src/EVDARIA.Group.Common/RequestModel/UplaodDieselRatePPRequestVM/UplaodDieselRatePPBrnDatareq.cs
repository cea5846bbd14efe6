/*
 * Carries divCode as a double and loginBrn and acCntr as strings.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPBrnDatareq
    {
        public double divCode { get; set; }
        public string loginBrn { get; set; }
        public string acCntr { get; set; }
    }
}
