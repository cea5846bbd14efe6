/*
 * Holds seven string filters, including RPTTYP and a FRMDATE to TODATE range, all kept as text
 * with no parsing or order check.
 */
namespace EVDARIA.Group.Common.RequestModel.CreditNoteReportRequestVM
{
    public class CreditNoteReportShow
    {
        public string RPTTYP { get; set; }
        public string RGNCD { get; set; }
        public string CNTRCD { get; set; }
        public string ACNTRCD { get; set; }
        public string BRNCD { get; set; }
        public string FRMDATE { get; set; }
        public string TODATE { get; set; }
    }
}
