/*
 * Holds DivisionCode, V_LGNBRN and V_CNSNO strings, each null until a caller assigns it.
 */
namespace EVDARIA.Group.Common.RequestModel.FishBoneRequestVM
{
    public class FishBoneCnsDtlRequestVM
    {
        public string DivisionCode { get; set; }
        public string V_LGNBRN { get; set; }
        public string V_CNSNO { get; set; }
    }
}
