/*
 * Holds SettlementType, FleetNo, LoginUser, BranchCode and SummaryDate as strings, so SummaryDate
 * is not parsed here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestGVSummaryDataVM
    {
        public string SettlementType { get; set; }
        public string FleetNo { get; set; }
        public string LoginUser { get; set; }
        public string BranchCode { get; set; }
        public string SummaryDate { get; set; }
    }
}
