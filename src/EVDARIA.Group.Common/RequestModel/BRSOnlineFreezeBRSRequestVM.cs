/*
 * Groups four strings and a double, AccountNumber; an unset AccountNumber reads 0, not null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineFreezeBRSRequestVM
    {
        public string acCntrCode { get; set; }
        public double AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string MonthYear { get; set; }
        public string user { get; set; }
    }
}
