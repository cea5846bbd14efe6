/*
 * One flat row of five strings, CLNNO, CLNDT, FRMBRN, TOBRN and CITY, with no list or error
 * wrapper.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherBtnShow
    {
        public string CLNNO { get; set; }
        public string CLNDT { get; set; }
        public string FRMBRN { get; set; }
        public string TOBRN { get; set; }
        public string CITY { get; set; }
    }
}
