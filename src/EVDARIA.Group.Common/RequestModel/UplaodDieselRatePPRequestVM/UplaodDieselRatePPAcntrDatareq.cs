/*
 * Holds divCode as a double, which is 0 unless set, and loginBrn, regionCd and acCntr as strings.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPAcntrDatareq
    {
        public double divCode { get; set; }
        public string loginBrn { get; set; }
        public string regionCd { get; set; }
        public string acCntr { get; set; }
    }
}
