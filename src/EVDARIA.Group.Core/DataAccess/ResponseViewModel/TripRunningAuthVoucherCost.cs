/*
 * One row of three strings, CLNNO, CLNBR and CLNDT, plus RAILCOST as a double.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherCost
    {
        public string CLNNO { get; set; }
        public string CLNBR { get; set; }
        public string CLNDT { get; set; }
        public double RAILCOST { get; set; }
    }
}
