/*
 * Declares an empty class, so an instance carries no data at all.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPVM
    {
    }
}
