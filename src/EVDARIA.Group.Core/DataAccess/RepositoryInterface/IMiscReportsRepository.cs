/*
 * Two report queries share one request type, MiscReportsShowDataRequestVM, and both return an
 * untyped DataTable: one for the Excel export and one for on-screen display.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.ResponseModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ViewModels;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IMiscReportsRepository
    {
        DataTable MiscReportsExcelData(MiscReportsShowDataRequestVM inputParameter);
        DataTable MiscReportsShowData(MiscReportsShowDataRequestVM inputParameter);
    }
}
