/*
 * Declares milk run customer data access. The customer, bill, show and add-row reads return
 * DataTable, and the item data bound read returns a list type imported statically. The submit,
 * update and button submit calls return ErrorModelcs.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunCustomerItemDataBoundVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IMilkRunCustomerRepository
    {
        DataTable getMilkRunCustomerDtl(MilkRunCustomerReqCustomerDtl inputParameter);

        DataTable getMilkRunCustomerBillDtl(MilkRunCustomerReqBillDtl inputParameter);

        DataTable getMilkRunCustomerShowData(MilkRunCustomerReqShow inputParameter);

        DataTable getMilkRunCustomerAddRowData(MilkRunCustomerReq inputParameter);

        MilkRunCustomerItemDataBoundList getMilkRunCustomerItemDataBoundData(MilkRunCustomerReqItemDataBound inputParameter);

        ErrorModelcs MilkRunCustomerSubmitData(MilkRunCustomerReqSubmit inputParameter);

        ErrorModelcs MilkRunCustomerUpdateData(MilkRunCustomerReqUpdate inputParameter);

        /// <summary>
        /// MilkRunCustomerBtnSubmitData is a separate member from MilkRunCustomerSubmitData with
        /// its own request type, though both return ErrorModelcs.
        /// </summary>
        ErrorModelcs MilkRunCustomerBtnSubmitData(MilkRunCustomerReqBtnSubmit inputParameter);
    }
}
