/*
 * Nests one flat result type holding an ErrorModelcs, six doubles that default to 0, and one
 * string, REFR_FUEL, which defaults to null.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherCostVM
    {
        public class TripRunningAuthVoucherCostList
        {
            public ErrorModelcs Error { get; set; }
            public double TOLLCASH { get; set; }
            public double CASHTOLL { get; set; }
            public double FASTTAGTOLL { get; set; }
            public double FASTAG_AMT { get; set; }
            public string REFR_FUEL { get; set; }
            public double TRIPCOST { get; set; }
            public double REVENUE { get; set; }
        }
    }
}
