/*
 * Holds R_TYPE, V_GSTIN, a V_FRMDT to V_TODT string range and V_BRN, V_REGN and V_CNTR strings,
 * plus DIVCD and V_DAYS as ints that default to 0.
 */
namespace EVDARIA.Group.Common.RequestModel.EWBMisRepotRequestVM
{
    public class EWBMisRepotShow
    {
        public string R_TYPE { get; set; }
        public string V_GSTIN { get; set; }
        public string V_FRMDT { get; set; }
        public string V_TODT { get; set; }
        public string V_BRN { get; set; }
        public string V_REGN { get; set; }
        public string V_CNTR { get; set; }
        public int DIVCD { get; set; }
        public int V_DAYS { get; set; }
    }
}
