/*
 * Wraps a single V_BRN string and nothing else.
 */
namespace EVDARIA.Group.Common.RequestModel.PISCreateReceiptRequestVM
{
    public class PISCreateReceiptDoc
    {
        public string V_BRN { get; set; }
    }
}
