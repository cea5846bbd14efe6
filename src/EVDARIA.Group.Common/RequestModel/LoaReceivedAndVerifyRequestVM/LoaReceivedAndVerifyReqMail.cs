/*
 * Identifies one record by the V_BRN, V_LOANO and V_LOADT strings plus an int acYear that defaults
 * to zero.
 */
namespace EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM
{
    public class LoaReceivedAndVerifyReqMail
    {
        public string V_LOADT { get; set; }
        public int acYear { get; set; }
        public string V_BRN { get; set; }
        public string V_LOANO { get; set; }
    }
}
