/*
 * Declares bill-print data access for SCS. Customer, PODtl and BillDtl lookups return typed lists,
 * while the IRN detail and grid lookups return untyped DataTables whose columns the caller must
 * know. BillPrintForSCSUpdateBtn returns only an ErrorModelcs, and BillPrintForSCSQuery returns
 * its own query type.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.BillPrintRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IBillPrintRepository
    {
        BillPrintForSCSCustList getBillPrintForSCSCustData(BillPrintForSCSCustreq inputParameter);

        BillPrintForSCSPODtlList getBillPrintForSCSPODtlData(BillPrintForSCSPODtlreq inputParameter);

        BillPrintForSCSBillDtlList getBillPrintForSCSBillDtlData(BillPrintForSCSBillDtlreq inputParameter);

        DataTable getBillPrintForSCSIRNDtlData(BillPrintForSCSIRNDtlreq inputParameter);

        ErrorModelcs BillPrintForSCSUpdateBtn(BillPrintForSCSUpdateBtnreq inputParameter);

        DataTable getBillPrintForSCSGridtlData(BillPrintForSCSGridBindreq inputParameter);

        BillPrintForSCSQuery BillPrintForSCSQuery(BillPrintForSCSQueryreq inputParameter);
    }
}
