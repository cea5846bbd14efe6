/*
 * Request body with one string, DLY_BRN, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TownRequestModel
    {
        public string DLY_BRN { get; set; }
    }
}
