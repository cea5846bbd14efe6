/*
 * Carries a route id and a mode type as two strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherTollRequestVM
    {
        public string routId { get; set; }
        public string modeType { get; set; }
    }
}
