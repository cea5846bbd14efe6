/*
 * Carries one row of three strings, ITEMCODE, DESCRIPTION and SUPPCD, without behaviour.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterWagesDataVM
{
    public class MilkRunItemMasterWagesData
    {
        public string ITEMCODE { get; set; }
        public string DESCRIPTION { get; set; }
        public string SUPPCD { get; set; }
    }
}
