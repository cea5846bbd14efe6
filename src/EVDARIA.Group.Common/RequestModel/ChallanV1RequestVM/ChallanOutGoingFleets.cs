/*
 * Groups five strings; V_LHCTCSDT is text, and any field left unset stays null.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutGoingFleets
    {
        public string V_BRN { get; set; }
        public string V_REGIS { get; set; }
        public string V_LHCTCSNO { get; set; }
        public string V_LHCTCSDT { get; set; }
        public string LGNBRN { get; set; }
    }
}
