/*
 * Holds four strings; fromDt and toDt are text, and nothing here checks the range.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSBillDtlreq
    {
        public string custCd { get; set; }
        public string brnCd { get; set; }
        public string fromDt { get; set; }
        public string toDt { get; set; }
    }
}
