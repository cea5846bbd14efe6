/*
 * One row of four strings, including CLNDT and SHDLYDT, plus WGT as a double.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherSaveTevTemplate
    {
        public string TEMPREFID { get; set; }
        public string CLNNO { get; set; }
        public string CLNDT { get; set; }
        public string SHDLYDT { get; set; }
        public double WGT { get; set; }
    }
}
