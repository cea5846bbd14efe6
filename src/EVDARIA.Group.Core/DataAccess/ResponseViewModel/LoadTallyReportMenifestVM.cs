/*
 * Declares an MFNO/MFDT row and a wrapper pairing an ErrorModelcs with a list of them, with the
 * date kept as text.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMenifestVM
{
    public class LoadTallyReportMenifest
    {
        public string MFNO { get; set; }
        public string MFDT { get; set; }
    }

    public class LoadTallyReportMenifestList
    {
        public ErrorModelcs Error { get; set; }
        public List<LoadTallyReportMenifest> loadTallyReportMenifests { get; set; }
    }
}
