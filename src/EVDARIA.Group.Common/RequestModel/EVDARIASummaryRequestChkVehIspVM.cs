/*
 * Pairs a DocType string with a RefID string, both defaulting to null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestChkVehIspVM
    {
        public string DocType { get; set; }
        public string RefID { get; set; }
    }
}
