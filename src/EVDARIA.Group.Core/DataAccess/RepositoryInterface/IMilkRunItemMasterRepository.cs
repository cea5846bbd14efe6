/*
 * Declares milk run item master data access. The branch, supplier, wages and customer reads return
 * typed lists, and MilkRunItemMasterSaveData returns ErrorModelcs. Request types are written with
 * full EVDARIA.Group.Common.RequestModel paths because that namespace is not imported here.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterSupplierDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterWagesDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterGetCustomerVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IMilkRunItemMasterRepository
    {
        MilkRunItemMasterBranchDataList MilkRunItemMasterBranchDataList(EVDARIA.Group.Common.RequestModel.MilkRunItemMasterBranchDataRequestVM inputParameter);

        MilkRunItemMasterSupplierDataList MilkRunItemMasterSupplierDataList(EVDARIA.Group.Common.RequestModel.MilkRunItemMasterSupplierDataRequestVM inputParameter);

        /// <summary>
        /// Wages item data and wages data come from different request types, but both return
        /// MilkRunItemMasterWagesDataList, so a change to that list type affects both.
        /// </summary>
        MilkRunItemMasterWagesDataList MilkRunItemMasterWagesDataItemList(EVDARIA.Group.Common.RequestModel.MilkRunItemMasterWagesDataItemRequestVM inputParameter);

        MilkRunItemMasterWagesDataList MilkRunItemMasterWagesDataList(EVDARIA.Group.Common.RequestModel.MilkRunItemMasterWagesDataRequestVM inputParameter);

        ErrorModelcs MilkRunItemMasterSaveData(EVDARIA.Group.Common.RequestModel.MilkRunItemMasterSaveDataRequestVM inputParameter);

        MilkRunItemMasterGetCustomerDataList MilkRunItemMasterGetCustomer(EVDARIA.Group.Common.RequestModel.MilkRunItemMasterGetCustomerRequestVM inputParameter);
    }
}
