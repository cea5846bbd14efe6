/*
 * One row of four strings, V_CITY, V_PINCODE, V_LATITUDE and V_LONGITUDE; none of them has a
 * numeric type.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherResend
    {
        public string V_CITY { get; set; }
        public string V_PINCODE { get; set; }
        public string V_LATITUDE { get; set; }
        public string V_LONGITUDE { get; set; }
    }
}
