/*
 * Carries only brnCd; the example program sets it from its first argument, or BOM when there is
 * none.
 */
namespace EVDARIA.Group.Common.RequestModel.BillPrintRequestVM
{
    public class BillPrintForSCSCustreq
    {
        public string brnCd { get; set; }
    }
}
