/*
 * Holds one row of two strings, ACNTRCD and ACNTRNM, each null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPacntrData
    {
        public string ACNTRCD { get; set; }
        public string ACNTRNM { get; set; }
    }
}
