/*
 * Carries one row of two string values, CUSTCD and CUSTNM, with no logic.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterBranchDataVM
{
    public class MilkRunItemMasterBranchData
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }
}
