/*
 * One row of four strings, CLNNO, CLNBR, CLNDT and FLTNO, each null until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherOBLChallanVM
{
    public class TripRunningAuthVoucherOBLChallan
    {
        public string CLNNO { get; set; }
        public string CLNBR { get; set; }
        public string CLNDT { get; set; }
        public string FLTNO { get; set; }
    }
}
