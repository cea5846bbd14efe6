/*
 * Wraps ErrorModelcs with a list of BillPrintForSCSBillDtl rows, which is null when unassigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM
{
    public class BillPrintForSCSBillDtlList
    {
        public ErrorModelcs Error { get; set; }
        public List<BillPrintForSCSBillDtl> forSCSBillDtls { get; set; }
    }
}
