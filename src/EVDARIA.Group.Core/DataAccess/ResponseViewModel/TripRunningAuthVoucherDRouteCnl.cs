/*
 * One row of five strings, three prefixed D_ and two prefixed V_, each null until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherDRouteCnl
    {
        public string D_CLNNO { get; set; }
        public string D_CLNBR { get; set; }
        public string D_CLNDT { get; set; }
        public string V_CITY { get; set; }
        public string V_PINCODE { get; set; }
    }
}
