/*
 * Request of three code strings: BKGBRN, DLYBRN and CNEECD.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class getCneeDistRequestModel
    {
        public string BKGBRN { get; set; }
        public string DLYBRN { get; set; }
        public string CNEECD { get; set; }
    }
}
