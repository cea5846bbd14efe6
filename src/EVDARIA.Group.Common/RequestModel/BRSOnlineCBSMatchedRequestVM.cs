/*
 * Groups four strings; YearMonth is plain text, and nothing here enforces a format.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineCBSMatchedRequestVM
    {
        public string AcCntr { get; set; }
        public string BankAccCode { get; set; }
        public string BankAccNumber { get; set; }
        public string YearMonth { get; set; }
    }
}
