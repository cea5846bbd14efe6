/*
 * One row of four strings, CLNNO, CLNBR, CLNDT and LRYNO, each null until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherIBLChallanVM
{
    public class TripRunningAuthVoucherIBLChallan
    {
        public string CLNNO { get; set; }
        public string CLNBR { get; set; }
        public string CLNDT { get; set; }
        public string LRYNO { get; set; }
    }
}
