/*
 * Describes one update row: V_RATE is a double, and V_NW_FRMEFF, V_NW_TOEFF, V_SUPCD, V_FRMEFF and
 * V_FUEL are strings.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPBtnUpdreqList
    {
        public double V_RATE { get; set; }
        public string V_NW_FRMEFF { get; set; }
        public string V_NW_TOEFF { get; set; }
        public string V_SUPCD { get; set; }
        public string V_FRMEFF { get; set; }
        public string V_FUEL { get; set; }
    }
}
