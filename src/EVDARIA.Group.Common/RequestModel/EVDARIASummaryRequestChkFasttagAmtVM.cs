/*
 * Holds a single RefID string, which is null until a caller assigns it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestChkFasttagAmtVM
    {
        public string RefID { get; set; }
    }
}
