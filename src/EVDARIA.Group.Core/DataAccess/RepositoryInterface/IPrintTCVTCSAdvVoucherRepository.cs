/*
 * Contract for the TCV, TCS and Adv voucher print screen. It has one show-data query plus two
 * queries that share a single request model.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PrintTCVTCSAdvVoucherShowDataVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PrintTCVTCSAdvVoucherTcsVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PrintTCVTCSAdvVoucherTcvDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IPrintTCVTCSAdvVoucherRepository
    {
        PrintTCVTCSAdvVoucherShowDataList PrintTCVTCSAdvVoucherShowDataList(PrintTCVTCSAdvVoucherShowDataRequestVM inputParameter);
        /// <summary>
        /// The Tcs list is requested with PrintTCVTCSAdvVoucherTcvDataRequestVM, the same request
        /// type as the Tcv data call below, so one request object can feed both calls.
        /// </summary>
        PrintTCVTCSAdvVoucherTcsList PrintTCVTCSAdvVoucherTcsList(PrintTCVTCSAdvVoucherTcvDataRequestVM inputParameter);
        PrintTCVTCSAdvVoucherTcvDataList PrintTCVTCSAdvVoucherTcvDataList(PrintTCVTCSAdvVoucherTcvDataRequestVM inputParameter);
    }
}
