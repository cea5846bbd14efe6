/*
 * One row of three strings, DRVRCD, DRVRNM and MOBNO, each null until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDriverDataVM
{
    public class TripRunningAuthVoucherDriverDataResp1
    {
        public string DRVRCD { get; set; }
        public string DRVRNM { get; set; }
        public string MOBNO { get; set; }
    }
}
