using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Common = EVDARIA.Group.Common;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterSupplierDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterWagesDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterGetCustomerVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IMilkRunItemMasterRepository
    {
        MilkRunItemMasterBranchDataList MilkRunItemMasterBranchDataList(Common.RequestModel.MilkRunItemMasterBranchDataRequestVM inputParameter);

        MilkRunItemMasterSupplierDataList MilkRunItemMasterSupplierDataList(Common.RequestModel.MilkRunItemMasterSupplierDataRequestVM inputParameter);

        MilkRunItemMasterWagesDataList MilkRunItemMasterWagesDataItemList(Common.RequestModel.MilkRunItemMasterWagesDataItemRequestVM inputParameter);

        MilkRunItemMasterWagesDataList MilkRunItemMasterWagesDataList(Common.RequestModel.MilkRunItemMasterWagesDataRequestVM inputParameter);

        ErrorModelcs MilkRunItemMasterSaveData(Common.RequestModel.MilkRunItemMasterSaveDataRequestVM inputParameter);

        MilkRunItemMasterGetCustomerDataList MilkRunItemMasterGetCustomer(Common.RequestModel.MilkRunItemMasterGetCustomerRequestVM inputParameter);
    }
}
