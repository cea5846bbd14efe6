/*
 * Holds LOGIN_BRN, REFNO, REFBRN and FLG as four strings of one request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VEHInOutGetDataRequestModel
    {
        public string LOGIN_BRN { get; set; }
        public string REFNO { get; set; }
        public string REFBRN { get; set; }
        public string FLG { get; set; }
    }
}
