/*
 * Nests a result with an ErrorModelcs, a row list and the string MaFlag, plus its two-string row
 * type.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherGetFuelInfoVM
    {
        public class TripRunningAuthVoucherFuelInfo
        {
            public ErrorModelcs Error { get; set; }
            public List<TripRunningAuthVoucherFuelInfoList> fuelInfoList { get; set; }
            public string MaFlag { get; set; }
        }
        public class TripRunningAuthVoucherFuelInfoList
        {
            public string FUELBRN { get; set; }
            /// <summary>
            /// DSLRATE is a string here, unlike the double DSL_RATE in the vendor rate result.
            /// </summary>
            public string DSLRATE { get; set; }
        }
    }
}
