/*
 * Declares an empty class with no fields or methods; its instances carry no data.
 */
namespace EVDARIA.Group.Core.Business.ViewModels
{
    public class YMSModel
    {
    }
}
