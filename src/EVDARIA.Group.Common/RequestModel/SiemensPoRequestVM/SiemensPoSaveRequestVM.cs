/*
 * Request shape holding strings Regn, Cntr, Brn, Ponum, PO_TYP and the Frmdt to Todt range, with
 * Ccd and Poamt as doubles that default to zero when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel.SiemensPoRequestVM
{
    public class SiemensPoSaveRequestVM
    {
        public string Regn { get; set; }
        public string Cntr { get; set; }
        public string Brn { get; set; }
        public double Ccd { get; set; }
        public string Ponum { get; set; }
        public double Poamt { get; set; }
        public string Frmdt { get; set; }
        public string Todt { get; set; }
        public string PO_TYP { get; set; }
    }
}
