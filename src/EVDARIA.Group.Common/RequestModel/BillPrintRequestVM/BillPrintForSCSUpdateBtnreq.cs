/*
 * Holds seven strings; poDt and V_BILDT are text, and every field stays null when a caller leaves
 * it unset.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSUpdateBtnreq
    {
        public string poNo { get; set; }
        public string poDt { get; set; }
        public string custCd { get; set; }
        public string brnCode { get; set; }
        public string V_BILNO { get; set; }
        public string V_BILDT { get; set; }
        public string V_REMAKS { get; set; }
    }
}
