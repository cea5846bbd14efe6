/*
 * Row holding BILLNO and BILLDT as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM
{
    public class BillPrintForSCSBillDtl
    {
        public string BILLNO { get; set; }
        public string BILLDT { get; set; }
    }
}
