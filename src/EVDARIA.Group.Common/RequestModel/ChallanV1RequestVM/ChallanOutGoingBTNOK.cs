/*
 * Holds four strings; V_LHCDT is plain text, so nothing here checks the date.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutGoingBTNOK
    {
        public string V_LHCNO { get; set; }
        public string V_LHCDT { get; set; }
        public string V_VEHNO { get; set; }
        public string V_BRN { get; set; }
    }
}
