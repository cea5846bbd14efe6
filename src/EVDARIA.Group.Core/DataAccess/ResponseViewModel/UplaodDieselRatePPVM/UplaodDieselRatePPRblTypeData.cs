/*
 * Holds one row of two strings, RBLTYP and RBLNM, each null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPRblTypeData
    {
        public string RBLTYP { get; set; }
        public string RBLNM { get; set; }
    }
}
