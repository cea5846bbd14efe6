/*
 * Declares bill-submission data access, each method with a request type named after it. The
 * branch, customer code, customer contact detail, bill detail and ANXRDTL lookups return typed
 * lists. Despite its get prefix, getBillSubmisionRequestModel_Save is the write, and it returns
 * only an ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.BillSubmisionRequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillSubmisionResponseVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IBillSubmisionRepository
    {
        BillSubmisionResponseVM_List getBillSubmisionRequestModel_GetBranch(BillSubmisionRequestModel_GetBranch inputParameter);
        BillSubmisionResponseVM_GetCustDtldatalist getBillSubmisionRequestModel_GetCustcode(BillSubmisionRequestModel_GetCustcode inputParameter);
        BillSubmision_GetCustCodeContactDtl getBillSubmisionRequestModel_GetCustcodeContactDtl(BillSubmisionRequestModel_GetCustcodeContactDtl inputParameter);
        BillSubmisionResponseVM_GetBillDtldatalist getBillSubmisionRequestModel_GetBilldtl(BillSubmisionRequestModel_GetBilldtl inputParameter);
        BillSubmisionResponseVM_ANXRDTLdatalist getBillSubmisionRequestModel_GET_ANXRDTL(BillSubmisionRequestModel_GET_ANXRDTL inputParameter);
        ErrorModelcs getBillSubmisionRequestModel_Save(BillSubmisionRequestModel_Save inputParameter);
    }
}
