/*
 * Wraps ErrorModelcs with a list of BillPrintForSCSCust rows, which is null when unassigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM
{
    public class BillPrintForSCSCustList
    {
        public ErrorModelcs Error { get; set; }
        public List<BillPrintForSCSCust> forSCSCusts { get; set; }
    }
}
