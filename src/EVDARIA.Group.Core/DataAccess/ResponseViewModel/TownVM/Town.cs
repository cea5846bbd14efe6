/*
 * One row of two strings, TOWN_CODE and TOWN_NAME, null by default.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TownVM
{
    public class Town
    {
        public string TOWN_CODE { get; set; }
        public string TOWN_NAME { get; set; }
    }
}
