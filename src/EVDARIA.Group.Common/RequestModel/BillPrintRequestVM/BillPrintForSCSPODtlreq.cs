/*
 * Groups four strings; billDt is text, so nothing on this object validates the date.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSPODtlreq
    {
        public string custCd { get; set; }
        public string brnCd { get; set; }
        public string billNo { get; set; }
        public string billDt { get; set; }
    }
}
