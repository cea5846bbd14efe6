/*
 * Repository contract for the OBL item master screen. It has lookups for branch codes, customers
 * and existing data, a wages query, a search, and one save. Each result except the save is a list
 * wrapper nested in a response view model. Those wrappers are brought in by the static usings
 * below.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterDtWagesVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetBranchCodeVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetCustomerVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IOBLItemMasterRepository
    {
        OBLItemMasterGetBranchCodeList OBLItemMasterGetBranchCodeList(OBLItemMasterGetBranchCodeRequestVM inputParameter);

        OBLItemMasterGetCustomerList OBLItemMasterGetCustomerList(OBLItemMasterGetCustomerRequestVM inputParameter);

        OBLItemMasterGetDataList OBLItemMasterGetDataList(OBLItemMasterGetDataRequestVM inputParameter);

        OBLItemMasterDtWagesList OBLItemMasterDtWagesList(OBLItemMasterDtWagesRequestVM inputParameter);

        /// <summary>
        /// Search returns the same OBLItemMasterDtWagesList type as the wages query above, so one
        /// result shape serves both calls.
        /// </summary>
        OBLItemMasterDtWagesList OBLItemMasterSearchList(OBLItemMasterSearchRequestVM inputParameter);

        /// <summary>
        /// This is the only member that returns ErrorModelcs, so the save reports a status rather
        /// than rows.
        /// </summary>
        ErrorModelcs OBLItemMasterSaveData(OBLItemMasterSaveDataRequestVM inputParameter);
    }
}
