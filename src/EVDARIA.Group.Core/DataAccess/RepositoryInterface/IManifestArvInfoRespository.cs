/*
 * Declares a manifest arrival info read returning a list nested in ManifestArvInfoDataVM and a
 * save returning ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel.ManifestArvInfoRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IManifestArvInfoRespository
    {
        ManifestArvInfoDataVM.ManifestArvInfoShowDataList GetManifestArvInfoData(ManifestArvInfoShow manifestArvInfoShow);
        ErrorModelcs SaveManifestArvInfoData(ManifestArvInfoSave manifestArvInfoSave);
    }
}
