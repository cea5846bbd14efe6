/*
 * One branch row: a BRNCD code and a BRNNM name, both strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DlyBrnVM
{
    public class DlyBrnData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }
}
