/*
 * Defines PKPCD/PKPNM rows, SHIPTOCD/SHIPTONM rows and a wrapper that returns one list of each
 * plus an ErrorModelcs. The lists are independent properties, so either may be empty or null while
 * the other holds data.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportCustCodeChangeVM
{
    public class LoadTallyReportCustCodeChangePkp
    {
        public string PKPCD { get; set; }
        public string PKPNM { get; set; }
    }

    public class LoadTallyReportCustCodeChangeShipTo
    {
        public string SHIPTOCD { get; set; }
        public string SHIPTONM { get; set; }
    }

    public class LoadTallyReportCustCodeChangeList
    {
        public ErrorModelcs Error { get; set; }
        public List<LoadTallyReportCustCodeChangePkp> loadTallyReportCustCodeChangePkps { get; set; }
        public List<LoadTallyReportCustCodeChangeShipTo> loadTallyReportCustCodeChangeShipTos { get; set; }
    }
}
