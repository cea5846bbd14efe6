/*
 * Carries fleetBranch, driver1, fleetNo and toBranch as strings that are null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherSaveCheckRequestVM
    {
        public string fleetBranch { get; set; }
        public string driver1 { get; set; }
        public string fleetNo { get; set; }
        public string toBranch { get; set; }
    }
}
