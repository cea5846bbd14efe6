/*
 * Declares a request type with no fields, so its body carries nothing.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPBindDatareq
    {
    }
}
