/*
 * Nests a result type holding an ErrorModelcs, eleven doubles and a list, plus the DEFCD/DEFDESC
 * row type that the list holds.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherEstimateVM
    {
        public class TripRunningAuthVoucherEstimateList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// Any name-based mapping sees these camelCase spellings, not the upper-case style of
            /// the sibling types.
            /// </summary>
            public double maxKm { get; set; }
            public double kmPl { get; set; }
            public double fixLitr { get; set; }
            public double dieselRate { get; set; }
            public double dieselAmt { get; set; }
            public double tpAmt { get; set; }
            public double driverCharge { get; set; }
            public double toll { get; set; }
            public double enr { get; set; }
            public double oflv { get; set; }
            public double rotId { get; set; }
            /// <summary>
            /// The list is null until assigned, independent of the scalar values.
            /// </summary>
            public List<TripRunningAuthVoucherDefListData> tripRunningAuthVoucherDefListData { get; set; }
        }
        public class TripRunningAuthVoucherDefListData
        {
            public string DEFCD { get; set; }
            public string DEFDESC { get; set; }
        }
    }
}
