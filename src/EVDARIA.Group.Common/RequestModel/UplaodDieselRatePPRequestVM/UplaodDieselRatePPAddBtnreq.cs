/*
 * Carries one rate entry to add: panNo, division, branch, service, supplier code and name,
 * location, rate, effective dates, login user and branch, and fuel. divCd, srvc and rate are
 * doubles and are 0 unless set. fromEff and toEff are strings, so no date format is checked here.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPAddBtnreq
    {
        public string panNo { get; set; }
        public double divCd { get; set; }
        public string brnCd { get; set; }
        public double srvc { get; set; }
        public string suppCd { get; set; }
        public string suppName { get; set; }
        public string loc { get; set; }
        public double rate { get; set; }
        public string fromEff { get; set; }
        public string toEff { get; set; }
        public string loginUser { get; set; }
        public string loginbrn { get; set; }
        public string fuel { get; set; }
    }
}
