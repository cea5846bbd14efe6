/*
 * Returns ENRVREQReportShowData rows as a list together with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ENRVREQReportDataVM
{
    public class ENRVREQReportShowDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ENRVREQReportShowData> eNRVREQReportShowDatas { get; set; }
    }
}
