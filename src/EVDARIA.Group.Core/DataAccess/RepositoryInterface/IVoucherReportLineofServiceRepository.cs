/*
 * Contract for the line-of-service voucher report. Both methods return an untyped
 * System.Data.DataTable, so callers read columns by name and not through a response model.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.VoucherReportLineofServiceRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IVoucherReportLineofServiceRepository
    {
        DataTable VoucherReportLineofServiceExcel(VoucherReportLineofServiceExcelRequestVM inputPrameter);
        DataTable VoucherReportLineofServiceList(VoucherReportLineofServiceListRequestVM inputPrameter);
    }
}
