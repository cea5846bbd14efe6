/*
 * Wraps one string, accntr, which is null until a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineBankAccCodeRequestVM
    {
        public string accntr { get; set; }
    }
}
