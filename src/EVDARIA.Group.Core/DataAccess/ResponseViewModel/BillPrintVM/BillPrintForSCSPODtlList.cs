/*
 * Holds one PO_NUM/PO_DATE string pair with ErrorModelcs, not a collection.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM
{
    public class BillPrintForSCSPODtlList
    {
        public ErrorModelcs Error { get; set; }
        public string PO_NUM { get; set; }
        public string PO_DATE { get; set; }
    }
}
