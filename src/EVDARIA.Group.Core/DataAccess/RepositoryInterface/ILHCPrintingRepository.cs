/*
 * Declares LHC printing data access: a print check returning ErrorModelcs and a show-data read
 * returning a DataTable. Both request types come from LHCPrintingRequestVM.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Common.RequestModel.LHCPrintingRequestVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ILHCPrintingRepository
    {
        ErrorModelcs getLHCPrintingPrintCheck(LHCPrintingRequestPrintCheck inputParameter);

        DataTable getLHCPrintingShowData(LHCPrintingRequestShowData inputParameter);
    }
}
