/*
 * Declares two calls: a DataTable lookup of CNS detail, and a save that reports back only through
 * ErrorModelcs.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.CapaReportRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ICapaReportRepository
    {
        DataTable CapaReportCnsDtl(CapaReportCnsDtlRequestVM inputParameter);
        ErrorModelcs CapaReportSave(CapaReportSaveRequestVM inputParameter);
    }
}
