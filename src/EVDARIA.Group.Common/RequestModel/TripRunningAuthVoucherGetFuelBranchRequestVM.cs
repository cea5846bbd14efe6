/*
 * Carries a division code and the two city codes, named Fcity and Tcity, as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherGetFuelBranchRequestVM
    {
        public string DivCode { get; set; }
        public string Fcity { get; set; }
        public string Tcity { get; set; }
    }
}
