/*
 * Nests one flat result type with an ErrorModelcs and ten doubles, each 0 when unset, with no list
 * of rows.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherEmpTripDtlVM
    {
        public class TripRunningAuthVoucherEmpTripDtlList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// A 0 in any of these cannot be told apart from a value never assigned, since the
            /// doubles are not nullable.
            /// </summary>
            public double MAXKM { get; set; }
            public double KMPL { get; set; }
            public double FIXLTRS { get; set; }
            public double DSLRATE { get; set; }
            public double DSLAMT { get; set; }
            public double TPAMT { get; set; }
            public double DRVRCHRG { get; set; }
            public double TOLL { get; set; }
            public double ENR { get; set; }
            public double OFLV { get; set; }
        }
    }
}
