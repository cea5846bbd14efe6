/*
 * One row pairing ITMCD with ITMNM, both held as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ItemDataVM
{
    public class ItemData
    {
        public string ITMCD { get; set; }
        public string ITMNM { get; set; }
    }
}
