/*
 * Wraps a single ACNTRCD string, which is null when a caller leaves it unset.
 */
namespace EVDARIA.Group.Common.RequestModel.KYTAttandanceRptRequestVM
{
    public class LYTAttandanceRptFleetBrn
    {
        public string ACNTRCD { get; set; }
    }
}
