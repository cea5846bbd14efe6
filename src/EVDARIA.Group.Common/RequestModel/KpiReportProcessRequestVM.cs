/*
 * Carries one FromDate string and has no matching end date.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class KpiReportProcessRequestVM
    {
        public string FromDate { get; set; }
    }
}
