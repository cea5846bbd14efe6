/*
 * Nests a MNFSTNO, MNFSTDT and BRNCD row and a wrapper pairing an ErrorModelcs with a list of
 * those rows, inside an outer class with no members of its own. The date stays text.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class ManifestArvInfoDataVM
    {
        public class ManifestArvInfoShowData
        {
            public string MNFSTNO { get; set; }
            public string MNFSTDT { get; set; }
            public string BRNCD { get; set; }
        }

        public class ManifestArvInfoShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<ManifestArvInfoShowData> manifestArvInfoShowDatas { get; set; }
        }
    }
}
