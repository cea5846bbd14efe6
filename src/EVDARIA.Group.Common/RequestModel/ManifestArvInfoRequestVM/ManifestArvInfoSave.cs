/*
 * Pairs one DRP_BN string with a list of ManiFestInfoDetail rows. Each row names a record by
 * V_BRN, V_MNFSTNO and V_MNFSTDT and carries V_ARL_DT and V_ARL_TM as separate strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.ManifestArvInfoRequestVM
{
    public class ManifestArvInfoSave
    {
        public string DRP_BN { get; set; }
        public List<ManiFestInfoDetail> maniFestInfoDetails { get; set; }
    }

    public class ManiFestInfoDetail
    {
        public string V_ARL_DT { get; set; }
        public string V_ARL_TM { get; set; }
        public string V_BRN { get; set; }
        public string V_MNFSTNO { get; set; }
        public string V_MNFSTDT { get; set; }
    }
}
