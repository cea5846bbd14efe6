/*
 * Declares three code/name row types and a wrapper that returns one list of each, a Flag string
 * and an ErrorModelcs. Each list is its own property, so a result can fill any subset of them and
 * leave the rest null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportLoadDataVM
{
    public class LoadTallyReportLoadDataBrn
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class LoadTallyReportLoadDataShipTo
    {
        public string SHIPTOCD { get; set; }
        public string SHIPTONM { get; set; }
    }

    public class LoadTallyReportLoadDataPkp
    {
        public string PKPCD { get; set; }
        public string PKPNM { get; set; }
    }

    public class LoadTallyReportLoadDataList
    {
        public ErrorModelcs Error { get; set; }
        /// <summary>
        /// Flag is a free string; no set of allowed values is checked here.
        /// </summary>
        public string Flag { get; set; }
        public List<LoadTallyReportLoadDataBrn> loadTallyReportLoadDataBrns { get; set; }
        public List<LoadTallyReportLoadDataShipTo> loadTallyReportLoadDataShipTos { get; set; }
        public List<LoadTallyReportLoadDataPkp> loadTallyReportLoadDataPkps { get; set; }
    }
}
