/*
 * Carries one row of three strings, CUSTCD, CUSTNM and BRNCD, with no behaviour.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterGetCustomerVM
{
    public class MilkRunItemMasterGetCustomerData
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
        public string BRNCD { get; set; }
    }
}
