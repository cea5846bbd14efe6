/*
 * One row of two strings, BRNCD and BRNNM, each null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPBrnData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }
}
