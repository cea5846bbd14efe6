/*
 * Carries an ErrorModelcs and one string, O_WAY_ROUTE_ID, with no list.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherDRouteVM
    {
        public ErrorModelcs Error { get; set; }
        public string O_WAY_ROUTE_ID { get; set; }
    }
}
