/*
 * Response shape for FLTNO, CLNNO and CLNDT grid rows with ErrorModelcs. An unassigned list is
 * null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVGridDataVM
{
    public class ChallanToTEVGridData
    {
        public string FLTNO { get; set; }
        public string CLNNO { get; set; }
        public string CLNDT { get; set; }
    }

    public class ChallanToTEVGridDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ChallanToTEVGridData> challanToTEVGridDatas { get; set; }
    }
}
