/*
 * Request shape of four strings, DivisionCode, CC, DC and UCODE, each null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel.SupportModuleRequestVM
{
    public class SupportModuleUserAccessDtl
    {
        public string DivisionCode { get; set; }
        public string CC { get; set; }
        public string DC { get; set; }
        public string UCODE { get; set; }
    }
}
