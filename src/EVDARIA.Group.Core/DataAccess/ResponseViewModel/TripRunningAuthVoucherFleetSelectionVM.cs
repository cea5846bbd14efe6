/*
 * Nests a result type with an ErrorModelcs and two independent row lists, plus the two row types,
 * each of which carries a VEHNO string.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherFleetSelectionVM
    {
        public class TripRunningAuthVoucherFleetSelectionList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// Nothing here links the two lists; a VEHNO in one has no guaranteed match in the
            /// other.
            /// </summary>
            public List<TripRunningAuthVoucherFleetSelectionGPSData> fleetSelectionGPSDatas { get; set; }
            public List<TripRunningAuthVoucherFleetSelectionVehData> fleetSelectionVehDatas { get; set; }
        }
        public class TripRunningAuthVoucherFleetSelectionGPSData
        {
            public string VEHNO { get; set; }
            public string LAT { get; set; }
            public string LNG { get; set; }
            public string LOC { get; set; }
        }
        public class TripRunningAuthVoucherFleetSelectionVehData
        {
            public string FLTNO { get; set; }
            public string VEHNO { get; set; }
            public string MODEL { get; set; }
        }
    }
}
