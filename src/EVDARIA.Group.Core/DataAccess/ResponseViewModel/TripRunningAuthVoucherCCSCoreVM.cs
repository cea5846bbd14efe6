/*
 * Nests a result type with an ErrorModelcs, a row list and two doubles, plus the three-string row
 * type it lists.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherCCSCoreVM
    {
        public class TripRunningAuthVoucherCCSCoreList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripRunningAuthVoucherCCSCore> tripRunningAuthVoucherCCs { get; set; }
            /// <summary>
            /// BALANCE_AMT and US_TRPCNT are held once per result, not per row, and default to 0.
            /// </summary>
            public double BALANCE_AMT { get; set; }
            public double US_TRPCNT { get; set; }
        }
        public class TripRunningAuthVoucherCCSCore
        {
            public string FLTNO { get; set; }
            public string VOUNO { get; set; }
            public string AMT { get; set; }
        }
    }
}
