/*
 * Po contract: customer data comes back as an untyped DataTable, while saving returns an
 * ErrorModelcs status.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.SiemensPoRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISiemensPoRepository
    {
        DataTable SiemensPoCustData(SiemensPoCustRequestVM inputparameter);

        ErrorModelcs SiemensPoSaveData(SiemensPoSaveRequestVM inputparameter);
    }
}
