/*
 * Carries FltNo as a double and a FromDate to ToDate range as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummaryBindDataRequestVM
    {
        public double FltNo { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
