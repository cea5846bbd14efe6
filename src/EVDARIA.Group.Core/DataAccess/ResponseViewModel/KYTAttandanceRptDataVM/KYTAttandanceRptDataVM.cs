/*
 * Declares a class with no members, so it carries no data.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM
{
    public class KYTAttandanceRptDataVM
    {
    }
}
