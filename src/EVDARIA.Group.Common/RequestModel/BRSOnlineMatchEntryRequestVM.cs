/*
 * Holds three strings; fromdt and todate are text, not parsed dates.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineMatchEntryRequestVM
    {
        public string fromdt { get; set; }
        public string todate { get; set; }
        public string acCntr { get; set; }
    }
}
