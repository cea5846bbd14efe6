/*
 * Carries one row of two strings, SUPPCD and SUPPNM, with no logic.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterSupplierDataVM
{
    public class MilkRunItemMasterSupplierData
    {
        public string SUPPCD { get; set; }
        public string SUPPNM { get; set; }
    }
}
