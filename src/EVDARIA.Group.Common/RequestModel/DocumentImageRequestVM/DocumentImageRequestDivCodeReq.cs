/*
 * Defines a class with no members, so its instances carry no data.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestDivCodeReq
    {
    }
}
