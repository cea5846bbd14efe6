/*
 * Wraps a single DRP_BN string, which is null when left unset.
 */
namespace EVDARIA.Group.Common.RequestModel.ManifestArvInfoRequestVM
{
    public class ManifestArvInfoShow
    {
        public string DRP_BN { get; set; }
    }
}
