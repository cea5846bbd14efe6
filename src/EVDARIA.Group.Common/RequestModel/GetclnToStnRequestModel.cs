/*
 * Carries five string filters, LOGINBRN, VEHNO, DIVCODE, MODE_TYP and TYP, with no default beyond
 * null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class GetclnToStnRequestModel
    {
        public string LOGINBRN { get; set; }
        public string VEHNO { get; set; }
        public string DIVCODE { get; set; }
        public string MODE_TYP { get; set; }
        public string TYP { get; set; }
    }
}
