/*
 * Holds one row of three strings, SUPPCD, SUPPNM and PANNO, with no defaults or checks.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPSuppCode
    {
        public string SUPPCD { get; set; }
        public string SUPPNM { get; set; }
        public string PANNO { get; set; }
    }
}
