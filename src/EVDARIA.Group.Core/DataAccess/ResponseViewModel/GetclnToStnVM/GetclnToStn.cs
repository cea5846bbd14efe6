/*
 * Pairs BRNCD with BRNNM, both kept as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetclnToStnVM
{
    public class GetclnToStn
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }
}
