/*
 * Nests a result type pairing an ErrorModelcs with a row list, plus the four-string row type that
 * the list holds.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherShowBtnIBLVM
    {
        public class TripRunningAuthVoucherShowBtnIBLList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripRunningAuthVoucherShowBtnIBL> voucherShowBtnIBLs { get; set; }
        }
        /// <summary>
        /// This has the same four properties as TripRunningAuthVoucherBtnShow minus CITY, but it is
        /// a separate type.
        /// </summary>
        public class TripRunningAuthVoucherShowBtnIBL
        {
            public string CLNNO { get; set; }
            public string CLNDT { get; set; }
            public string FRMBRN { get; set; }
            public string TOBRN { get; set; }
        }
    }
}
