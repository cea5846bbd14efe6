/*
 * Holds four strings; V_BILDT is text, so any date format passes through unchecked.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSIRNDtlreq
    {
        public string roleType { get; set; }
        public string brnCode { get; set; }
        public string V_BILNO { get; set; }
        public string V_BILDT { get; set; }
    }
}
