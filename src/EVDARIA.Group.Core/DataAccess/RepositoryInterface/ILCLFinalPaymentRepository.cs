/*
 * Declares LCL final payment data access. Reads for account codes, check boxes, supplier invoice
 * details, bind data and load data return typed lists named with full namespaces. The pop-up, show
 * and TDS list reads return DataTable, whose columns the interface does not fix.
 * LCLFinalPaymentSaveData and LCLFinalPaymentTdsData return ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Data;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ILCLFinalPaymentRepository
    {
        EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentAccountCodeVM.LCLFinalPaymentAccountCodeList LCLFinalPaymentAccountCodeList(LCLFinalPaymentAccountCodeRequestVM inputParameter);

        /// <summary>
        /// Shares LCLFinalPaymentCheckBoxRequestVM with LCLFinalPaymentCheckBoxList but returns
        /// bind data.
        /// </summary>
        EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentBindDataVM.LCLFinalPaymentBindDataList LCLFinalPaymentBindDataList(LCLFinalPaymentCheckBoxRequestVM inputParameter);

        EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentCheckBoxVM.LCLFinalPaymentCheckBoxList LCLFinalPaymentCheckBoxList(LCLFinalPaymentCheckBoxRequestVM inputParameter);

        EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentgetSupplierInvoiceDetailVM.LCLFinalPaymentgetSupplierInvoiceDetailList LCLFinalPaymentgetSupplierInvoiceDetailList(LCLFinalPaymentgetSupplierInvoiceDetailRequestVM inputParameter);

        EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentLoadDataVM.LCLFinalPaymentLoadDataList LCLFinalPaymentLoadDataList(LCLFinalPaymentLoadDataRequestVM inputParameter);

        DataTable LCLFinalPaymentPopUpDataList(LCLFinalPaymentPopUpDataListRequestVM inputParameter);

        ErrorModelcs LCLFinalPaymentSaveData(LCLFinalPaymentSaveDataRequestVM inputParameter);

        DataTable LCLFinalPaymentShowDataList(LCLFinalPaymentShowDataRequestVM inputParameter);

        /// <summary>
        /// This returns ErrorModelcs, while LCLFinalPaymentTdsDataList returns rows as a DataTable.
        /// Each takes its own request type.
        /// </summary>
        ErrorModelcs LCLFinalPaymentTdsData(LCLFinalPaymentTdsDataRequestVM inputParameter);

        DataTable LCLFinalPaymentTdsDataList(LCLFinalPaymentTdsDataListRequestVM inputParameter);
    }
}
