/*
 * Holds SettlementType, SRSAMT and RefID; the amount SRSAMT is a string, not a number.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestChkEnrouteSRSVM
    {
        public string SettlementType { get; set; }
        public string SRSAMT { get; set; }
        public string RefID { get; set; }
    }
}
