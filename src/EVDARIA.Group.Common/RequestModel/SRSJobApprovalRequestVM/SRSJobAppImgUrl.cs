/*
 * Request shape locating a document by COMPCODE and DIVCD as integers, which default to zero, plus
 * DOCTYP, DOCNO, DOCBRN and a string DOCDT.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppImgUrl
    {
        public int COMPCODE { get; set; }
        public int DIVCD { get; set; }
        public string DOCTYP { get; set; }
        public string DOCNO { get; set; }
        public string DOCBRN { get; set; }
        public string DOCDT { get; set; }
    }
}
