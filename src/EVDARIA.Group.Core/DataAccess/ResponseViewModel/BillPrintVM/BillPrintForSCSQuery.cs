/*
 * Carries ErrorModelcs and a single O_QUERY_STR string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM
{
    public class BillPrintForSCSQuery
    {
        public ErrorModelcs Error { get; set; }
        public string O_QUERY_STR { get; set; }
    }
}
