namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    // The name that EVDARIASummaryRepository's class line gives its interface; the methods are IEVDARIASummaryRepository's.
    public interface ITCISummaryRepository : IEVDARIASummaryRepository
    {
    }
}
