/*
 * Wraps a single CustomerCode string, which is null when not set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LoadTallyReportCustCodeChangeRequestVM
    {
        public string CustomerCode { get; set; }
    }
}
