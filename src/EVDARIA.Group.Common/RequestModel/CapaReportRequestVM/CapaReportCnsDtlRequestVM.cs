/*
 * Holds three strings; each stays null unless a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel.CapaReportRequestVM
{
    public class CapaReportCnsDtlRequestVM
    {
        public string DivisionCode { get; set; }
        public string V_LGNBRN { get; set; }
        public string CnsNo { get; set; }
    }
}
