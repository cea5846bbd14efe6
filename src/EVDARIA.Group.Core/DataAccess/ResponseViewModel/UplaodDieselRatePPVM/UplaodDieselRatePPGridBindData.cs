/*
 * One row of five strings, including RATE and FRMEFF, so neither of those is typed as a number or
 * a date.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPGridBindData
    {
        public string BRNCD { get; set; }
        public string SUPCD { get; set; }
        public string SUPNAME { get; set; }
        public string RATE { get; set; }
        public string FRMEFF { get; set; }
    }
}
