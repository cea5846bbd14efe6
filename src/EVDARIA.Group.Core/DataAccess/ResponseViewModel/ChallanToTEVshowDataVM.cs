/*
 * Response shape for FLTNO/TEVNO pairs with ErrorModelcs. An unassigned list is null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVshowDataVM
{
    public class ChallanToTEVshowData
    {
        public string FLTNO { get; set; }
        public string TEVNO { get; set; }
    }

    public class ChallanToTEVshowDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ChallanToTEVshowData> challanToTEVshowDatas { get; set; }
    }
}
