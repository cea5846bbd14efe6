/*
 * Row holding CUSTCD and CUSTNM as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM
{
    public class BillPrintForSCSCust
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }
}
