/*
 * One row: the string V_CITY plus two doubles that default to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherInsert
    {
        public string V_CITY { get; set; }
        public double V_WAY_SEQ_NO { get; set; }
        public double V_WAY_SEQ_KM { get; set; }
    }
}
