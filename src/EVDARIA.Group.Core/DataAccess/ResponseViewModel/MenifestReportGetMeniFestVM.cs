/*
 * Declares a MNFNO, MNFDT and PKPBRN row and a wrapper that returns a list of those rows beside an
 * ErrorModelcs. The list property stays null until something assigns it.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportGetMeniFestVM
{
    public class MenifestReportGetMeniFest
    {
        public string MNFNO { get; set; }
        public string MNFDT { get; set; }
        public string PKPBRN { get; set; }
    }

    public class MenifestReportGetMeniFestList
    {
        public ErrorModelcs Error { get; set; }
        public List<MenifestReportGetMeniFest> menifestReportGetMeniFests { get; set; }
    }
}
