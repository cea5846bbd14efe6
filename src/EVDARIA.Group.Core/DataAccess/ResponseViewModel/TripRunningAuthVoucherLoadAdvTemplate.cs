/*
 * One row of four strings, TEMPREFID, CLNNO, FRMBRN and TOBRN, plus ACTWGT as a double.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherLoadAdvTemplate
    {
        public string TEMPREFID { get; set; }
        public string CLNNO { get; set; }
        public string FRMBRN { get; set; }
        public string TOBRN { get; set; }
        public double ACTWGT { get; set; }
    }
}
