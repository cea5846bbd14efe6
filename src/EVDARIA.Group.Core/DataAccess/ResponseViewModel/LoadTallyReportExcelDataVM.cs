/*
 * Declares a three-string row of BRNCD, CUSTCD and SHIPTO and a wrapper that returns a list of
 * them with an ErrorModelcs. The list stays null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportExcelDataVM
{
    public class LoadTallyReportExcelData
    {
        public string BRNCD { get; set; }
        public string CUSTCD { get; set; }
        public string SHIPTO { get; set; }
    }

    public class LoadTallyReportExcelDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<LoadTallyReportExcelData> loadTallyReportExcelDatas { get; set; }
    }
}
