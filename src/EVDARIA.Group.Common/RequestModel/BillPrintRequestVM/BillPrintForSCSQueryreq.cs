/*
 * Groups six strings in one object; each is null until set, and BillDate is text with no format
 * enforced.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSQueryreq
    {
        public string DivisionCode { get; set; }
        public string Branch { get; set; }
        public string CustCode { get; set; }
        public string BillNo { get; set; }
        public string BillType { get; set; }
        public string BillDate { get; set; }
    }
}
