/*
 * An empty class with no members, fields or methods.
 */
namespace EVDARIA.Group.Infrastructure.Repository
{
    public class SendBookingRequestRepository
    {
    }
}
