/*
 * One row of four strings, RAILBRN, CLNNO, FRMBRN and TOBRN, plus WGT as a double defaulting to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherSaveRailTevTemplate
    {
        public string RAILBRN { get; set; }
        public string CLNNO { get; set; }
        public string FRMBRN { get; set; }
        public string TOBRN { get; set; }
        public double WGT { get; set; }
    }
}
