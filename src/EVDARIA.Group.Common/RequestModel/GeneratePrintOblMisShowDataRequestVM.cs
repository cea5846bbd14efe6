/*
 * Groups LoginBranch with a FromDate and a ToDate, all plain strings left unvalidated.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class GeneratePrintOblMisShowDataRequestVM
    {
        public string LoginBranch { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
