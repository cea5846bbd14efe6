/*
 * Response shape for fleet rows returned in three separate lists at once. The P, R and S row types
 * all hold FLTNO and VEHNO strings, but they are distinct types, so a row from one list cannot go
 * into another.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVFleetDataVM
{
    public class ChallanToTEVFleetDataP
    {
        public string FLTNO { get; set; }
        public string VEHNO { get; set; }
    }

    public class ChallanToTEVFleetDataR
    {
        public string FLTNO { get; set; }
        public string VEHNO { get; set; }
    }

    public class ChallanToTEVFleetDataS
    {
        public string FLTNO { get; set; }
        public string VEHNO { get; set; }
    }

    /// <summary>
    /// Each of the three lists is set on its own, so any of them may be null while the others are
    /// filled.
    /// </summary>
    public class ChallanToTEVFleetDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ChallanToTEVFleetDataP> challanToTEVFleetDataPs { get; set; }
        public List<ChallanToTEVFleetDataR> challanToTEVFleetDataRs { get; set; }
        public List<ChallanToTEVFleetDataS> challanToTEVFleetDataS { get; set; }
    }
}
