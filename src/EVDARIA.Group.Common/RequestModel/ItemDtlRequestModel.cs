/*
 * Pairs a CODE string with a TYP string, and neither has a default value.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ItemDtlRequestModel
    {
        public string CODE { get; set; }
        public string TYP { get; set; }
    }
}
