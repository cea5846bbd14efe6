/*
 * Pairs a double, acYearCd, which is 0 by default, with a text month.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineDateRequestVM
    {
        public double acYearCd { get; set; }
        public string month { get; set; }
    }
}
