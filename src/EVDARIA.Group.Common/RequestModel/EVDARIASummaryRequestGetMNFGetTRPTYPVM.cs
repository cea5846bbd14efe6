/*
 * Holds one RefID string that stays null until it is set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestGetMNFGetTRPTYPVM
    {
        public string RefID { get; set; }
    }
}
