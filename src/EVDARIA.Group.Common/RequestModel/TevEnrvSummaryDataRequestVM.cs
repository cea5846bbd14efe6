/*
 * Request body with FleetNo as a double, zero when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummaryDataRequestVM
    {
        public double FleetNo { get; set; }
    }
}
