/*
 * Declares a BRNCD/CUSTCD row and a wrapper that adds a FlagSta string to the usual ErrorModelcs
 * and row list.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMis2VM
{
    public class LoadTallyReportMis2
    {
        public string BRNCD { get; set; }
        public string CUSTCD { get; set; }
    }

    public class LoadTallyReportMis2List
    {
        public ErrorModelcs Error { get; set; }
        public string FlagSta { get; set; }
        public List<LoadTallyReportMis2> loadTallyReportMis2s { get; set; }
    }
}
