/*
 * Declares an MNFNO/BRNCD row, a CNSNO/CNSDT row and a wrapper holding one list of each with an
 * ErrorModelcs. Nothing here links a row in one list to rows in the other, and either list may be
 * null.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportPrintMrnVM
{
    public class MenifestReportPrintMrn1
    {
        public string MNFNO { get; set; }
        public string BRNCD { get; set; }
    }

    public class MenifestReportPrintMrn2
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
    }

    public class MenifestReportPrintMrnList
    {
        public ErrorModelcs Error { get; set; }
        public List<MenifestReportPrintMrn1> menifestReportPrintMrn1s { get; set; }
        public List<MenifestReportPrintMrn2> menifestReportPrintMrn2s { get; set; }
    }
}
