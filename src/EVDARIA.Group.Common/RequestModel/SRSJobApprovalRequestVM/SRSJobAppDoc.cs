/*
 * Request shape naming a document by DIV_CODE, FLTBRN, DOCNO and DOCDT; the date stays an unparsed
 * string.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppDoc
    {
        public int DIV_CODE { get; set; }
        public string FLTBRN { get; set; }
        public string DOCNO { get; set; }
        public string DOCDT { get; set; }
    }
}
