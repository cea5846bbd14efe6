/*
 * Pairs a loginbranch string with acYearCode, a double that defaults to zero.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLPrintingShowRequestVM
    {
        public string loginbranch { get; set; }
        public double acYearCode { get; set; }
    }
}
