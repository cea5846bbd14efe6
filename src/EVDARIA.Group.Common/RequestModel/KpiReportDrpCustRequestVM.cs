/*
 * Pairs CustomerCode and BranchCode strings, each null unless assigned.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class KpiReportDrpCustRequestVM
    {
        public string CustomerCode { get; set; }
        public string BranchCode { get; set; }
    }
}
