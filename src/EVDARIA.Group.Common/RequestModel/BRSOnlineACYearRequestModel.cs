/*
 * Wraps a single string, AcCenter, which stays null unless set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineACYearRequestModel
    {
        public string AcCenter { get; set; }
    }
}
