/*
 * Nests a result type with an ErrorModelcs and two independent row lists, plus the row types for
 * each list, of three and two strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherERVProceedVM
    {
        public class TripRunningAuthVoucherERVProceedList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// The two lists are set separately, so either may be null or empty while the other has
            /// rows.
            /// </summary>
            public List<TripRunningAuthVoucherERVProceedDtl> voucherERVProceedDtls { get; set; }
            public List<TripRunningAuthVoucherERVProceedpaid> voucherERVProceedpaids { get; set; }
        }
        public class TripRunningAuthVoucherERVProceedDtl
        {
            public string FRMCITY { get; set; }
            public string TOCITY { get; set; }
            public string BRNCD { get; set; }
        }
        public class TripRunningAuthVoucherERVProceedpaid
        {
            public string PAIDBRN { get; set; }
            public string BRNNM { get; set; }
        }
    }
}
