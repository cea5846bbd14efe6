/*
 * Declares one OBL MIS show-data read whose result is a DataTable, so its columns are set by the
 * implementation, not by this interface.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IGeneratePrintOblMisRepository
    {
        DataTable GeneratePrintOblMisShowData(GeneratePrintOblMisShowDataRequestVM inputParameter);
    }
}
