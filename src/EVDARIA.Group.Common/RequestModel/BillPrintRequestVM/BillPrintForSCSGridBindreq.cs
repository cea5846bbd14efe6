/*
 * Groups six strings; DivisionCode is text here, while some other holders keep a division code as
 * a double or an int.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSGridBindreq
    {
        public string DivisionCode { get; set; }
        public string BranchCode { get; set; }
        public string CustomerCode { get; set; }
        public string BillType { get; set; }
        public string FrmDate { get; set; }
        public string ToDate { get; set; }
    }
}
