/*
 * Declares five repository calls, each taking one TripExpenseVoucherPrintRequestVM shape. Two
 * return a bare ErrorModelcs with no rows. The Excel request shape is taken by both the Excel-data
 * call and the map-data call, so one refId drives both.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.SCS.Common.RequestModel;
using EVDARIA.SCS.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.SCS.Core.DataAccess.RepositoryInterface
{
    public interface ITripExpenseVoucherPrintRepository
    {
        TripExpenseVoucherPrintVM.TripExpenseVoucherPrintFleetDtlList getTripExpenseVoucherPrintFleetDtlData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintFleetreq inputParameter);
        EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs getTripExpenseVoucherPrintGPSData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintGPSreq inputParameter);
        TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelList getTripExpenseVoucherPrintExcelData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintExcelreq inputParameter);
        EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs getTripExpenseVoucherPrintUpdateData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintUpdatereq inputParameter);
        TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelMapData getTripExpenseVoucherPrintMapData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintExcelreq inputParameter);
    }
}
