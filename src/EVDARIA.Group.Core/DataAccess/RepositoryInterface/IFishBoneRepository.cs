/*
 * Declares a FishBone CNS detail read that returns an untyped DataTable and a save that returns
 * ErrorModelcs.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.FishBoneRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IFishBoneRepository
    {
        DataTable FishBoneCnsDtl(FishBoneCnsDtlRequestVM inputParameter);

        ErrorModelcs FishBoneSave(FishBoneSaveRequestVM inputParameter);
    }
}
