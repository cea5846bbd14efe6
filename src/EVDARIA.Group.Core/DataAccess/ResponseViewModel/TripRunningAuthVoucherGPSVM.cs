/*
 * Nests a result type with an ErrorModelcs and two independent row lists, plus a four-string row
 * type and a VOUNO/VOUDT row type.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherGPSVM
    {
        public class TripRunningAuthVoucherGPSList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripRunningAuthVoucherGPS> authVoucherGPs { get; set; }
            public List<TripRunningAuthVoucherGPSPendingTEV> authVoucherGPSPendingTEVs { get; set; }
        }
        /// <summary>
        /// This has the same four strings as TripRunningAuthVoucherFleetSelectionGPSData but is a
        /// distinct type, so rows must be copied to move between them.
        /// </summary>
        public class TripRunningAuthVoucherGPS
        {
            public string VEHNO { get; set; }
            public string LAT { get; set; }
            public string LNG { get; set; }
            public string LOC { get; set; }
        }
        public class TripRunningAuthVoucherGPSPendingTEV
        {
            public string VOUNO { get; set; }
            public string VOUDT { get; set; }
        }
    }
}
