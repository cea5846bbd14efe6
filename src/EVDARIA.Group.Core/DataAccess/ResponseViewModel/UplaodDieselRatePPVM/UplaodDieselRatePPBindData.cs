/*
 * One row of two strings; RATE is text, not a numeric type.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPBindData
    {
        public string FUEL { get; set; }
        public string RATE { get; set; }
    }
}
