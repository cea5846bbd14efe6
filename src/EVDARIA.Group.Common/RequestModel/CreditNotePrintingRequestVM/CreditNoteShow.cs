/*
 * Holds RGNCD, BRNCD and a FRMDATE to TODATE range as strings, and the dates are not parsed here.
 */
namespace EVDARIA.Group.Common.RequestModel.CreditNotePrintingRequestVM
{
    public class CreditNoteShow
    {
        public string RGNCD { get; set; }
        public string BRNCD { get; set; }
        public string FRMDATE { get; set; }
        public string TODATE { get; set; }
    }
}
