/*
 * One row of BRNCD, CRNOTE_NO and CRNOTE_DT, with the date kept as text.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNoteReportDataVM
{
    public class CreditNoteReportShowData
    {
        public string BRNCD { get; set; }
        public string CRNOTE_NO { get; set; }
        public string CRNOTE_DT { get; set; }
    }
}
