/*
 * One row of three strings: D_CLNNO, D_CLNBR and the D_CLNDT date.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherDRouteCln
    {
        public string D_CLNNO { get; set; }
        public string D_CLNBR { get; set; }
        public string D_CLNDT { get; set; }
    }
}
