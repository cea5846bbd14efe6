/*
 * Holds LoginBranch, CnsNo, CnsDate, CnorPan and KamName, five strings, with CnsDate kept as
 * unparsed text.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EwayBillSaveKamDetails
    {
        public string LoginBranch { get; set; }
        public string CnsNo { get; set; }
        public string CnsDate { get; set; }
        public string CnorPan { get; set; }
        public string KamName { get; set; }
    }
}
