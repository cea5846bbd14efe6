/*
 * Nests a result type pairing an ErrorModelcs with a row list, and the row type of two strings,
 * FUELBRN and FUELLTRS.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherFuelInfoCCSVM
    {
        public class TripRunningAuthVoucherFuelInfoCCSList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripRunningAuthVoucherFuelInfoCCS> voucherFuelInfoCCs { get; set; }
        }
        public class TripRunningAuthVoucherFuelInfoCCS
        {
            public string FUELBRN { get; set; }
            /// <summary>
            /// FUELLTRS is typed as a string.
            /// </summary>
            public string FUELLTRS { get; set; }
        }
    }
}
