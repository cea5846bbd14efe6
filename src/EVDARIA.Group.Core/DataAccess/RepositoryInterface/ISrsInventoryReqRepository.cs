/*
 * Contract for SRS inventory requests. It has six lookups (branches, fuel branches, grid, RefNo,
 * SuppCode, TyreAlloyQty) and a save. The request and result types are brought in by the static
 * usings above.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Common.RequestModel.SrsInventoryReqRequestVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SrsInventoryReqDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISrsInventoryReqRepository
    {
        SrsInventoryReqBranchDataList GetSrsInventoryReqBranches(SrsInventoryReqBranches srsInventoryReqBranches);

        SrsInventoryReqFuelBRNDataList GetSrsInventoryReqFuelBranches(SrsInventoryReqFuelBRN srsInventoryReqFuelBRN);

        SrsInventoryReqGridDataList GetSrsInventoryReqGrid(SrsInventoryReqGrid srsInventoryReqGrid);

        SrsInventoryReqRefNoDataList GetSrsInventoryReqRefNo(SrsInventoryReqRefNo srsInventoryReqRefNo);

        SrsInventoryReqSuppCodeDataList GetSrsInventoryReqSuppCode(SrsInventoryReqSuppCode srsInventoryReqSuppCode);

        SrsInventoryReqTYREALLOWQTYDataList GetSrsInventoryReqTyreAlloyQty(SrsInventoryReqTYREALLOWQTY srsInventoryReqTYREALLOWQTY);

        /// <summary>
        /// The save takes a SrsInventoryReqSaveList and returns SrsInventoryReqSaveList1, a
        /// distinct type, rather than ErrorModelcs, so its results come back as data.
        /// </summary>
        SrsInventoryReqSaveList1 SrsInventoryReqSaveData(SrsInventoryReqSaveList srsInventoryReqSave);
    }
}
