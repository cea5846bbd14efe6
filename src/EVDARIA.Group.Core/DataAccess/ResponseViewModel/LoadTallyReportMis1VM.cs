/*
 * Declares a BRNCD/CUSTCD row and a wrapper that returns a list of those rows beside an
 * ErrorModelcs.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMis1VM
{
    public class LoadTallyReportMis1
    {
        public string BRNCD { get; set; }
        public string CUSTCD { get; set; }
    }

    public class LoadTallyReportMis1List
    {
        public ErrorModelcs Error { get; set; }
        public List<LoadTallyReportMis1> loadTallyReportMis1s { get; set; }
    }
}
