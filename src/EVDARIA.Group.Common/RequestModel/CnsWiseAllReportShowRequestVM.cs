/*
 * Groups seven strings: DivisionCode, a text range from fromDt to toDt, and four codes, regnCd
 * through brnCd. Nothing here checks the dates or the range.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CnsWiseAllReportShowRequestVM
    {
        public string DivisionCode { get; set; }
        public string fromDt { get; set; }
        public string toDt { get; set; }
        public string regnCd { get; set; }
        public string cntrCd { get; set; }
        public string acntrCd { get; set; }
        public string brnCd { get; set; }
    }
}
