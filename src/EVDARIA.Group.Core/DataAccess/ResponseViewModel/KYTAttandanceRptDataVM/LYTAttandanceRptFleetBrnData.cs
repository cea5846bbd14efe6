/*
 * Pairs BRNCD with BRNNM, both kept as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM
{
    public class LYTAttandanceRptFleetBrnData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }
}
