/*
 * Nests one flat result: an ErrorModelcs, the string CASHCARDNO, and two doubles, REC_AMT and
 * REC_PER, that default to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherHappyCarVM
    {
        public class TripRunningAuthVoucherHappyCarList
        {
            public ErrorModelcs Error { get; set; }
            public string CASHCARDNO { get; set; }
            public double REC_AMT { get; set; }
            public double REC_PER { get; set; }
        }
    }
}
