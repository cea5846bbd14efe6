/*
 * Declares the data-access contract for driver payment screens. Five lookups each take their own
 * request model and return a matching list type. The save call returns an ErrorModelcs instead of
 * data.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentBankCodeVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentBindGridDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentDrpBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentExportDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentPayModeVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IDriverPaymentRepository
    {
        DriverPaymentBankCodeList DriverPaymentBankCode(DriverPaymentBankCodeRequestVM inputParameter);
        DriverPaymentBindGridDataList DriverPaymentBindGridData(DriverPaymentBindGridDataRequestVM inputParameter);
        DriverPaymentDrpBranchList DriverPaymentDrpBranch(DriverPaymentDrpBranchRequestVM inputParameter);
        DriverPaymentExportDataList DriverPaymentExportData(DriverPaymentExportDataRequestVM inputParameter);
        DriverPaymentPayModeList DriverPaymentPayMode(DriverPaymentPayModeRequestVM inputParameter);
        /// <summary>
        /// Unlike the five reads above, this returns ErrorModelcs, so a caller learns the result of
        /// saving from that model rather than from a list.
        /// </summary>
        ErrorModelcs DriverPaymentSaveData(DriverPaymentSaveDataRequestVM inputParameter);
    }
}
