/*
 * Holds loginBranch and two text dates; nothing here checks the range.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanPrintingShowRequestVM
    {
        public string loginBranch { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
    }
}
