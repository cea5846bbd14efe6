/*
 * Wraps ENRVReportBranchData rows in a list beside an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ENRVREQReportDataVM
{
    public class ENRVReportBranchDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ENRVReportBranchData> eNRVReportBranchDatas { get; set; }
    }
}
