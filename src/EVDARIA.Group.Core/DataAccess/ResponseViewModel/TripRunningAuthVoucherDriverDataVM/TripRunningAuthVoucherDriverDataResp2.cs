/*
 * One row of three strings, DRVRCD, LICNO and LICEXPDT; none of them is typed as a date.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDriverDataVM
{
    public class TripRunningAuthVoucherDriverDataResp2
    {
        public string DRVRCD { get; set; }
        public string LICNO { get; set; }
        public string LICEXPDT { get; set; }
    }
}
