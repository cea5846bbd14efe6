/*
 * Wraps one Acntr string, which is null when left unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentLoadDataRequestVM
    {
        public string Acntr { get; set; }
    }
}
