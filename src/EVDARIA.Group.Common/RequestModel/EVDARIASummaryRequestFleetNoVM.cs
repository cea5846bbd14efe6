/*
 * Holds SettlementType, BranchCode, RegionCode and ACNTRCode as strings, with BranchActivity as an
 * int that defaults to 0.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestFleetNoVM
    {
        public string SettlementType { get; set; }
        public int BranchActivity { get; set; }
        public string BranchCode { get; set; }
        public string RegionCode { get; set; }
        public string ACNTRCode { get; set; }
    }
}
