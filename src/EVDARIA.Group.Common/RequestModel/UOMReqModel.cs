/*
 * Carries Payment_At, bkg_brn, dly_brn, cnor_code, cnee_code, basis and segment as seven strings
 * that stay null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class UOMReqModel
    {
        public string Payment_At { get; set; }
        public string bkg_brn { get; set; }
        public string dly_brn { get; set; }
        public string cnor_code { get; set; }
        public string basis { get; set; }
        public string cnee_code { get; set; }
        public string segment { get; set; }
    }
}
