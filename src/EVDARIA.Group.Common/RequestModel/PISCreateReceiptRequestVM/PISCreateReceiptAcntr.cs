/*
 * Wraps one V_ACNTR string, which defaults to null when unset.
 */
namespace EVDARIA.Group.Common.RequestModel.PISCreateReceiptRequestVM
{
    public class PISCreateReceiptAcntr
    {
        public string V_ACNTR { get; set; }
    }
}
