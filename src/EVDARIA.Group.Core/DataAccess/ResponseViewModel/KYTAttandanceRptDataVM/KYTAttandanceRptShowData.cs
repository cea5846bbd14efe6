/*
 * Holds FLTBRN, EMPCD and ATTN_DT for one row, with the date left as text.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM
{
    public class KYTAttandanceRptShowData
    {
        public string FLTBRN { get; set; }
        public string EMPCD { get; set; }
        public string ATTN_DT { get; set; }
    }
}
